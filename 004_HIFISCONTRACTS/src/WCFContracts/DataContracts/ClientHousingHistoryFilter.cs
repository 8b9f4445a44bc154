/*
 * Adds an includeStays flag to the BaseFilters criteria for housing history queries.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientHousingHistoryFilter : BaseFilters
    {
        [DataMember]
        public bool includeStays { get; set; }
    }
}
