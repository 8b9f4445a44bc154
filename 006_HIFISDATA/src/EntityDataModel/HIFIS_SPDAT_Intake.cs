/*
 * Maps one intake record tied to a service. ServiceID and IntakeType are required links. The
 * caseworker, assessment period type and pre-screen period type links are optional and stay null
 * when their IDs are null. Each intake owns its answered questions and its scoring summaries, and
 * the constructor starts both as empty sets so they can be filled before the first save.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_SPDAT_Intake
    {
        public HIFIS_SPDAT_Intake()
        {
            this.HIFIS_SPDAT_Intake_QuestionsAnswered = new HashSet<HIFIS_SPDAT_Intake_QuestionsAnswered>();
            this.HIFIS_SPDAT_ScoringSummary = new HashSet<HIFIS_SPDAT_ScoringSummary>();
        }

        [Key]
        public long IntakeID { get; set; }
        public long ServiceID { get; set; }
        /// <summary>
        /// IntakeType is the foreign key column itself, not a navigation. The ForeignKey attribute
        /// below names it by this exact spelling, so renaming the property means changing that
        /// string too.
        /// </summary>
        public short IntakeType { get; set; }
        public System.DateTime StartDateTime { get; set; }
        public string Description { get; set; }
        public Nullable<short> AssessmentPeriodTypeID { get; set; }
        public string AssessmentPeriodText { get; set; }
        public Nullable<int> CaseworkerID { get; set; }
        public string ConsentYN { get; set; }
        public Nullable<short> PreScreenPeriodTypeID { get; set; }
        public string PregnancyYN { get; set; }
        public string SingleParentYN { get; set; }
        public string PetsYN { get; set; }
        public string LGBTYN { get; set; }

        [ForeignKey("CaseworkerID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("AssessmentPeriodTypeID")]
        public virtual HIFIS_SPDAT_AssessmentPeriodTypes HIFIS_SPDAT_AssessmentPeriodTypes { get; set; }
        [ForeignKey("IntakeType")]
        public virtual HIFIS_SPDAT_IntakeTypes HIFIS_SPDAT_IntakeTypes { get; set; }
        [ForeignKey("PreScreenPeriodTypeID")]
        public virtual HIFIS_SPDAT_PreScreenPeriodTypes HIFIS_SPDAT_PreScreenPeriodTypes { get; set; }
        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        public virtual ICollection<HIFIS_SPDAT_Intake_QuestionsAnswered> HIFIS_SPDAT_Intake_QuestionsAnswered { get; set; }
        public virtual ICollection<HIFIS_SPDAT_ScoringSummary> HIFIS_SPDAT_ScoringSummary { get; set; }
    }
}
