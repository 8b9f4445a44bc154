/*
 * Entity for a postal address: street lines, building, unit and floor, city, province and country
 * references, and a postal code. It also holds free-text international city, province and postal
 * code, coordinates, a MetaDataSearch text, an optional mapping-info link, the houses at it and
 * its geo-region links.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Addresses
    {
        /// <summary>
        /// Starts both collections empty for a new address.
        /// </summary>
        public HIFIS_Addresses()
        {
            this.HIFIS_Addresses_GeoRegion = new HashSet<HIFIS_Addresses_GeoRegion>();
            this.HIFIS_Houses = new HashSet<HIFIS_Houses>();
        }

        [Key]
        public int AddressID { get; set; }
        public string AddressLn1 { get; set; }
        public string AddressLn2 { get; set; }
        public string Building { get; set; }
        public string Unit { get; set; }
        public string Floor { get; set; }
        public Nullable<int> CityID { get; set; }
        public Nullable<short> ProvinceID { get; set; }
        /// <summary>
        /// CountryID is the only non-nullable reference; CityID, ProvinceID and
        /// AddressMappingInfoID are nullable, so those navigations may be null.
        /// </summary>
        public short CountryID { get; set; }
        public string PostalCode { get; set; }
        /// <summary>
        /// The International fields are free text kept beside CityID and ProvinceID, which are
        /// references to lookup rows.
        /// </summary>
        public string InternationalCityName { get; set; }
        public string InternationalProvinceName { get; set; }
        public string InternationalPostalCode { get; set; }
        /// <summary>
        /// GeoRegionID holds one optional region on the row itself with no navigation property,
        /// while HIFIS_Addresses_GeoRegion can hold any number of regions for the address.
        /// </summary>
        public Nullable<short> GeoRegionID { get; set; }
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        public string MetaDataSearch { get; set; }
        public Nullable<int> AddressMappingInfoID { get; set; }

        [ForeignKey("AddressMappingInfoID")]
        public virtual HIFIS_AddressMappingInfo HIFIS_AddressMappingInfo { get; set; }
        [ForeignKey("CityID")]
        public virtual HIFIS_CityTypes HIFIS_CityTypes { get; set; }
        [ForeignKey("ProvinceID")]
        public virtual HIFIS_ProvinceTypes HIFIS_ProvinceTypes { get; set; }
        [ForeignKey("CountryID")]
        public virtual HIFIS_CountryTypes HIFIS_CountryTypes { get; set; }
        public virtual ICollection<HIFIS_Addresses_GeoRegion> HIFIS_Addresses_GeoRegion { get; set; }
        public virtual ICollection<HIFIS_Houses> HIFIS_Houses { get; set; }
    }
}
