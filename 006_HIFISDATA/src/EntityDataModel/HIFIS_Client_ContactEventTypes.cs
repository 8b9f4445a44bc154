/*
 * Entity Framework entity logging one contact event with a client at an organization, with time,
 * other party, subject, optional duration and region, and direction held as a string flag.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Client_ContactEventTypes
    {
        /// <summary>
        /// Long key for this event log.
        /// </summary>
        [Key]
        public long ClientContactEventTypeID { get; set; }
        public int ClientID { get; set; }
        public short ContactEventTypeID { get; set; }
        public int OrganizationID { get; set; }
        public System.DateTime EventDateTime { get; set; }
        public string OtherPartyName { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Nullable, so events can be logged without a duration.
        /// </summary>
        public Nullable<int> DurationMinutes { get; set; }
        public string ExResidentYN { get; set; }
        public Nullable<short> GeoRegionTypeID { get; set; }
        public string Subject { get; set; }
        /// <summary>
        /// Required, unlike the optional GeoRegionTypeID, but no navigation is declared for it.
        /// </summary>
        public short NatureOfContactTypeID { get; set; }
        public string IncomingYN { get; set; }

        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("ContactEventTypeID")]
        public virtual HIFIS_ContactEventTypes HIFIS_ContactEventTypes { get; set; }
        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
    }
}
