/*
 * Entity for a recorded activity linked by GoodsActivitiesID: its type, start and optional end,
 * minutes, unit cost and price, created and last-updated audit fields, and a HifisRowVersion byte
 * array.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Activities
    {
        [Key]
        public int ActivitiesID { get; set; }
        public int GoodsActivitiesID { get; set; }
        public short ActivitiesTypeID { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<int> Minutes { get; set; }
        public Nullable<decimal> UnitCost { get; set; }
        public Nullable<decimal> UnitPrice { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedDate { get; set; }
        public Nullable<int> LastUpdatedBy { get; set; }
        public byte[] HifisRowVersion { get; set; }

        /// <summary>
        /// ActivitiesTypeID is a non-nullable short, so every activity must have an
        /// HIFIS_ActivitiesTypes row.
        /// </summary>
        [ForeignKey("ActivitiesTypeID")]
        public virtual HIFIS_ActivitiesTypes HIFIS_ActivitiesTypes { get; set; }
    }
}
