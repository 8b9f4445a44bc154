namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_WaitingListStatusHistory
    {
        [Key]
        public long WaitingListStatusHistoryID { get; set; }
        public long ClientWaitingListID { get; set; }
        /// <summary>
        /// StatusDate is required; ordering by it gives the entry's statuses in sequence.
        /// </summary>
        public System.DateTime StatusDate { get; set; }
        public short WaitingRequestStatusTypeID { get; set; }

        [ForeignKey("ClientWaitingListID")]
        public virtual HIFIS_ClientWaitingLists HIFIS_ClientWaitingLists { get; set; }
        [ForeignKey("WaitingRequestStatusTypeID")]
        public virtual HIFIS_WaitingRequestStatusTypes HIFIS_WaitingRequestStatusTypes { get; set; }
    }
}
