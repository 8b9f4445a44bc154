/*
 * Entity for an appointment of a client at an organization: type, start and optional end time,
 * description, comments and a FollowThroughYN text. It also holds an optional person and place and
 * its session links.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Appointments
    {
        /// <summary>
        /// Starts the session-link collection empty for a new appointment.
        /// </summary>
        public HIFIS_Appointments()
        {
            this.HIFIS_Session_Appointments = new HashSet<HIFIS_Session_Appointments>();
        }

        [Key]
        public int AppointmentID { get; set; }
        public short AppointmentTypeID { get; set; }
        /// <summary>
        /// ClientID has no navigation property here, while OrgID, PersonID and PlaceID do. OrgID is
        /// required, and the other two are nullable.
        /// </summary>
        public int ClientID { get; set; }
        public Nullable<int> PersonID { get; set; }
        public Nullable<int> PlaceID { get; set; }
        public int OrgID { get; set; }
        public System.DateTime StartDateTime { get; set; }
        public Nullable<System.DateTime> EndDateTime { get; set; }
        public string Description { get; set; }
        public string Comments { get; set; }
        public string FollowThroughYN { get; set; }

        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("PlaceID")]
        public virtual HIFIS_Places HIFIS_Places { get; set; }
        [ForeignKey("OrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        public virtual ICollection<HIFIS_Session_Appointments> HIFIS_Session_Appointments { get; set; }
    }
}
