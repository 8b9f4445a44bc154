/*
 * Holds a bulletin priority type's English and French names, a person name and an active flag
 * string.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class BulletinPriorityTypes
    {
        [DataMember]
        public string NameE { get; set; }

        [DataMember]
        public string NameF { get; set; }

        [DataMember]
        public string PersonName { get; set; }

        [DataMember]
        public string ActiveYN { get; set; }
    }
}
