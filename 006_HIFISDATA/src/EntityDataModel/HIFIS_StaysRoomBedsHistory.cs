/*
 * Records a room, and optionally a bed, held over a date range and tied to a stay or a
 * reservation. StayID and ReservationID are both nullable, so the class itself requires neither.
 * RoomID and DateStart are required, and a null DateEnd leaves the range with no recorded end.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_StaysRoomBedsHistory
    {
        [Key]
        public long StaysRoomBedsHistoryID { get; set; }
        public Nullable<long> StayID { get; set; }
        public Nullable<long> ReservationID { get; set; }
        public int RoomID { get; set; }
        public Nullable<int> BedID { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public System.DateTime CreatedDate { get; set; }

        [ForeignKey("BedID")]
        public virtual HIFIS_Beds HIFIS_Beds { get; set; }
        [ForeignKey("RoomID")]
        public virtual HIFIS_Rooms HIFIS_Rooms { get; set; }
        [ForeignKey("StayID")]
        public virtual HIFIS_Stays HIFIS_Stays { get; set; }
        [ForeignKey("ReservationID")]
        public virtual HIFIS_Reservations HIFIS_Reservations { get; set; }
    }
}
