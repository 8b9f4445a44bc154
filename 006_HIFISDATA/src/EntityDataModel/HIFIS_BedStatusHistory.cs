/*
 * Entity Framework entity for one period a bed spent in a status; an open period has a null
 * EndDate, and both foreign keys are required.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_BedStatusHistory
    {
        [Key]
        public int BedStatusHistoryID { get; set; }
        public int BedID { get; set; }
        public short BedStatusTypeID { get; set; }
        public System.DateTime StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Comments { get; set; }

        /// <summary>
        /// Each ForeignKey attribute names the scalar property on this class that backs its
        /// navigation.
        /// </summary>
        [ForeignKey("BedStatusTypeID")]
        public virtual HIFIS_BedStatusTypes HIFIS_BedStatusTypes { get; set; }
        [ForeignKey("BedID")]
        public virtual HIFIS_Beds HIFIS_Beds { get; set; }
    }
}
