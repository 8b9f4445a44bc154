/*
 * Describes one food bank line item sent over WCF: the quantity and unit cost tied to a service,
 * with optional nested item details and a product code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class FoodBankItem : BaseDataContract
    {
        [DataMember]
        [Required]
        public int FoodBankID { get; set; }

        [DataMember]
        [Required]
        public long ServiceID { get; set; }

        [DataMember]
        [Required]
        public Int16 Quantity { get; set; }

        /// <summary>
        /// UnitCost is a decimal, so money amounts keep exact base-10 values, while Quantity, an
        /// Int16, tops out at 32767.
        /// </summary>
        [DataMember]
        [Required]
        public decimal UnitCost { get; set; }

        [DataMember]
        [Required]
        public int FoodBankItemID { get; set; }

        [DataMember]
        public FoodBankItemDetails FoodBankItemDetails { get; set; }

        [DataMember]
        public string ProductCode { get; set; }
    }
}
