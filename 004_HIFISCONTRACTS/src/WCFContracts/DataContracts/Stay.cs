/*
 * Extends Service with the details of a shelter stay: room and optional bed, expected book-out
 * date, discharge reason, late-pass and wake-up times, intoxication and assistance flags,
 * reservation state, referrer regions and a historical marker. The constructor runs Service's
 * constructor first and then sets ServiceTypeID to 1, so each Stay built in code carries that type
 * code.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.Runtime.Serialization;
    using System;

    [DataContract]
    public class Stay : Service
    {
        /// <summary>
        /// The assignment follows base(), so 1 overrides any value that Service's constructor sets.
        /// Deserialized instances skip this constructor and keep the serialized ServiceTypeID.
        /// </summary>
        public Stay() : base()
        {
            ServiceTypeID = 1;
        }

        [DataMember]
        public long StayID { get; set; }

        [DataMember]
        public int RoomID { get; set; }

        [DataMember]
        public string RoomName { get; set; }

        /// <summary>
        /// RoomID is required but BedID is nullable, so a stay may name a room without naming a
        /// specific bed.
        /// </summary>
        [DataMember]
        public int? BedID { get; set; }

        [DataMember]
        public string BedName { get; set; }

        [DataMember]
        public DateTime? ExpectedBookOutDate { get; set; }

        [DataMember]
        public short? ReasonForDischargeTypeID { get; set; }

        [DataMember]
        public short? ServiceProviderTypeID { get; set; }

        [DataMember]
        public string ReasonForDischargeName { get; set; }

        [DataMember]
        public TimeSpan? LatePassTime { get; set; }

        [DataMember]
        public TimeSpan? WakeUpTime { get; set; }

        [DataMember]
        public bool IsIntoxicated { get; set; }

        [DataMember]
        public bool IsAssistanceRequired { get; set; }

        /// <summary>
        /// IsReservation and ReservationStatusTypeID are set independently, and nothing here links
        /// the status to the flag.
        /// </summary>
        [DataMember]
        public bool IsReservation { get; set; }

        [DataMember]
        public short? ReservationStatusTypeID { get; set; }

        [DataMember]
        public ClientReadOnlyVitals PrimaryClientInfo { get; set; }
        
        [DataMember]
        public short? FromReferrerGeoID { get; set; }
        
        [DataMember]
        public short? ToReferrerGeoID { get; set; }
        
        [DataMember]
        public bool IsHistoricalStay { get; set; }

    }
}
