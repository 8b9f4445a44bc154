/*
 * Family-member detail attached to a point-in-time question answer; gender, age and survey number
 * are nullable, so unanswered fields stay null.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class PitFamilyMemberAnswer : BaseDataContract
    {
        [DataMember()]
        public int? PitFamilyMemberAnswerID { get; set; }
        [DataMember()]
        public int? PitQuestionAnswerID { get; set; }
        [DataMember()]
        public short? GenderTypeID { get; set; }
        [DataMember()]
        public short? Age { get; set; }
        [DataMember()]
        public int? PitSurveyNo { get; set; }
        /// <summary>
        /// Unlike the other fields, this role is non-nullable, so an unset role reads as 0.
        /// </summary>
        [DataMember()]
        public short FamilyMemberRole { get; set; }
        public PitFamilyMemberAnswer()
            : base()
        {}
    }
}
