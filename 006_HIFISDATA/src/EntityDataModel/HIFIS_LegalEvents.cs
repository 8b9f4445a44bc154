/*
 * Records a legal charge tied to a life event, with charge text, number and type, optional offence
 * and charge dates, pardon and conviction string flags, and comments. The life event link is
 * required.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_LegalEvents
    {
        [Key]
        public int LegalEventID { get; set; }
        /// <summary>
        /// This is the same PeopleLifeEventID key that HIFIS_GangAffiliation holds, but here it has
        /// a navigation.
        /// </summary>
        public int PeopleLifeEventID { get; set; }
        public string Charge { get; set; }
        public string ChargeNumber { get; set; }
        public string ChargeType { get; set; }
        public Nullable<System.DateTime> DateOffence { get; set; }
        public Nullable<System.DateTime> DateCharge { get; set; }
        public string PardonedYN { get; set; }
        public string ConvictedYN { get; set; }
        public string Comments { get; set; }

        [ForeignKey("PeopleLifeEventID")]
        public virtual HIFIS_People_LifeEvents HIFIS_People_LifeEvents { get; set; }
    }
}
