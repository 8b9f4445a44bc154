/*
 * Entity for a bail event tied to a life event by PeopleLifeEventID, with an optional risk type,
 * an optional curfew stored as a TimeSpan and comments.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_BailEvents
    {
        [Key]
        public int BailEventID { get; set; }
        public int PeopleLifeEventID { get; set; }
        public Nullable<short> RiskTypeID { get; set; }
        public Nullable<System.TimeSpan> Curfew { get; set; }
        public string Comments { get; set; }
    }
}
