using System;
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    /// <summary>
    /// Same names as PitQuestionTypes but each number is one lower, so a cast between them shifts
    /// meaning: PitQuestionTypes.YesNo, 2, becomes Numeric here.
    /// </summary>
    public enum QuestionTypes{
        /// <summary>
        /// Yes/No Type Question Structure
        /// </summary>
        YesNo=1,
        /// <summary>
        /// Numeric Type Question Structure
        /// </summary>
        Numeric=2,
        /// <summary>
        /// Text Type Question Structure
        /// </summary>
        Text=3,
        /// <summary>
        /// Date Type Question Structure
        /// </summary>
        Date=4,
        /// <summary>
        /// Single Value Dropdown Type Question Structure
        /// </summary>
        DropdownSingle=5,
        /// <summary>
        /// MultiValued Dropdown Type Question Structure
        /// </summary>
        DropdownMultiple=6
    }
}
