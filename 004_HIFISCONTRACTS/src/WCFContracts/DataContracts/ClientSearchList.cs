/*
 * Carries client search results as a list of ClientListItem entries. TotalRowsFound is a separate
 * count and need not equal the list length.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientSearchList
    {
        [DataMember]
        public int TotalRowsFound { get; set; }

        [DataMember]
        public List<ClientListItem> SelectedClients { get; set; }

    }
}
