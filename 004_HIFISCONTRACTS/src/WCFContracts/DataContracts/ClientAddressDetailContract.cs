/*
 * Bundles a client's address identifiers with the full Address and the ClientAddressContract link.
 * The four identifiers appear both here and inside ClientAddress, and nothing here keeps the two
 * copies in step.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientAddressDetailContract
    {
        [DataMember]
        public int ClientAddressID { get; set; }
        [DataMember]
        public int AddressID { get; set; }
        [DataMember]
        public int PersonID { get; set; }
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        public Address Address { get; set; }
        [DataMember]
        public ClientAddressContract ClientAddress { get; set; }
    }
}
