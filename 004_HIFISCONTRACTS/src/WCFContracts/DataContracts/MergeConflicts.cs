/*
 * Holds both sides of a client merge, the "to" client and the "from" client, each as a name plus a
 * list of dates and a list of SPs. All values are plain strings.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    [DataContract]
    public class MergeConflicts
    {

        [DataMember]
        public List<string> toClientDates { get; set; }

        [DataMember]
        public List<string> toClientSPs { get; set; }

        [DataMember]
        public string toClientName { get; set; }

        [DataMember]
        public List<string> fromClientDates { get; set; }

        [DataMember]
        public List<string> fromClientSPs { get; set; }

        [DataMember]
        public string fromClientName { get; set; }

    }
}
