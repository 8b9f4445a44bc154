/*
 * Maps one food bank row that ties a service to a food bank item with a quantity and a unit cost.
 * Both links are required, because ServiceID and FoodBankItemID are non-nullable.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_FoodBank
    {
        [Key]
        public int FoodBankID { get; set; }
        public long ServiceID { get; set; }
        public int FoodBankItemID { get; set; }
        /// <summary>
        /// Held as a short, so the quantity cannot exceed 32767.
        /// </summary>
        public short Quantity { get; set; }
        public decimal UnitCost { get; set; }
        public Nullable<int> LastUpdatedBy { get; set; }
        public byte[] HifisRowVersion { get; set; }

        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        [ForeignKey("FoodBankItemID")]
        public virtual HIFIS_FoodBankItems HIFIS_FoodBankItems { get; set; }
    }
}
