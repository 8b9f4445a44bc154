/*
 * Entity Framework entity for a case opened under a service, with required state, worker and
 * desired outcome types. It owns comment, document, contributing factor and session collections,
 * and a null DateCaseClosed marks a case still open.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Cases
    {
        /// <summary>
        /// All four child collections start as empty HashSets so a new case can collect children
        /// before its first save.
        /// </summary>
        public HIFIS_Cases()
        {
            this.HIFIS_Case_Comments = new HashSet<HIFIS_Case_Comments>();
            this.HIFIS_Case_Documents = new HashSet<HIFIS_Case_Documents>();
            this.HIFIS_Cases_ClientFactors = new HashSet<HIFIS_Cases_ClientFactors>();
            this.HIFIS_Sessions = new HashSet<HIFIS_Sessions>();
        }

        [Key]
        public int CaseID { get; set; }
        public long ServiceID { get; set; }
        public short CaseStateTypeID { get; set; }
        public int CaseWorkerID { get; set; }
        public short DesiredOutcomeTypeID { get; set; }
        /// <summary>
        /// Optional target date; only the outcome type itself is required.
        /// </summary>
        public Nullable<System.DateTime> DesiredOutcomeTargetDate { get; set; }
        public System.DateTime DateCaseOpened { get; set; }
        public Nullable<System.DateTime> DateCaseClosed { get; set; }
        public int LastUpdatedBy { get; set; }

        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        [ForeignKey("CaseStateTypeID")]
        public virtual HIFIS_CaseStateTypes HIFIS_CaseStateTypes { get; set; }
        /// <summary>
        /// CaseWorkerID references a person record, not a user, through the HIFIS_People
        /// navigation.
        /// </summary>
        [ForeignKey("CaseWorkerID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("DesiredOutcomeTypeID")]
        public virtual HIFIS_DesiredOutcomeTypes HIFIS_DesiredOutcomeTypes { get; set; }
        public virtual ICollection<HIFIS_Case_Comments> HIFIS_Case_Comments { get; set; }
        public virtual ICollection<HIFIS_Case_Documents> HIFIS_Case_Documents { get; set; }
        public virtual ICollection<HIFIS_Cases_ClientFactors> HIFIS_Cases_ClientFactors { get; set; }
        /// <summary>
        /// Sessions have no ForeignKey attribute here, so EF pairs them by its naming conventions.
        /// </summary>
        public virtual ICollection<HIFIS_Sessions> HIFIS_Sessions { get; set; }
    }
}
