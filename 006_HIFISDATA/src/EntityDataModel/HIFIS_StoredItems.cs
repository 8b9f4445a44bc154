/*
 * Maps an item stored under a service. ServiceID and DateStart are required, while DateEnd may be
 * null. StorageOutcomeTypeID is a plain nullable column with no navigation in this class.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_StoredItems
    {
        [Key]
        public int StoredItemID { get; set; }
        public long ServiceID { get; set; }
        public string ItemDescription { get; set; }
        public string Comments { get; set; }
        public string ItemLocation { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<short> StorageOutcomeTypeID { get; set; }

        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
    }
}
