/*
 * A generic lookup row made of a short ID with English and French names.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class LkpTables
    {
        [DataMember]
        public short ID { get; set; }

        [DataMember]
        public string NameE { get; set; }

        [DataMember]
        public string NameF { get; set; }
    }
}
