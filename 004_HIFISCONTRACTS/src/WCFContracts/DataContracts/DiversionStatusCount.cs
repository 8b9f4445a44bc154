/*
 * Pairs a DiversionCountTypes value with the number of diversions counted for it.
 */
using System.Runtime.Serialization;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class DiversionStatusCount
    {
        [DataMember]
        public DiversionCountTypes DiversionCountStatus { get; set; }

        [DataMember]
        public int DiversionCount { get; set; }
    }
}
