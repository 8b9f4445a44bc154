/*
 * Carries a postal address across the WCF boundary. Several places are held both as an ID and as
 * display text: CountryID and Country, ProvinceID and Province, CityID and City. Free-text
 * international city, province and postal-code fields sit beside them, along with unit, floor and
 * building parts and a map link.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Address : BaseDataContract
    {
        [DataMember]
        public int AddressID { get; set; }

        [DataMember]
        public short CountryID { get; set; }

        /// <summary>
        /// A list of region IDs is kept as well as the single GeoRegionID below; the two are
        /// separate members and are serialized separately.
        /// </summary>
        [DataMember]
        public List<short> GeoRegionIDs { get; set; }

        /// <summary>
        /// Latitude and Longitude are nullable, so an address can exist without coordinates.
        /// GeoCodeGeometry.coordinates lists longitude first, so copying from it takes index 1 for
        /// Latitude and index 0 for Longitude.
        /// </summary>
        [DataMember]
        public decimal? Latitude { get; set; }

        [DataMember]
        public decimal? Longitude { get; set; }

        [DataMember]
        public string MapURL { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public short? GeoRegionID { get; set; }

        [DataMember]
        public string MetaDataSearch { get; set; }

        [DataMember]
        public string AddressLn1 { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string Province { get; set; }

        [DataMember]
        public string PostalCode { get; set; }

        [DataMember]
        public string AddressLn2 { get; set; }

        [DataMember]
        public string Building { get; set; }

        [DataMember]
        public int? CityID { get; set; }

        [DataMember]
        public string Floor { get; set; }

        [DataMember]
        public string InternationalCityName { get; set; }

        [DataMember]
        public string InternationalPostalCode { get; set; }

        [DataMember]
        public string InternationalProvinceName { get; set; }

        [DataMember]
        public short? ProvinceID { get; set; }

        [DataMember]
        public string Unit { get; set; }
    }
}
