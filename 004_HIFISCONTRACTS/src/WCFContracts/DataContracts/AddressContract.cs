/*
 * Carries one address as a data contract, inheriting whatever BaseDataContract adds. StringLength
 * caps the building, floor and two address lines, and Required marks AddressID and CountryID;
 * these DataAnnotations attributes take effect only when something runs validation over the
 * object.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class AddressContract : BaseDataContract
    {
        [DataMember]
        [Required]
        public int AddressID { get; set; }


        [DataMember]
        [StringLength(50)]
        public string Building { get; set; }

        [DataMember]
        [StringLength(100)]
        public string Floor { get; set; }

        [DataMember]
        [StringLength(50)]
        public string AddressLn1 { get; set; }

        [DataMember]
        [StringLength(50)]
        public string AddressLn2 { get; set; }

        /// <summary>
        /// CityID and ProvinceID are nullable while CountryID is not, so an address can omit city
        /// and province but always carries a country value.
        /// </summary>
        [DataMember]
        public int? CityID { get; set; }

        [DataMember]
        public short? ProvinceID { get; set; }

        [DataMember]
        [Required]
        public short CountryID { get; set; }

        [DataMember]
        public string PostalCode { get; set; }

        [DataMember]
        public string InternationalCityName { get; set; }

        [DataMember]
        public string InternationalProvinceName { get; set; }

        [DataMember]
        public string InternationalPostalCode { get; set; }
    }
}
