namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_VAT_Intake
    {
        public HIFIS_VAT_Intake()
        {
            // Both child collections start empty, so answers and summaries can be attached to a
            // new intake before it has a key.
            this.HIFIS_VAT_Intake_QuestionsAnswered = new HashSet<HIFIS_VAT_Intake_QuestionsAnswered>();
            this.HIFIS_VAT_ScoringSummary = new HashSet<HIFIS_VAT_ScoringSummary>();
        }

        [Key]
        public long IntakeID { get; set; }
        public long ServiceID { get; set; }
        public System.DateTime StartDateTime { get; set; }
        public string Description { get; set; }
        public Nullable<short> AssessmentPeriodTypeID { get; set; }
        public Nullable<int> CaseworkerID { get; set; }
        public string ConsentYN { get; set; }
        public Nullable<short> PreScreenPeriodTypeID { get; set; }
        public string PregnancyYN { get; set; }
        /// <summary>
        /// Unlike the nullable type IDs above, IntakeType is a plain short, so every intake links
        /// to one HIFIS_VAT_IntakeTypes row; note that the name has no ID suffix.
        /// </summary>
        public short IntakeType { get; set; }
        public Nullable<int> DocumentID { get; set; }

        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        [ForeignKey("AssessmentPeriodTypeID")]
        public virtual HIFIS_VAT_AssessmentPeriodTypes HIFIS_VAT_AssessmentPeriodTypes { get; set; }
        /// <summary>
        /// The caseworker is a HIFIS_People row, not a user account.
        /// </summary>
        [ForeignKey("CaseworkerID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("PreScreenPeriodTypeID")]
        public virtual HIFIS_VAT_PreScreenPeriodTypes HIFIS_VAT_PreScreenPeriodTypes { get; set; }
        [ForeignKey("IntakeType")]
        public virtual HIFIS_VAT_IntakeTypes HIFIS_VAT_IntakeTypes { get; set; }
        [ForeignKey("DocumentID")]
        public virtual HIFIS_Documents HIFIS_Documents { get; set; }
        public virtual ICollection<HIFIS_VAT_Intake_QuestionsAnswered> HIFIS_VAT_Intake_QuestionsAnswered { get; set; }
        public virtual ICollection<HIFIS_VAT_ScoringSummary> HIFIS_VAT_ScoringSummary { get; set; }
    }
}
