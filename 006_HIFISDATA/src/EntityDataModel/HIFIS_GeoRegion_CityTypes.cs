/*
 * Join row linking a geographic region to a city. The pair forms a composite key, so each region
 * and city pairing can appear only once.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_GeoRegion_CityTypes
    {
        /// <summary>
        /// Order 0 puts GeoRegion first, so key lookups take values in the order (GeoRegion,
        /// CityID).
        /// </summary>
        [Key, Column(Order = 0)]
        public short GeoRegion { get; set; }
        [Key, Column(Order = 1)]
        public int CityID { get; set; }

        [ForeignKey("GeoRegion")]
        public virtual HIFIS_GeoRegionTypes HIFIS_GeoRegionTypes { get; set; }
        [ForeignKey("CityID")]
        public virtual HIFIS_CityTypes HIFIS_CityTypes { get; set; }
    }
}
