/*
 * Join entity between a consent and an organization, keyed on (ConsentID, OrgID). Each row has its
 * own start date and optional end date, so one organization's inclusion in a consent can be
 * bounded in time.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Consent_ServiceProviders
    {
        [Key, Column(Order = 0)]
        public int ConsentID { get; set; }
        [Key, Column(Order = 1)]
        public int OrgID { get; set; }
        public System.DateTime StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        /// <summary>
        /// CreatedBy is nullable here, so a row can exist with no creator recorded.
        /// </summary>
        public Nullable<int> CreatedBy { get; set; }

        [ForeignKey("OrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
    }
}
