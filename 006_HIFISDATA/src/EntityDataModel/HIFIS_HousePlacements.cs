/*
 * Tracks one housing placement for a primary client under a service. It records dates from search
 * start through securing, expected and actual move-in and search end, with an optional case worker
 * and house. It owns the placement's client links, attempts and requested housing types, plus two
 * distinct collections of client-house rows. The service and primary client links are required.
 * The case worker and house links are optional because their keys are nullable.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_HousePlacements
    {
        public HIFIS_HousePlacements()
        {
            this.HIFIS_Clients_HousePlacements = new HashSet<HIFIS_Clients_HousePlacements>();
            this.HIFIS_Clients_Houses = new HashSet<HIFIS_Clients_Houses>();
            // A second set is needed because HIFIS_Clients_Houses refers to placements through two
            // different navigations.
            this.HIFIS_Clients_Houses1 = new HashSet<HIFIS_Clients_Houses>();
            this.HIFIS_HousePlacementAttempt = new HashSet<HIFIS_HousePlacementAttempt>();
            this.HIFIS_HousingTypes_HousingPlacements = new HashSet<HIFIS_HousingTypes_HousingPlacements>();
        }

        [Key]
        public int HousePlacementID { get; set; }
        public long ServiceID { get; set; }
        public int PrimaryClientID { get; set; }
        public Nullable<int> CaseWorkerID { get; set; }
        public Nullable<int> HouseID { get; set; }
        public Nullable<System.DateTime> DateSearchStarted { get; set; }
        public Nullable<System.DateTime> DateHousingSecured { get; set; }
        public Nullable<System.DateTime> DateExpectedMoveIn { get; set; }
        public Nullable<System.DateTime> MovedInDate { get; set; }
        public Nullable<System.DateTime> DateSearchEnded { get; set; }
        public Nullable<System.DateTime> TargetDate { get; set; }
        public string PlacementEndedYN { get; set; }
        public string FollowUpCompleteYN { get; set; }

        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        [ForeignKey("PrimaryClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("CaseWorkerID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("HouseID")]
        public virtual HIFIS_Houses HIFIS_Houses { get; set; }
        public virtual ICollection<HIFIS_Clients_HousePlacements> HIFIS_Clients_HousePlacements { get; set; }
        /// <summary>
        /// InverseProperty pairs this collection with HIFIS_Clients_Houses.HIFIS_HousePlacements.
        /// Without it, the two relationships between the same pair of types would be ambiguous to
        /// the mapper.
        /// </summary>
        [InverseProperty("HIFIS_HousePlacements")]
        public virtual ICollection<HIFIS_Clients_Houses> HIFIS_Clients_Houses { get; set; }
        /// <summary>
        /// Pairs with the second navigation, HIFIS_Clients_Houses.HIFIS_HousePlacements1, so each
        /// collection fills from its own foreign key.
        /// </summary>
        [InverseProperty("HIFIS_HousePlacements1")]
        public virtual ICollection<HIFIS_Clients_Houses> HIFIS_Clients_Houses1 { get; set; }
        public virtual ICollection<HIFIS_HousePlacementAttempt> HIFIS_HousePlacementAttempt { get; set; }
        public virtual ICollection<HIFIS_HousingTypes_HousingPlacements> HIFIS_HousingTypes_HousingPlacements { get; set; }
    }
}
