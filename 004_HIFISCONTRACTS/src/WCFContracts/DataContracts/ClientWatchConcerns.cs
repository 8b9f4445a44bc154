/*
 * Describes one watch concern on a client. It holds the concern type ID and name, an optional
 * probability type, a start date and an optional end date, comments, and the inherited audit
 * fields.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientWatchConcerns : BaseDataContract
    {
        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public int ClientWatchConcernID { get; set; }

        [DataMember]
        public short WatchConcernTypeID { get; set; }

        [DataMember]
        public string WatchConcernName { get; set; }

        [DataMember]
        public short? ProbabilityTypeID { get; set; }

        [DataMember]
        public DateTime DateStart { get; set; }

        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public string Comments { get; set; }
    }
}
