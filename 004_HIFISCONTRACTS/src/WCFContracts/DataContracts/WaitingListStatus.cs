/*
 * Serializable data contract for one status change in a client waiting list entry's history,
 * pairing a status type and its display name with the date it took effect.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class WaitingListStatus : BaseDataContract
    {
        [DataMember]
        public Int64 WaitingListStatusHistoryID { get; set; }
        /// <summary>
        /// Refers back to the owning ClientWaitingList entry, whose StatusHistory holds these
        /// records.
        /// </summary>
        [DataMember]
        public Int64 ClientWaitingListID { get; set; }
        [DataMember]
        public short WaitingRequestStatusTypeID { get; set; }
        [DataMember]
        public string StatusTypeName { get; set; }
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime StatusDate { get; set; }
    }
}
