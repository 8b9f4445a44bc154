/*
 * Maps a reservation tied to a service, with a status, dates, late-pass and wake-up times, an
 * intoxication flag and an optional discharge reason. It holds room and bed history rows. Its keys
 * are long rather than int.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Reservations
    {
        /// <summary>
        /// The history collection starts empty, so rows can be added to a new reservation.
        /// </summary>
        public HIFIS_Reservations()
        {
            this.HIFIS_StaysRoomBedsHistory = new HashSet<HIFIS_StaysRoomBedsHistory>();
        }

        [Key]
        public long ReservationID { get; set; }
        public long ServiceID { get; set; }
        /// <summary>
        /// ReservationStatusID has no navigation here.
        /// </summary>
        public Nullable<short> ReservationStatusID { get; set; }
        /// <summary>
        /// DateStart is required, while DateEnd and ExpectedDepartureDate may be left empty.
        /// </summary>
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<System.DateTime> ExpectedDepartureDate { get; set; }
        /// <summary>
        /// Both times are nullable TimeSpan values and are independent of the dates.
        /// </summary>
        public Nullable<System.TimeSpan> LatePassTime { get; set; }
        public Nullable<System.TimeSpan> WakeUpTime { get; set; }
        public string IntoxicationYN { get; set; }
        public Nullable<short> ReasonForDischargeID { get; set; }

        /// <summary>
        /// This link is required because ServiceID is non-nullable.
        /// </summary>
        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        /// <summary>
        /// This link is optional because ReasonForDischargeID is nullable.
        /// </summary>
        [ForeignKey("ReasonForDischargeID")]
        public virtual HIFIS_ReasonForDischargeTypes HIFIS_ReasonForDischargeTypes { get; set; }
        public virtual ICollection<HIFIS_StaysRoomBedsHistory> HIFIS_StaysRoomBedsHistory { get; set; }
    }
}
