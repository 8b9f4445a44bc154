/*
 * Returns one client's address entries as a list alongside its ClientID. A list that was never set
 * stays null rather than empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientAddressListContract
    {
        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public List<ClientAddressReadContract> ClientAddresses { get; set; }
    }
}
