/*
 * Links one client to a group activity with an attendance flag and creation audit fields. Only the
 * client link has a navigation; GroupActivityID is a bare key.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_GroupActivities_Clients
    {
        [Key]
        public int GroupActivitiesClientID { get; set; }
        public int GroupActivityID { get; set; }
        public int ClientID { get; set; }
        /// <summary>
        /// Attendance is stored as a string flag, not a bool.
        /// </summary>
        public string AttendanceYN { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }

        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
    }
}
