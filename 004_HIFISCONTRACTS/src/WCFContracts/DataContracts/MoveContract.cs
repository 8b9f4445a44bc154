/*
 * Carries the client, stay, history and bed IDs involved in moving a stay from its current bed to
 * a new bed, all as long values, plus two boolean flags that stay false until set.
 */
using System.Runtime.Serialization;


namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class MoveContract : BaseDataContract
    {
        [DataMember]
        public long ClientID { get; set; }

        [DataMember]
        public long StayID { get; set; }

        [DataMember]
        public long NewBedID { get; set; }

        [DataMember]
        public long CurrentHistoryID { get; set; }

        [DataMember]
        public long CurrentBedID { get; set; }

        [DataMember]
        public bool FailedToSave { get; set; }

        [DataMember]
        public bool StartedDependencyIssues { get; set; }
    }
}
