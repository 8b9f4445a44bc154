/*
 * Entity for one house checked during a follow-up, linking a required FollowUpID and
 * ClientHouseID. It adds an optional still-in-housing type, a housed-elsewhere flag and a
 * reason-left type. The row has its own key, and its navigations load the follow-up and the client
 * house.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Followup_Housing
    {
        [Key]
        public int FollowupHousingID { get; set; }
        public int FollowUpID { get; set; }
        public int ClientHouseID { get; set; }
        /// <summary>
        /// StillInHousingTypeID and ReasonLeftHouseTypeID are nullable shorts with no navigation
        /// here.
        /// </summary>
        public Nullable<short> StillInHousingTypeID { get; set; }
        public string HousedElsewhereYN { get; set; }
        public Nullable<short> ReasonLeftHouseTypeID { get; set; }

        [ForeignKey("FollowUpID")]
        public virtual HIFIS_FollowUps HIFIS_FollowUps { get; set; }
        [ForeignKey("ClientHouseID")]
        public virtual HIFIS_Clients_Houses HIFIS_Clients_Houses { get; set; }
    }
}
