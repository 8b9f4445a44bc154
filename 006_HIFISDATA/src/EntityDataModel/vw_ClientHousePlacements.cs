namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class vw_ClientHousePlacements
    {
        /// <summary>
        /// HousePlacementID must be unique in the results; duplicate keys would come back as a
        /// single object.
        /// </summary>
        [Key]
        public int HousePlacementID { get; set; }
        public int PrimaryClientID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public int OrganizationID { get; set; }
        public string OrganizationName { get; set; }
        public System.DateTime DateStart { get; set; }
        /// <summary>
        /// Every milestone date after DateStart is nullable, so a placement can be at any stage.
        /// </summary>
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<System.DateTime> DateSearchStarted { get; set; }
        public Nullable<System.DateTime> DateSearchEnded { get; set; }
        public Nullable<System.DateTime> DateHousingSecured { get; set; }
        public Nullable<System.DateTime> DateExpectedMoveIn { get; set; }
        public Nullable<System.DateTime> MovedInDate { get; set; }
        public Nullable<System.DateTime> TargetDate { get; set; }
        public Nullable<System.DateTime> ScheduledFollowupDate { get; set; }
        /// <summary>
        /// PlacementStatus is a bare int with no link to a type table.
        /// </summary>
        public int PlacementStatus { get; set; }
        public Nullable<int> CaseWorkerID { get; set; }
        public string CaseWorkerFirstName { get; set; }
        public string CaseWorkerLastName { get; set; }
    }
}
