/*
 * Records one answer within an SPDAT intake: the intake and question it belongs to, the score or
 * refusal, a comment, and optional drop-down selections, each stored as a type ID beside its
 * display name. Only IntakeID and AssessmentQuestionID are marked required, and
 * QuestionTypeDetails can carry the full question alongside the answer.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;


namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class SPDATQuestionAnswered : BaseDataContract
    {
        [DataMember]
        public System.Int64 IntakeQuestionsAnswerID { get; set; }
        [Required]
        [DataMember]
        public long IntakeID { get; set; }
        [Required]
        [DataMember]
        public int AssessmentQuestionID { get; set; }
        /// <summary>
        /// ScoreValue and ScoreYN are both nullable, so an answer can carry a numeric score, a yes
        /// or no result, both or neither; RefusedYN is a plain bool and defaults to false.
        /// </summary>
        [DataMember]
        public System.Nullable<short> ScoreValue { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public string Component { get; set; }
        [DataMember]
        public bool RefusedYN { get; set; }
        [DataMember]
        public System.Nullable<bool> ScoreYN { get; set; }
        /// <summary>
        /// Each drop-down pair is independent: nothing here ties a set ID to its name, and unused
        /// pairs stay null.
        /// </summary>
        [DataMember]
        public Nullable<short> DDCommonPlaceTypeID { get; set; }
        [DataMember]
        public string DDCommonPlaceTypeName { get; set; }
        [DataMember]
        public Nullable<short> DDHealthCareTypeID { get; set; }
        [DataMember]
        public string DDHealthCareTypeName { get; set; }
        [DataMember]
        public Nullable<short> DDHistoryofHousingTypeID { get; set; }
        [DataMember]
        public string DDHistoryofHousingTypeName { get; set; }
        [DataMember]
        public Nullable<short> DDHistoryofHousingFamilyTypeID { get; set; }
        [DataMember]
        public string DDHistoryofHousingFamilyTypeName { get; set; }
        [DataMember]
        public Nullable<short> DDHousingYouthv2TypesID { get; set; }
        [DataMember]
        public string DDHousingYouthv2TypesName { get; set; }
        [DataMember]
        public Nullable<short> YesNoNATypesID { get; set; }
        [DataMember]
        public string YesNoNATypesName { get; set; }
                
        [DataMember]
        public SPDATAssessmentQuestion QuestionTypeDetails { get; set; }
    }

}
