/*
 * Groups the goods given under one service for one reason, and owns the goods and activity rows
 * attached to it. The service and reason links are required, while DiversionID is a bare optional
 * key.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_GoodsActivities
    {
        public HIFIS_GoodsActivities()
        {
            // Both collections start empty, so callers can add goods or activities to a new record
            // before saving it.
            this.HIFIS_Goods = new HashSet<HIFIS_Goods>();
            this.HIFIS_Activities = new HashSet<HIFIS_Activities>();
        }

        [Key]
        public int GoodsActivitiesID { get; set; }
        public long ServiceID { get; set; }
        public short ReasonForGoodsActivityTypeID { get; set; }
        public Nullable<int> DiversionID { get; set; }

        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        [ForeignKey("ReasonForGoodsActivityTypeID")]
        public virtual HIFIS_ReasonForGoodsActivityTypes HIFIS_ReasonForGoodsActivityTypes { get; set; }
        public virtual ICollection<HIFIS_Goods> HIFIS_Goods { get; set; }
        public virtual ICollection<HIFIS_Activities> HIFIS_Activities { get; set; }
    }
}
