using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.MessageContracts;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Questionnaire Answer - Answer is based on individual question type - like YN, DropDown, SingleSelect etc.
    /// </summary>
    [DataContract]
    public class QuestionnaireAnswer : BaseDataContract
    {
        /// <summary>
        /// Constructor Default
        /// </summary>
        public QuestionnaireAnswer()
        {
            
        }

        /// <summary>
        /// Constructor with Question ID
        /// </summary>
        /// <param name="QuestionID">Question ID</param>
        public QuestionnaireAnswer(Int32 QuestionID)
        {
            // The parameter shares the property's name, so "this." is required. Without it the
            // parameter would be assigned to itself and the property would stay 0. All answer
            // value members stay null here. Nothing in this class limits an answer to the one
            // value member matching its question type, so several may be filled at once.
            this.QuestionID = QuestionID;
        }

        /// <summary>
        /// Answer to the ClientQuestionnaire
        /// </summary>
        [DataMember]
        public int QuestionAnsweredID { get; set; }

        /// <summary>
        /// Corresponding Question ID
        /// </summary>
        [DataMember]
        public int QuestionID { get; set; }

        /// <summary>
        /// Client Questionnaire ID
        /// </summary>
        [DataMember]
        public int ClientQuestionnaireID { get; set; }

        /// <summary>
        /// Answer Text for the TEXT Type of Question Type
        /// </summary>
        [DataMember]
        public string TextValue { get; set; }

        /// <summary>
        /// Answer YN for the YN Type of Question Type
        /// </summary>
        [DataMember]
        public Nullable<Boolean> YNValue { get; set; }

        /// <summary>
        /// Answer Date for the Date Type of Question Type
        /// </summary>
        [DataMember]
        public Nullable<DateTime> DateValue { get; set; }

        /// <summary>
        /// Answer Numeric for the Numeric Type of Question Type
        /// </summary>
        [DataMember]
        public Nullable<decimal> NumericValue { get; set; }

        /// <summary>
        /// Answer Text for the DropDown Type of Question Type
        /// </summary>
        [DataMember]
        public Nullable<int> SingleDropdownValue { get; set; }

        /// <summary>
        /// Answer Text for the Multiple DropDown or Multiple Select Type of Question Type
        /// </summary>
        [DataMember]
        public List<int> MultipleDropdownValue { get; set; }

        /// <summary>
        /// Answer Captured Date
        /// </summary>
        [DataMember]
        public Nullable<DateTime> DateAnswered { get; set; }
    }
}
