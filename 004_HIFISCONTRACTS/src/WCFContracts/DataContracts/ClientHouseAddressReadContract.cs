/*
 * Adds house type, address and city as plain strings to the inherited HouseAddressContract
 * members.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientHouseAddressReadContract : HouseAddressContract
    {
        [DataMember]
        public string HouseType { get; set; }
        [DataMember]
        public string Address { get; set; }
        [DataMember]
        public string City { get; set; }
    }
}
