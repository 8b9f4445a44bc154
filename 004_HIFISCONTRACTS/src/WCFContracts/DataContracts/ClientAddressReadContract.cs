using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientAddressReadContract : ClientAddressContract
    {
        [DataMember]
        public string HouseType { get; set; } // This is the related House type

        [DataMember]
        public string Address { get; set; } // This is the ClientHouse address

        [DataMember]
        public string City { get; set; } // This is the ClientHouse city

    }
}
