/*
 * Describes a food bank item with NameE and NameF names, days covered, unit cost, household size,
 * a behaviour type and a product code. It exposes the food bank rows that reference it as a
 * collection.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_FoodBankItems
    {
        public HIFIS_FoodBankItems()
        {
            // Starts the collection empty so a new item can take child rows without a null check.
            // A HashSet holds a given instance at most once, unless the element type's equality
            // says otherwise.
            this.HIFIS_FoodBank = new HashSet<HIFIS_FoodBank>();
        }

        [Key]
        public int FoodBankItemID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        public short DaysCovered { get; set; }
        public decimal UnitCost { get; set; }
        public short NumberOfAdults { get; set; }
        public short NumberOfChildren { get; set; }
        public short BehaviourTypeID { get; set; }
        public string ActiveYN { get; set; }
        public string ProductCode { get; set; }

        public virtual ICollection<HIFIS_FoodBank> HIFIS_FoodBank { get; set; }
    }
}
