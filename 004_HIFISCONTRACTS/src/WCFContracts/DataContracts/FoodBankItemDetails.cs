/*
 * Defines a serializable food bank item record for WCF, with English and French names, cost, days
 * covered and household size. Validation attributes mark which members must be supplied.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class FoodBankItemDetails : BaseDataContract
    {
        [DataMember]
        [Required]
        public int FoodBankItemID { get; set; }

        [DataMember]
        [Required]
        public string NameE { get; set; }

        [DataMember]
        [Required]
        public string NameF { get; set; }

        /// <summary>
        /// Unlike NameE and NameF, Name has no Required attribute, so validation accepts it as null
        /// or empty.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        [Required]
        public bool ActiveYN { get; set; }

        /// <summary>
        /// Required on non-nullable members like this is met by any value, including 0 or false,
        /// because the attribute only rejects null and empty strings.
        /// </summary>
        [DataMember]
        [Required]
        public Int16 DaysCovered { get; set; }

        [DataMember]
        [Required]
        public decimal UnitCost { get; set; }

        [DataMember]
        [Required]
        public Int16 BehaviourTypeID { get; set; }

        [DataMember]
        [Required]
        public Int16 NumberOfAdults { get; set; }

        [DataMember]
        [Required]
        public Int16 NumberOfChildren { get; set; }

        [DataMember]
        public string ProductCode { get; set; }

        [DataMember]
        public bool Deletable { get; set; }
    }
}
