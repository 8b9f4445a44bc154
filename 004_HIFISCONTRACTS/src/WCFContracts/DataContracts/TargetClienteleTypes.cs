/*
 * Describes one target clientele type with an id, two name strings and an ActiveYN flag, stored as
 * a string rather than a bool.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class TargetClienteleTypes 
    {
        [DataMember]
        public int TatgetClienteleTypeID { get; set; }

        [DataMember]
        public string NameE { get; set; }

        [DataMember]
        public string NameF { get; set; }

        [DataMember]
        public string ActiveYN { get; set; }
    }
}
