/*
 * Records one dietary entry for a client: a category, an optional food item, and flags for whether
 * the item is avoided and whether the entry is active.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Diet : BaseDataContract
    {
        [DataMember]
        [Required]
        public int DietID { get; set; }

        [DataMember]
        [Required]
        public int ClientID { get; set; }

        [DataMember]
        [Required]
        public short DietCategoryTypeID { get; set; }

        [DataMember]
        public string DietCategoryTypeName { get; set; }

        [DataMember]
        public short DietFoodItemTypeID { get; set; }

        [DataMember]
        public string DietFoodItemTypeName { get; set; }

        /// <summary>
        /// Required on these bools cannot fail. A flag that is never set arrives as false and still
        /// passes.
        /// </summary>
        [DataMember]
        [Required]
        public bool AvoidedDietYN { get; set; }

        [DataMember]
        [Required]
        public bool ActiveYN { get; set; }
    }
}
