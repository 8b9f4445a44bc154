/*
 * Wraps a list of Barred records so they can be returned as one data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class BarredList
    {
        [DataMember]
        public List<Barred> ClientBarredList { get; set; }
    }
}
