/*
 * Records one incident: its type, an optional organization, the date and time, location, police
 * report details, a charges flag, an optional disposition and comments. It owns the people
 * involved, witnesses, attached documents and emergency service types as collections, so these
 * hang off the incident rather than being columns on it.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Incidents
    {
        public HIFIS_Incidents()
        {
            // All four collections start empty, so child rows can be attached to a new incident
            // before it is saved.
            this.HIFIS_Incident_PeopleInvolved = new HashSet<HIFIS_Incident_PeopleInvolved>();
            this.HIFIS_Incident_PeopleWitnesses = new HashSet<HIFIS_Incident_PeopleWitnesses>();
            this.HIFIS_Incidents_Documents = new HashSet<HIFIS_Incidents_Documents>();
            this.HIFIS_Incidents_EmergencyTypes = new HashSet<HIFIS_Incidents_EmergencyTypes>();
        }

        [Key]
        public int IncidentID { get; set; }
        /// <summary>
        /// IncidentTypeID has no navigation here, so HIFIS_IncidentTypes is reachable only by key.
        /// </summary>
        public short IncidentTypeID { get; set; }
        public Nullable<int> OrganizationID { get; set; }
        public System.DateTime IncidentDateAndTime { get; set; }
        public string Location { get; set; }
        public string PoliceReportNo { get; set; }
        public string PoliceBadge { get; set; }
        public string ChargesLaidYN { get; set; }
        public Nullable<short> DispositionTypeID { get; set; }
        public string Comments { get; set; }

        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        public virtual ICollection<HIFIS_Incident_PeopleInvolved> HIFIS_Incident_PeopleInvolved { get; set; }
        public virtual ICollection<HIFIS_Incident_PeopleWitnesses> HIFIS_Incident_PeopleWitnesses { get; set; }
        public virtual ICollection<HIFIS_Incidents_Documents> HIFIS_Incidents_Documents { get; set; }
        public virtual ICollection<HIFIS_Incidents_EmergencyTypes> HIFIS_Incidents_EmergencyTypes { get; set; }
    }
}
