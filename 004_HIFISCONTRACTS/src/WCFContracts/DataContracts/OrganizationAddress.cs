/*
 * Holds an organization's address together with its phone, extension, mobile, fax and email
 * details, as a data contract derived from BaseDataContract. The existing comments mark
 * OrganizationID and OrgAddressTypeID as required foreign keys. Each contact value has a nullable
 * type id beside it. Unlike AddressContract, no validation attributes are applied here.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts 
{
    [DataContract]
    public class OrganizationAddress : BaseDataContract
    {
        [DataMember]
        public int OrgAddressID { get; set; }

        [DataMember]
        //FK, required
        public int OrganizationID { get; set; }

        [DataMember]
        //FK, required
        public int OrgAddressTypeID { get; set; }

        [DataMember]
        public string AddressLn1 { get; set; }

        [DataMember]
        public string AddressLn2 { get; set; }

        /// <summary>
        /// CityID and ProvinceID are non-nullable here, so they default to 0 when not supplied.
        /// </summary>
        [DataMember]
        public int CityID { get; set; }

        [DataMember]
        public short ProvinceID { get; set; }

        [DataMember]
        public short CountryID { get; set; }

        [DataMember]
        public string PostalCode { get; set; }

        [DataMember]
        public string InterCityName { get; set; }

        [DataMember]
        public string InterProvinceName { get; set; }

        [DataMember]
        public string InterPostalCode { get; set; }

        [DataMember]
        public string Phone1 { get; set; }

        [DataMember]
        //FK
        public int? Phone1TypeID { get; set; }

        [DataMember]
        public string Phone2 { get; set; }

        [DataMember]
        //FK
        public int? Phone2TypeID { get; set; }

        [DataMember]
        public string Extension { get; set; }

        [DataMember]
        //FK
        public int? ExtensionTypeID { get; set; }

        [DataMember]
        public string MobilePhone { get; set; }

        [DataMember]
        //FK
        public int? MobileTypeID { get; set; }

        [DataMember]
        public string Fax { get; set; }

        [DataMember]
        //FK
        public int? FaxTypeID { get; set; }

        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// EmailTypeID follows the same nullable pattern as the phone, extension, mobile and fax
        /// type ids.
        /// </summary>
        [DataMember]
        public int? EmailTypeID { get; set; }
    }
}
