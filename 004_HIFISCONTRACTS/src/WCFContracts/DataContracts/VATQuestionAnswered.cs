/*
 * Records one answer to an assessment question within an intake, linked by IntakeID and
 * AssessmentQuestionID. It holds an optional score, a comment, refusal and score flags, four
 * optional dropdown selections each given as an ID and a name, and the question's details.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;

    [DataContract]
    public class VATQuestionAnswered: BaseDataContract
    {

        [DataMember]
        public long IntakeQuestionsAnswerID { get; set; }

        /// <summary>
        /// Both linking IDs carry Required, but as non-nullable numbers they are never null, so a
        /// value of 0 still satisfies the attribute.
        /// </summary>
        [DataMember, Required]
        public long IntakeID { get; set; }

        [DataMember, Required]
        public int AssessmentQuestionID { get; set; }

        [DataMember]
        public short? ScoreValue { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public string Component { get; set; }

        [DataMember]
        public bool RefusedYN { get; set; }

        /// <summary>
        /// Unlike RefusedYN, ScoreYN is nullable, giving three states: true, false or not set.
        /// </summary>
        [DataMember]
        public bool? ScoreYN { get; set; }

        [DataMember]
        public short? DDCommonPlaceTypeID { get; set; }

        [DataMember]
        public string DDCommonPlaceTypeName { get; set; }

        [DataMember]
        public short? DDHealthCareTypeID { get; set; }

        [DataMember]
        public string DDHealthCareTypeName { get; set; }
        
        [DataMember]
        public short? DDHistoryofHousingTypeID { get; set; }

        [DataMember]
        public string DDHistoryofHousingTypeName { get; set; }

        [DataMember]
        public short? DDHistoryofHousingFamilyTypeID { get; set; }

        [DataMember]
        public string DDHistoryofHousingFamilyTypeName { get; set; }

        /// <summary>
        /// Nests a whole VATAssessmentQuestion apart from the AssessmentQuestionID above, and
        /// nothing here keeps the two in agreement.
        /// </summary>
        [DataMember]
        public VATAssessmentQuestion QuestionTypeDetails { get; set; }
    }
}
