/*
 * Entity Framework lookup entity for a city, with English and French names, a required province
 * and a collection linking it to geographic regions.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_CityTypes
    {
        /// <summary>
        /// The region link set starts empty so a new city can be assigned regions before saving.
        /// </summary>
        public HIFIS_CityTypes()
        {
            this.HIFIS_GeoRegion_CityTypes = new HashSet<HIFIS_GeoRegion_CityTypes>();
        }

        [Key]
        public int CityTypeID { get; set; }
        public short ProvinceID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        /// <summary>
        /// Optional, since not every city carries a LegacyID.
        /// </summary>
        public Nullable<short> LegacyID { get; set; }
        public string ReserveYN { get; set; }
        public string ActiveYN { get; set; }

        [ForeignKey("ProvinceID")]
        public virtual HIFIS_ProvinceTypes HIFIS_ProvinceTypes { get; set; }
        public virtual ICollection<HIFIS_GeoRegion_CityTypes> HIFIS_GeoRegion_CityTypes { get; set; }
    }
}
