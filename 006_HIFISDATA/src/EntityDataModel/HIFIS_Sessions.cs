/*
 * Maps one case session. It must name a case, an organization, an activity type and a caseworker,
 * and it may name a responsibility type and a referral type. It owns its comment links and
 * appointment links, and the constructor starts both sets empty so links can be added before the
 * session is saved.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Sessions
    {
        public HIFIS_Sessions()
        {
            this.HIFIS_SessionComments = new HashSet<HIFIS_SessionComments>();
            this.HIFIS_Session_Appointments = new HashSet<HIFIS_Session_Appointments>();
        }

        [Key]
        public int SessionID { get; set; }
        public int CaseID { get; set; }
        public int OrganizationID { get; set; }
        /// <summary>
        /// SessionActivityId is a short because it points at the short ID of
        /// HIFIS_SessionActivitiesTypes. The ForeignKey string below must match this exact casing.
        /// </summary>
        public short SessionActivityId { get; set; }
        public int CaseWorkerID { get; set; }
        public System.DateTime SessionDateTime { get; set; }
        public Nullable<int> SessionMinutes { get; set; }
        public string ClientPresentYN { get; set; }
        public string FamilyPresentYN { get; set; }
        public string Description { get; set; }
        public Nullable<short> ResponsibilityTypeID { get; set; }
        /// <summary>
        /// As the ForeignKey below shows, ReferralTypeID points at HIFIS_ReferrerCategTypes rather
        /// than a table named after referral types.
        /// </summary>
        public Nullable<short> ReferralTypeID { get; set; }
        public int LastUpdatedBy { get; set; }

        [ForeignKey("CaseID")]
        public virtual HIFIS_Cases HIFIS_Cases { get; set; }
        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        [ForeignKey("CaseWorkerID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("SessionActivityId")]
        public virtual HIFIS_SessionActivitiesTypes HIFIS_SessionActivitiesTypes { get; set; }
        [ForeignKey("ResponsibilityTypeID")]
        public virtual HIFIS_ResponsibilityTypes HIFIS_ResponsibilityTypes { get; set; }
        [ForeignKey("ReferralTypeID")]
        public virtual HIFIS_ReferrerCategTypes HIFIS_ReferrerCategTypes { get; set; }
        public virtual ICollection<HIFIS_SessionComments> HIFIS_SessionComments { get; set; }
        public virtual ICollection<HIFIS_Session_Appointments> HIFIS_Session_Appointments { get; set; }
    }
}
