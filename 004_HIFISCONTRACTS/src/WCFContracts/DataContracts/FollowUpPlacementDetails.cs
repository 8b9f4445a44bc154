/*
 * Carries one row of a housing follow-up, tying a FollowUpID to a ClientHouseID with the client's
 * name and whether that client is still housed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class FollowUpPlacementDetails : BaseDataContract
    {
        [DataMember()]
        public int FollowUpHousingID { get; set; }

        [DataMember()]
        public int FollowUpID { get; set; }

        [DataMember()]
        public int ClientHouseID { get; set; }

        [DataMember()]
        public string ClientName { get; set; }

        [DataMember()]
        public string HousedElsewhereYN { get; set; }

        /// <summary>
        /// Both type IDs are nullable, so a row can leave either one unanswered.
        /// </summary>
        [DataMember()]
        public Int16? StillInHousingTypeID { get; set; }

        [DataMember()]
        public Int16? ReasonLeftHouseTypeID { get; set; }

        
    }
}
