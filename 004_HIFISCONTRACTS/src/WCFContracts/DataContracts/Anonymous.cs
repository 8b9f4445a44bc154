/*
 * Describes an unnamed person by observed traits and household counts, serialized as a WCF data
 * contract; the counts and type IDs are shorts, capped at 32767, and PresumedAboriginalYN is a
 * string rather than a bool.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Anonymous:BaseDataContract
    {
        [DataMember]
        public int AnonymousID { get; set; }
        [DataMember]
        public string PresumedAboriginalYN { get; set; }
        [DataMember]
        public string ObservedDisability { get; set; }
        [DataMember]
        public short GenderTypeID { get; set; }
        [DataMember]
        public short AgeCategoryTypeID { get; set; }
        [DataMember]
        public short NoOfChildren { get; set; }
        [DataMember]
        public short NoOfAdults { get; set; }
    }
}
