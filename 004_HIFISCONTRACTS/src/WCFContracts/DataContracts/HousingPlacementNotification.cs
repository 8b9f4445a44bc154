/*
 * Carries a summary of one housing placement: the primary client, the dates of its stages from
 * search start to move-in, the next follow-up, and a status and notification kind. The status and
 * notification kind are enums from HIFIS.ENUMS.CommonClasses.
 */
using HIFIS.ENUMS.CommonClasses;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class HousingPlacementNotification : BaseDataContract
    {
        [DataMember()]
        public int HousePlacementID { get; set; }

        [DataMember()]
        public int PrimaryClientID { get; set; }

        [DataMember()]
        public string PrimaryClientName { get; set; }

        [DataMember()]
        public DateTime? DateSearchStarted { get; set; }

        [DataMember()]
        public DateTime? TargetDate { get; set; }

        [DataMember()]
        public DateTime? DateHousingSecured { get; set; }

        [DataMember()]
        public DateTime? DateExpectedMoveIn { get; set; }

        [DataMember()]
        public DateTime? DateMovedIn { get; set; }

        [DataMember()]
        public DateTime? NextScheduledFollowUp { get; set; }

        /// <summary>
        /// Both enum members are nullable, so a placement can be sent with no status or
        /// notification kind set.
        /// </summary>
        [DataMember()]
        public PlacementStatusTypes? PlacementStatus { get; set; }

        [DataMember()]
        public int PlacementCount { get; set; }

        [DataMember()]
        public PlacementNotificationTypes? PlacementNotification { get; set; }
    }
}
