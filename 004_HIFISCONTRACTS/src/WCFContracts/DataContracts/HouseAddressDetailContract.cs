/*
 * Bundles the three ids of a house-address link with the full Address, HouseContract and
 * HouseAddressContract objects, so one response carries both the keys and the related records.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HouseAddressDetailContract
    {
        [DataMember]
        public int HouseAddressID { get; set; }

        [DataMember]
        public int AddressID { get; set; }

        [DataMember]
        public int HouseID { get; set; }

        [DataMember]
        public Address Address { get; set; }

        [DataMember]
        public HouseContract House { get; set; }

        [DataMember]
        public HouseAddressContract HouseAddress { get; set; }

    }
}
