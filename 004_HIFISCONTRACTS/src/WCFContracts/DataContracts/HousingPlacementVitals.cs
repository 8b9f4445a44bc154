/*
 * Summary of one housing placement for an organization. It holds the family members as read-only
 * vitals, the housing types sought, associated programs, flags for whether the placement has ended
 * and whether follow-ups are done, and a set of nullable milestone dates.
 */
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HousingPlacementVitals: BaseDataContract
    {
        /// <summary>
        /// Only the program lists are created here. ClientsFamily and both housing type lists stay
        /// null until set, and deserialization skips this constructor.
        /// </summary>
        public HousingPlacementVitals()
        {
            AssociatedProgramIDs = new List<int>();
            AssociatedProgramNames = new List<string>();
        }

        [DataMember]
        public int PlacementID { get; set; }
        [DataMember]
        public int OrganizationID { get; set; }
        [DataMember]
        public List<ClientReadOnlyVitals> ClientsFamily { get; set; }
        /// <summary>
        /// Names and IDs of sought housing types are kept in two separate lists, as are program IDs
        /// and names; nothing here keeps each pair the same length.
        /// </summary>
        [DataMember]
        public List<string> HousingTypesSought { get; set; }
        [DataMember]
        public List<short> HousingTypesSoughtIDs { get; set; }
        [DataMember]
        public List<int> AssociatedProgramIDs { get; set; }
        [DataMember]
        public List<string> AssociatedProgramNames { get; set; }
        [DataMember]
        public bool PlacementHasEnded { get; set; }
        [DataMember]
        public bool FollowUpsCompleted { get; set; }
        [DataMember]
        public DateTime? DateSearchStarted { get; set; }
        [DataMember]
        public DateTime? DateHousingSecured { get; set; }
        [DataMember]
        public DateTime? DateMovedIn { get; set; }
        [DataMember]
        public DateTime? DateExpectedMoveIn { get; set; }
        [DataMember]
        public DateTime? DateSearchEnded { get; set; }
        [DataMember]
        public DateTime? TargetDate { get; set; }
        [DataMember]
        public DateTime? NextScheduledFollowUp { get; set; }
    }
}
