/*
 * GoodsItems describes one item of goods as a serializable contract. Its validation attributes
 * mark the type, name, unit of measure and active flag as required.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class GoodsItems : BaseDataContract
    {
        [DataMember]
        public int GoodItemID { get; set; }

        /// <summary>
        /// [Required] on a non-nullable short is met by its default, so a GoodTypeID of 0 still
        /// passes validation.
        /// </summary>
        [DataMember]
        [Required]
        public short GoodTypeID { get; set; }

        [DataMember]
        public string GoodTypeName { get; set; }

        [DataMember]
        public int? OwnerOrgID { get; set; }

        [DataMember]
        public string OwnerOrgName { get; set; }

        [DataMember]
        [Required]
        public string Name { get; set; }

        [DataMember]
        public short? NoOfUnits { get; set; }

        [DataMember]
        [Required]
        public short UnitOfMeasureTypeID { get; set; }

        /// <summary>
        /// Without [DataMember] the unit name is not serialized, so it reads null on a received
        /// object.
        /// </summary>
        public string UnitOfMeasureName { get; set; }

        [DataMember]
        public decimal? UnitPrice { get; set; }

        [DataMember]
        public decimal? UnitCost { get; set; }

        [DataMember]
        [Required]
        public bool ActiveYN { get; set; }

        [DataMember]
        public List<int> OrgIDs { get; set; }
    }
}
