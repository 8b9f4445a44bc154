/*
 * Holds one answer to a point-in-time survey question, with a separate nullable slot for each kind
 * of value, plus location IDs, multi-select IDs and family-member details.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class PitQuestionAnswer : BaseDataContract
    {
        public PitQuestionAnswer() : base()
        {

        }
        /// <summary>
        /// The parameter shadows the property, so this. is needed; without it the parameter would
        /// be assigned to itself and the property would stay 0.
        /// </summary>
        public PitQuestionAnswer(int QuestionID) : base()
        {
            this.QuestionID = QuestionID;
        }
        [DataMember()]
        public int PitQuestionAnswerID { get; set; }
        [DataMember()]
        public int QuestionID { get; set; }
        [DataMember()]
        public short QuestionCategoryTypeID { get; set; }
        [DataMember()]
        public int PitSurveyID { get; set; }
        [DataMember()]
        public string TextValue { get; set; }
        /// <summary>
        /// The typed value slots are nullable, so an answer left unset stays null and can be told
        /// apart from a real false, zero or date.
        /// </summary>
        [DataMember()]
        public bool? YNValue { get; set; }
        [DataMember()]
        public DateTime? DateValue { get; set; }
        [DataMember()]
        public decimal? NumericValue { get; set; }
        [DataMember()]
        public int? SingleDropdownValue { get; set; }
        [DataMember()]
        public short? CountryID { get; set; }
        [DataMember()]
        public short? ProvinceID { get; set; }
        [DataMember()]
        public int? CityID { get; set; }
        [DataMember()]
        public List<int> MultipleDropdownValue { get; set; }
        [DataMember()]
        public List<PitFamilyMemberAnswer> FamilyMemberAnswersList { get; set; }
    }
}
