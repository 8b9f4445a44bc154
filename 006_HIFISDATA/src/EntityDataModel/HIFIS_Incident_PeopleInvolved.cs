/*
 * Links a person to an incident as involved, and the person link is required. The parent
 * HIFIS_Incidents holds these rows as a collection.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Incident_PeopleInvolved
    {
        [Key]
        public int PeopleInvolvedID { get; set; }
        public int IncidentID { get; set; }
        public int PersonID { get; set; }

        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
    }
}
