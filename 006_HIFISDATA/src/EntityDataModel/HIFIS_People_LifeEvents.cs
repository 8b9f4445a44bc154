/*
 * Records one typed life event of a person, with a required start date and an optional end date.
 * Four detail collections hold bail, gang affiliation, legal and probation events, and the
 * constructor starts each one empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_People_LifeEvents
    {
        public HIFIS_People_LifeEvents()
        {
            this.HIFIS_BailEvents = new HashSet<HIFIS_BailEvents>();
            this.HIFIS_GangAffiliation = new HashSet<HIFIS_GangAffiliation>();
            this.HIFIS_LegalEvents = new HashSet<HIFIS_LegalEvents>();
            this.HIFIS_ProbationEvents = new HashSet<HIFIS_ProbationEvents>();
        }

        [Key]
        public int PeopleLifeEventID { get; set; }
        /// <summary>
        /// PersonID has no navigation here, and HIFIS_People does not list this class among its
        /// collections.
        /// </summary>
        public int PersonID { get; set; }
        public short LifeEventTypeID { get; set; }
        public System.DateTime DateStart { get; set; }
        /// <summary>
        /// The end date is nullable, so an event may have no end recorded.
        /// </summary>
        public Nullable<System.DateTime> DateEnd { get; set; }

        [ForeignKey("LifeEventTypeID")]
        public virtual HIFIS_LifeEventsTypes HIFIS_LifeEventsTypes { get; set; }
        public virtual ICollection<HIFIS_BailEvents> HIFIS_BailEvents { get; set; }
        public virtual ICollection<HIFIS_GangAffiliation> HIFIS_GangAffiliation { get; set; }
        public virtual ICollection<HIFIS_LegalEvents> HIFIS_LegalEvents { get; set; }
        public virtual ICollection<HIFIS_ProbationEvents> HIFIS_ProbationEvents { get; set; }
    }
}
