/*
 * Lookup row for a house type with NameE and NameF names, a stratum, an optional owning
 * organization and roll-up id, and string flags for active and placeable. It lists continuum
 * category links and HIFIS_HouseTypes_SP rows.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_HouseTypes
    {
        public HIFIS_HouseTypes()
        {
            this.HIFIS_ContinuumCategoryHouseTypes = new HashSet<HIFIS_ContinuumCategoryHouseTypes>();
            this.HIFIS_HouseTypes_SP = new HashSet<HIFIS_HouseTypes_SP>();
        }

        [Key]
        public short ID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        /// <summary>
        /// Held as a byte, which limits Stratum to the range 0 to 255.
        /// </summary>
        public byte Stratum { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public string ActiveYN { get; set; }
        public string placeableYN { get; set; }
        public Nullable<int> RollUpID { get; set; }

        public virtual ICollection<HIFIS_ContinuumCategoryHouseTypes> HIFIS_ContinuumCategoryHouseTypes { get; set; }
        /// <summary>
        /// On a collection, ForeignKey names the property on HIFIS_HouseTypes_SP, so that type's
        /// LookupID holds this type's ID.
        /// </summary>
        [ForeignKey("LookupID")]
        public virtual ICollection<HIFIS_HouseTypes_SP> HIFIS_HouseTypes_SP { get; set; }
    }
}
