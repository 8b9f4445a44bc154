/*
 * Defines a catalogue entry for a goods type, optionally owned by an organization. It holds
 * default units, price and cost, an active flag and full audit fields, and lists the service
 * providers linked to the item.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Goods_Items
    {
        public HIFIS_Goods_Items()
        {
            // Initialized empty so provider links can be added to a new item directly.
            this.HIFIS_Goods_Items_ServiceProviders = new HashSet<HIFIS_Goods_Items_ServiceProviders>();
        }

        [Key]
        public int GoodItemID { get; set; }
        public short GoodTypeID { get; set; }
        /// <summary>
        /// Nullable, so the owning organization relationship is optional and HIFIS_Organizations
        /// may stay null even when loaded.
        /// </summary>
        public Nullable<int> OwnerOrgID { get; set; }
        public string Name { get; set; }
        public short UnitOfMeasureTypeID { get; set; }
        public Nullable<short> NoOfUnits { get; set; }
        public Nullable<decimal> UnitPrice { get; set; }
        public Nullable<decimal> UnitCost { get; set; }
        public string ActiveYN { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
        public byte[] HifisRowVersion { get; set; }

        [ForeignKey("GoodTypeID")]
        public virtual HIFIS_GoodsTypes HIFIS_GoodsTypes { get; set; }
        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        public virtual ICollection<HIFIS_Goods_Items_ServiceProviders> HIFIS_Goods_Items_ServiceProviders { get; set; }
    }
}
