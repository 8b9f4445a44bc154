/*
 * Wraps one client's ClientLanguage entries together with the client's ID in a single serializable
 * message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientLanguages
    {
        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public List<ClientLanguage> Languages { get; set; }
    }
}
