/*
 * Extends Service with one assessment intake: consent and pregnancy flags, assessment and
 * pre-screen period types, caseworker, intake type and version, the answers given, a score summary
 * and an optional attached document. The constructor sets ServiceTypeID to 39 and creates an empty
 * answer list and an empty VATScoreSummary, so a new intake can be filled in without null checks.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    [DataContract]
    public class VATIntake: Service
    {
        /// <summary>
        /// Service's parameterless constructor runs first even without an explicit base() call, so
        /// 39 replaces any type code it sets. DataContractSerializer skips this constructor, so
        /// members absent from a message stay null.
        /// </summary>
        public VATIntake()
        {
            this.ScoreSummary = new VATScoreSummary();
            ServiceTypeID = 39;
            QuestionsAnswered = new List<VATQuestionAnswered>();
        }

        [DataMember, Required]
        public long IntakeID { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public short? AssessmentPeriodTypeID { get; set; }

        [DataMember]
        public string AssessmentPeriodTypeName { get; set; }

        [DataMember]
        public int? CaseworkerID { get; set; }

        [DataMember]
        public string CaseworkerName { get; set; }

        [DataMember]
        public bool ConsentYN { get; set; }

        [DataMember]
        public short? PreScreenPeriodTypeID { get; set; }

        [DataMember]
        public string PreScreenPeriodTypeName { get; set; }

        [DataMember]
        public bool PregnancyYN { get; set; }

        [DataMember]
        public short IntakeTypeID { get; set; }

        [DataMember]
        public string IntakeTypeName { get; set; }

        [DataMember]
        public string IntakeVersion { get; set; }

        [DataMember]
        public List<VATQuestionAnswered> QuestionsAnswered { get; set; }

        [DataMember]
        public VATScoreSummary ScoreSummary { get; set; }

        [DataMember]
        public int? DocumentID { get; set; }

        [DataMember]
        public Document Attachment { get; set; }

        [DataMember]
        public VATAttachmentDisplay AttachmentsDisplay { get; set; }
    }
}
