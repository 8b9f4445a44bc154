/*
 * Serializable data contract for one client's entry on a waiting list, carrying its priority,
 * status, reason and comments, plus display names for each lookup. StatusHistory holds the
 * WaitingListStatus records for this entry, and StatusDate records when the current status was
 * set. Data annotations describe validation rules for callers that run them.
 */
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;
using HIFIS.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;
using System.Web.UI;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientWaitingList : BaseDataContract
    {
        /// <summary>
        /// [Required] on a non-nullable value type never fails validation, because the property
        /// always holds a value, 0 if unset.
        /// </summary>
        [DataMember]
        [Required]
        public Int64 ClientWaitingListID { get; set; }

        [DataMember]
        [Required]
        public int WaitingListID { get; set; }

        [DataMember]
        public string WaitingListName { get; set; }

        [DataMember]
        [Required]
        public int ClientID { get; set; }

        [DataMember]
        public string ClientName { get; set; }

        [DataMember]
        [Required]
        public short WaitingRequestPriorityTypeID { get; set; }

        [DataMember]
        public string WaitingRequestPriorityName { get; set; }

        [DataMember]
        [Required]
        public short WaitingRequestStatusTypeID { get; set; }

        /// <summary>
        /// Nullable, unlike the required WaitingRequestStatusTypeID, so an entry can carry no
        /// current status.
        /// </summary>
        [DataMember]
        public short? CurrentStatusTypeID { get; set; }

        [DataMember]
        public string WaitingRequestStatusName { get; set; }

        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }

        /// <summary>
        /// The 2000-character limit applies only when data annotations are validated; serialization
        /// does not enforce it.
        /// </summary>
        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        public short WaitingRequestReasonTypeID { get; set; }

        [DataMember]
        public string WaitingRequestReasonName { get; set; }

        [DataMember]
        public List<WaitingListStatus> StatusHistory { get; set; }

        [DataMember]
        [Required]
        public DateTime StatusDate { get; set; }

        /// <summary>
        /// The constructor gives new instances an empty history list so entries can be added
        /// without a null check.
        /// </summary>
        public ClientWaitingList()
        {
            // DataContractSerializer does not run constructors, so a deserialized instance whose
            // payload lacks StatusHistory keeps it null.
            this.StatusHistory = new List<WaitingListStatus>();
        }
    }
}
