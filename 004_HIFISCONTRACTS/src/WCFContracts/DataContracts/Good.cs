/*
 * One item of goods tied to a service by ServiceID, with its type and name, number of units, unit
 * of measure, and optional unit price and cost.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Good : BaseDataContract
    {
        [DataMember]
        public int GoodsID { get; set; }

        [DataMember]
        public long ServiceID { get; set; }

        [DataMember]
        [Required]
        public int GoodsActivitiesID { get; set; }

        [DataMember]
        [Required]
        public short GoodTypeID { get; set; }

        [DataMember]
        public string GoodName { get; set; }

        /// <summary>
        /// NoOfUnits, UnitPrice and UnitCost are all nullable, so any total computed from them must
        /// handle missing values.
        /// </summary>
        [DataMember]
        public short? NoOfUnits { get; set; }

        [DataMember]
        [Required]
        public short UnitOfMeasureTypeID { get; set; }

        [DataMember]
        public string UnitOfMeasureName { get; set; }

        [DataMember]
        public decimal? UnitPrice { get; set; }
        [DataMember]
        public decimal? UnitCost { get; set; }
    }
}
