/*
 * Entity for an exported stay of one client: organization, start and end dates, and coded reasons
 * for service and discharge. It also holds the family head and role and the
 * HistoricalAboriginalIndicator and HistoricalCitizenshipStatus values.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class EXPORT_Stays
    {
        [Key]
        public int ID { get; set; }
        public int ClientID { get; set; }
        public Nullable<int> OrganizationID { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<int> ReasonForService { get; set; }
        public Nullable<int> ReasonForDischarge { get; set; }
        public Nullable<int> FamilyHeadClientID { get; set; }
        public Nullable<int> FamilyRoleID { get; set; }
        public Nullable<int> HistoricalAboriginalIndicator { get; set; }
        public Nullable<int> HistoricalCitizenshipStatus { get; set; }

        /// <summary>
        /// ClientID is not nullable, so each stay requires its client. OrganizationID has no
        /// navigation property and is kept as a bare number.
        /// </summary>
        [ForeignKey("ClientID")]
        public virtual EXPORT_Clients EXPORT_Clients { get; set; }
    }
}
