/*
 * Maps a scheduled follow-up with audit columns. ServiceID and ScheduledFollowupDate are both
 * nullable, so a row may exist without a service or a date, and no navigation is declared here.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ScheduledFollowUps
    {
        [Key]
        public int ScheduledFollowUpID { get; set; }
        public Nullable<long> ServiceID { get; set; }
        public Nullable<System.DateTime> ScheduledFollowupDate { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
    }
}
