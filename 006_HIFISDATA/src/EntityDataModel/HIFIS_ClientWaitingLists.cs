/*
 * Entity Framework entity placing a client on a waiting list, with required priority and reason
 * types, an open-ended span while DateEnd is null, and a history of status changes.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ClientWaitingLists
    {
        /// <summary>
        /// The history starts empty so status rows can be added to a new entry before saving.
        /// </summary>
        public HIFIS_ClientWaitingLists()
        {
            this.HIFIS_WaitingListStatusHistory = new HashSet<HIFIS_WaitingListStatusHistory>();
        }

        [Key]
        public long ClientWaitingListID { get; set; }
        public int ClientID { get; set; }
        public int WaitingListID { get; set; }
        public short WaitingRequestPriorityTypeID { get; set; }
        public short WaitingRequestReasonTypeID { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// All four navigations use non-nullable foreign keys, so each relationship is required.
        /// </summary>
        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("WaitingListID")]
        public virtual HIFIS_WaitingLists HIFIS_WaitingLists { get; set; }
        [ForeignKey("WaitingRequestPriorityTypeID")]
        public virtual HIFIS_WaitingRequestPriorityTypes HIFIS_WaitingRequestPriorityTypes { get; set; }
        [ForeignKey("WaitingRequestReasonTypeID")]
        public virtual HIFIS_WaitingRequestReasonTypes HIFIS_WaitingRequestReasonTypes { get; set; }
        /// <summary>
        /// No ForeignKey attribute here; EF pairs the history rows with this entry by convention.
        /// </summary>
        public virtual ICollection<HIFIS_WaitingListStatusHistory> HIFIS_WaitingListStatusHistory { get; set; }
    }
}
