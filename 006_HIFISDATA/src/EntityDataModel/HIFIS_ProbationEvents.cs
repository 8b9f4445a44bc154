/*
 * Maps a probation event that attaches a probation officer, held as a person record, to a life
 * event, along with comments.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ProbationEvents
    {
        [Key]
        public int ProbationEventID { get; set; }
        public int PeopleLifeEventID { get; set; }
        public int ProbationOfficerID { get; set; }
        public string Comments { get; set; }

        /// <summary>
        /// Both keys are non-nullable ints, so every event needs both a life event and an officer.
        /// </summary>
        [ForeignKey("PeopleLifeEventID")]
        public virtual HIFIS_People_LifeEvents HIFIS_People_LifeEvents { get; set; }
        /// <summary>
        /// The officer is loaded from HIFIS_People through ProbationOfficerID.
        /// </summary>
        [ForeignKey("ProbationOfficerID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
    }
}
