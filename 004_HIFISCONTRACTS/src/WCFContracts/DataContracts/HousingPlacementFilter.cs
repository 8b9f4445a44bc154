using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Placement Filter class used in filtering results returned to the user
    /// </summary>
    [DataContract]
    public class HousingPlacementFilter : BaseFilters
    {
        /// <summary>
        /// List of client ids for filtering
        /// </summary>
        [DataMember]
        public List<int> ClientIDs { get; set; }

        /// <summary>
        /// Case worker (person) ID for filtering
        /// </summary>
        [DataMember]
        public int? CaseworkerID { get; set; }

        /// <summary>
        /// If true, return the placements of the front desk's organization
        /// </summary>
        [DataMember]
        public bool FrontDesk { get; set; }

        /// <summary>
        /// If true, return active placements, if false, inactive
        /// </summary>
        [DataMember]
        public bool? IsActive { get; set; }

        /// <summary>
        /// List of PlacementstatusType IDs for filtering reuslts
        /// </summary>
        [DataMember]
        public List<short> PlacementStatus { get; set; }

        /// <summary>
        /// If true, return results for past target date (relative to DateTime.Now(), not necissaraly the same DataTime on the server)
        /// </summary>
        [DataMember]
        public bool PastTargetDate { get; set; }

        /// <summary>
        /// If true, return results for upcoming target date (relative to DateTime.Now(), not necissaraly the same DataTime on the server)
        /// </summary>
        [DataMember]
        public bool UpcomingTargetDate { get; set; }

        /// <summary>
        /// If true, return results for past move in date (relative to DateTime.Now(), not necissaraly the same DataTime on the server)
        /// </summary>
        [DataMember]
        public bool PastMoveInDate { get; set; }

        /// <summary>
        /// If true, return results for upcoming followup  (relative to DateTime.Now(), not necissaraly the same DataTime on the server)
        /// </summary>
        [DataMember]
        public bool UpcomingFollowup { get; set; }

    }
}
