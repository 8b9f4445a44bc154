/*
 * Wraps a single ServiceProviderTypeID value as a data contract.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ServiceProviderTypes
    {
        [DataMember]
        public int ServiceProviderTypeID { get; set; }
    }
}
