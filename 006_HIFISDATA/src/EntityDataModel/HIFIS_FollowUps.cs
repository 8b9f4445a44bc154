/*
 * Entity for a follow-up check. It holds the check date, an optional number of months, a required
 * organization, an optional service and comments, and optional house placement and client house
 * IDs. Its housing rows and house placement links carry the per-house details, and the constructor
 * starts both collections empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_FollowUps
    {
        public HIFIS_FollowUps()
        {
            this.HIFIS_Followup_Housing = new HashSet<HIFIS_Followup_Housing>();
            this.HIFIS_Clients_HousePlacements = new HashSet<HIFIS_Clients_HousePlacements>();
        }

        [Key]
        public int FollowUpID { get; set; }
        public System.DateTime DateOfCheck { get; set; }
        public Nullable<int> NumberOfMonths { get; set; }
        public int OrgID { get; set; }
        /// <summary>
        /// ServiceID is a nullable long, so a follow-up can exist without a service and that
        /// navigation may be null.
        /// </summary>
        public Nullable<long> ServiceID { get; set; }
        public string Comments { get; set; }
        public int LastUpdatedBy { get; set; }
        /// <summary>
        /// HousePlacementID and ClientHouseID are nullable IDs with no navigation here; links to
        /// individual houses go through the two collections.
        /// </summary>
        public Nullable<int> HousePlacementID { get; set; }
        public Nullable<int> ClientHouseID { get; set; }

        [ForeignKey("OrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        public virtual ICollection<HIFIS_Followup_Housing> HIFIS_Followup_Housing { get; set; }
        public virtual ICollection<HIFIS_Clients_HousePlacements> HIFIS_Clients_HousePlacements { get; set; }
    }
}
