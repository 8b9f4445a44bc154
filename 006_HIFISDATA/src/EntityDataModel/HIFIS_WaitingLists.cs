namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_WaitingLists
    {
        public HIFIS_WaitingLists()
        {
            // Both collections start empty, so clients and providers can be added to a new list
            // before it is saved.
            this.HIFIS_ClientWaitingLists = new HashSet<HIFIS_ClientWaitingLists>();
            this.HIFIS_Providers_WaitingLists = new HashSet<HIFIS_Providers_WaitingLists>();
        }

        [Key]
        public int WaitingListID { get; set; }
        public string WaitingListName { get; set; }
        /// <summary>
        /// A non-nullable short, so every list has a type.
        /// </summary>
        public short WaitingListTypeID { get; set; }
        public System.DateTime ListDateStart { get; set; }
        public string Comments { get; set; }

        [ForeignKey("WaitingListTypeID")]
        public virtual HIFIS_WaitingListTypes HIFIS_WaitingListTypes { get; set; }
        public virtual ICollection<HIFIS_ClientWaitingLists> HIFIS_ClientWaitingLists { get; set; }
        public virtual ICollection<HIFIS_Providers_WaitingLists> HIFIS_Providers_WaitingLists { get; set; }
    }
}
