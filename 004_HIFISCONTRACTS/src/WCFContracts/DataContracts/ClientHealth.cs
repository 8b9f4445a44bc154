/*
 * Carries a set of HealthIssue items with a separate TotalRowsFound count; unlike most contracts
 * here it does not derive from BaseDataContract, and the constructor starts the list empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientHealth
    {
        [DataMember]
        public List<HealthIssue> ClientHealthItems { get; set; }
        [DataMember]
        public int TotalRowsFound { get; set; }

        public ClientHealth()
        {
            ClientHealthItems = new List<HealthIssue>();
        }
    }
}
