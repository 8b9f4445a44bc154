/*
 * Entity Framework entity for a single bed in a room, with required room and bed type links, an
 * optional current status and a history of stays assigned to it.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Beds
    {
        /// <summary>
        /// Starting the collection as an empty HashSet lets a new bed accept history rows before
        /// any save, without null checks.
        /// </summary>
        public HIFIS_Beds()
        {
            this.HIFIS_StaysRoomBedsHistory = new HashSet<HIFIS_StaysRoomBedsHistory>();
        }

        [Key]
        public int BedID { get; set; }
        public int RoomID { get; set; }
        public string BedName { get; set; }
        /// <summary>
        /// Nullable, so the status navigation is optional and a bed can exist with no status set.
        /// </summary>
        public Nullable<short> BedStatusTypeID { get; set; }
        public short BedTypeID { get; set; }
        public string ActiveYN { get; set; }
        public string OverflowYN { get; set; }
        public string MobileYN { get; set; }
        public string ReservedYN { get; set; }
        public Nullable<System.DateTime> EffectiveDate { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
        public int LastUpdatedBy { get; set; }

        [ForeignKey("RoomID")]
        public virtual HIFIS_Rooms HIFIS_Rooms { get; set; }
        [ForeignKey("BedStatusTypeID")]
        public virtual HIFIS_BedStatusTypes HIFIS_BedStatusTypes { get; set; }
        [ForeignKey("BedTypeID")]
        public virtual HIFIS_BedTypes HIFIS_BedTypes { get; set; }
        public virtual ICollection<HIFIS_StaysRoomBedsHistory> HIFIS_StaysRoomBedsHistory { get; set; }
    }
}
