/*
 * Link entity pairing an activity item with an organization, plus created and last-updated audit
 * fields and a row version.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Activities_Items_ServiceProviders
    {
        /// <summary>
        /// Composite key in the order ActivitiesItemID, OrgID, so an item can be linked to a given
        /// organization only once.
        /// </summary>
        [Key, Column(Order = 0)]
        public int ActivitiesItemID { get; set; }
        [Key, Column(Order = 1)]
        public int OrgID { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedDate { get; set; }
        public Nullable<int> LastUpdatedBy { get; set; }
        public byte[] HifisRowVersion { get; set; }
    }
}
