/*
 * Link entity tying an address to a geo-region.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Addresses_GeoRegion
    {
        /// <summary>
        /// Composite key AddressID then GeoRegionID, so an address lists each region once; only the
        /// address side has a navigation property.
        /// </summary>
        [Key, Column(Order = 0)]
        public int AddressID { get; set; }
        [Key, Column(Order = 1)]
        public short GeoRegionID { get; set; }

        [ForeignKey("AddressID")]
        public virtual HIFIS_Addresses HIFIS_Addresses { get; set; }
    }
}
