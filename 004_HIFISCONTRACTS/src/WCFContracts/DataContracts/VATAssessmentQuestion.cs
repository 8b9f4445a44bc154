/*
 * Defines one assessment question: its ID, component, wording and description; its intake type,
 * category and question type, each given as a nullable ID plus a display name; an observation
 * flag; and a list of score meanings.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    [DataContract]
    public class VATAssessmentQuestion: BaseDataContract
    {

        /// <summary>
        /// Required is a DataAnnotations rule checked only by validators. An int is never null, so
        /// the default of 0 still passes it.
        /// </summary>
        [DataMember, Required]
        public int AssessmentQuestionID { get; set; }

        [DataMember]
        public string Component { get; set; }

        [DataMember]
        public string Question { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public short? IntakeTypeID { get; set; }

        [DataMember]
        public string IntakeTypeName { get; set; }

        [DataMember]
        public short? CategoryTypeID { get; set; }

        [DataMember]
        public string CategoryTypeName { get; set; }

        [DataMember]
        public short? QuestionTypeID { get; set; }

        [DataMember]
        public string QuestionTypeName { get; set; }

        [DataMember]
        public bool ObserveYN { get; set; }

        [DataMember]
        public List<string> QuestionScoreMeanings { get; set; }
    }
}
