/*
 * Carries one follow-up on a housing placement: a FollowUp header, answers about who is still
 * housed and who has left, values tied to the placement, and a list of FollowUpPlacementDetails
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class FollowUpPlacement : BaseDataContract
    {
        /// <summary>
        /// Only the header is created here, so ClientsThatHaveLeftIDs and FollowUpDetailsList stay
        /// null until set. A deserialized instance skips this constructor, so FollowUpHeader can
        /// also arrive null.
        /// </summary>
        public FollowUpPlacement()
        {
            this.FollowUpHeader = new FollowUp();
        }

        [DataMember()]
        public FollowUp FollowUpHeader { get; set; }


        [DataMember()]
        public bool IsFinalFollowUp { get; set; }

        [DataMember()]
        public short ClientStillInHousingTypeID { get; set; }

        [DataMember()]
        public List<int> ClientsThatHaveLeftIDs { get; set; }

        [DataMember()]
        public bool IsHousedElsewhere { get; set; }

        [DataMember()]
        public Int16 ReasonLeftHousing { get; set; }

        #region "CalculatedFollowUpFields"

        [DataMember()]
        public bool HouseNowAvailable { get; set; }

        [DataMember()]
        public int PrimaryClientID { get; set; }

        [DataMember()]
        public int HousePlacementID { get; set; }

        [DataMember()]
        public DateTime DateMovedIn { get; set; }

        [DataMember()]
        public DateTime? DateLeftHousing { get; set; }

        #endregion

        [DataMember()]
        public List<FollowUpPlacementDetails> FollowUpDetailsList { get; set; }

    }


   
}
