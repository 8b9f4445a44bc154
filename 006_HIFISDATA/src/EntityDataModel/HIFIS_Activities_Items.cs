/*
 * Entity for an activity item: a named entry of one activity type with default unit cost, unit
 * price and minutes. It also holds an ActiveYN text, an optional owning organization, audit fields
 * and the organizations linked to it as service providers.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Activities_Items
    {
        /// <summary>
        /// Starts the service-provider collection empty, so links can be added to a new item at
        /// once.
        /// </summary>
        public HIFIS_Activities_Items()
        {
            this.HIFIS_Activities_Items_ServiceProviders = new HashSet<HIFIS_Activities_Items_ServiceProviders>();
        }

        [Key]
        public int ActivitiesItemID { get; set; }
        public short ActivitiesTypeID { get; set; }
        public string Name { get; set; }
        public Nullable<decimal> UnitCost { get; set; }
        public Nullable<decimal> UnitPrice { get; set; }
        public Nullable<int> Minutes { get; set; }
        public string ActiveYN { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedDate { get; set; }
        public Nullable<int> LastUpdatedBy { get; set; }
        public byte[] HifisRowVersion { get; set; }

        [ForeignKey("ActivitiesTypeID")]
        public virtual HIFIS_ActivitiesTypes HIFIS_ActivitiesTypes { get; set; }
        /// <summary>
        /// OwnerOrgID is nullable, so the owning HIFIS_Organizations may be absent.
        /// </summary>
        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        /// <summary>
        /// Rows of HIFIS_Activities_Items_ServiceProviders, whose composite key pairs this item's
        /// ActivitiesItemID with an OrgID.
        /// </summary>
        public virtual ICollection<HIFIS_Activities_Items_ServiceProviders> HIFIS_Activities_Items_ServiceProviders { get; set; }
    }
}
