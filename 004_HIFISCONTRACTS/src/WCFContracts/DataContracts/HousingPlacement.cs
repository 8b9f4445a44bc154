/*
 * Describes one housing placement for WCF transfer: the provider, organization and service, the
 * search and move-in timeline, the primary client and household, the case worker, the unit, the
 * attempts made and follow-up details. Related data arrives as nested contracts
 * (ClientReadOnlyVitals, HousingUnit, HousingPlacementAttempt, FollowUpPlacementDetails) rather
 * than by ID alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HousingPlacement : BaseDataContract
    {
        /// <summary>
        /// The constructor gives only the two associated-program lists an empty starting value.
        /// HousingTypesSought, Clients, PlacementAttempts and LastFollowUpHousing stay null until
        /// set. DataContractSerializer does not run constructors when deserializing, so a received
        /// instance whose message lacks these lists holds null, even for the two initialized here.
        /// </summary>
        public HousingPlacement()
        {
            AssociatedProgramIDs = new List<int>();
            AssociatedProgramNames = new List<string>();

        }

        [DataMember]
        public int HousePlacementID { get; set; }

        [DataMember]
        public int? ClientHouseID { get; set; }

        [DataMember]
        public int ServiceProviderID { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string ServiceProviderName { get; set; }

        [DataMember]
        public long ServiceID { get; set; }

        [DataMember]
        public DateTime DateStart { get; set; }

        [DataMember]
        public DateTime? DateEnd { get; set; }

        /// <summary>
        /// AssociatedProgramIDs and AssociatedProgramNames are separate lists, and this class does
        /// not keep their counts or order matched.
        /// </summary>
        [DataMember]
        public List<int> AssociatedProgramIDs { get; set; }

        [DataMember]
        public List<string> AssociatedProgramNames { get; set; }

        [DataMember]
        public List<Int16> HousingTypesSought { get; set; }

        [DataMember]
        public DateTime? DateSearchStarted { get; set; }

        [DataMember]
        public DateTime? DateHousingSecured { get; set; }

        [DataMember]
        public DateTime? DateExpectedMoveIn { get; set; }

        [DataMember]
        public DateTime? DateMovedIn { get; set; }

        [DataMember]
        public DateTime? DateSearchEnded { get; set; }

        [DataMember]
        public DateTime? TargetDate { get; set; }

        [DataMember]
        public DateTime? NextScheduledFollowUp { get; set; }

        [DataMember]
        public int PrimaryClientID { get; set; }

        [DataMember]
        public string PrimaryClientName { get; set; }

        [DataMember]
        public int PrimaryClientPersonID { get; set; }

        [DataMember]
        public List<ClientReadOnlyVitals> Clients { get; set; }

        [DataMember]
        public short? NumberOfAdults { get; set; }

        [DataMember]
        public short? NumberOfChildren { get; set; }

        [DataMember]
        public int? CaseWorkerID { get; set; }

        [DataMember]
        public string CaseWorkerName { get; set; }

        [DataMember]
        public HousingUnit HousingUnit { get; set; }

        /// <summary>
        /// PlacementHasEnded and FollowUpsCompleted are stored flags, not derived from DateEnd or
        /// the follow-up list.
        /// </summary>
        [DataMember]
        public bool PlacementHasEnded { get; set; }

        [DataMember]
        public bool FollowUpsCompleted { get; set; }

        [DataMember]
        public List<HousingPlacementAttempt> PlacementAttempts { get; set; }

        [DataMember]
        public List<FollowUpPlacementDetails> LastFollowUpHousing { get; set; }

        [DataMember]
        public Int16 PlacementStatus { get; set; }
    }
}
