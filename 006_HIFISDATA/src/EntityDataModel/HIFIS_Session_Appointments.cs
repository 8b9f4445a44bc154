/*
 * Links a session to an appointment through two required foreign keys, with LastUpdatedBy as the
 * only audit column. The surrogate key means this class does not block duplicate session and
 * appointment pairs.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Session_Appointments
    {
        [Key]
        public int SessionAppointmentID { get; set; }
        public int SessionID { get; set; }
        public int AppointmentID { get; set; }
        public int LastUpdatedBy { get; set; }

        [ForeignKey("AppointmentID")]
        public virtual HIFIS_Appointments HIFIS_Appointments { get; set; }
        [ForeignKey("SessionID")]
        public virtual HIFIS_Sessions HIFIS_Sessions { get; set; }
    }
}
