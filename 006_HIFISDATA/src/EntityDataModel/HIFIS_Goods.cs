/*
 * Records a quantity of one goods type handed out under a goods activity, with an optional unit
 * count, price and cost, plus audit fields. The goods type and unit of measure links are required.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Goods
    {
        [Key]
        public int GoodsID { get; set; }
        /// <summary>
        /// Has no navigation here. Its name matches the key of HIFIS_GoodsActivities, so naming
        /// convention can pair it with that class's HIFIS_Goods collection.
        /// </summary>
        public int GoodsActivitiesID { get; set; }
        public short GoodTypeID { get; set; }
        public Nullable<short> NoOfUnits { get; set; }
        public short UnitOfMeasureTypeID { get; set; }
        public Nullable<decimal> UnitPrice { get; set; }
        public Nullable<decimal> UnitCost { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedDate { get; set; }
        public byte[] HifisRowVersion { get; set; }

        [ForeignKey("GoodTypeID")]
        public virtual HIFIS_GoodsTypes HIFIS_GoodsTypes { get; set; }
        [ForeignKey("UnitOfMeasureTypeID")]
        public virtual HIFIS_UnitOfMeasureTypes HIFIS_UnitOfMeasureTypes { get; set; }
    }
}
