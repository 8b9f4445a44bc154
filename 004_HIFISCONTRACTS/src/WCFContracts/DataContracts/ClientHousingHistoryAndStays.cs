/*
 * One row of a client's housing history or stays. It holds a category code with English and French
 * category and type labels, service provider and house type IDs, a start date and an optional end
 * date, the organization, a privacy flag string and an address. It also carries the IDs of the
 * related house, stay, client house, retention and placement records.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientHousingHistoryAndStays
    {
        /// <summary>
        /// ClientID is a string here, unlike the integer client IDs in the other contracts, so
        /// callers compare or convert it as text.
        /// </summary>
        [DataMember]
        public string ClientID { get; set; }

        [DataMember]
        public string CategoryCode { get; set; }

        [DataMember]
        public string Category_En { get; set; }

        [DataMember]
        public string Category_Fr { get; set; }

        [DataMember]
        public string Type_En { get; set; }

        [DataMember]
        public string Type_Fr { get; set; }

        [DataMember]
        public short ServiceProviderTypeID { get; set; }

        [DataMember]
        public short HouseTypeID { get; set; }

        [DataMember]
        public DateTime DateStart { get; set; }

        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public int ServiceID { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string PrivacyYN { get; set; }

        [DataMember]
        public int HouseID { get; set; }

        [DataMember]
        public int StayID { get; set; }

        [DataMember]
        public int ClientHouseID { get; set; }

        [DataMember]
        public int HouseRetentionID { get; set; }

        [DataMember]
        public int HousePlacementID { get; set; }

        [DataMember]
        public string Address { get; set; }
    }
}
