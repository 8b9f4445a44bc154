/*
 * Join row that tags an incident with an emergency service type. Both ids are bare keys with no
 * navigation here.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Incidents_EmergencyTypes
    {
        [Key]
        public int Incidents_EmergencyTypeID { get; set; }
        public int IncidentID { get; set; }
        public short EmergencyServiceTypeID { get; set; }
    }
}
