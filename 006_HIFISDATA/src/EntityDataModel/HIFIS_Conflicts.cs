/*
 * Entity for a conflict between two people. Each side has a person ID and a victim flag, and the
 * row adds start and optional end dates, intensity, probability and relationship types, and
 * comments. Two navigations point at HIFIS_People and are told apart by their foreign keys. Four
 * child collections list conflict types, location types, and places referred by and to, and the
 * constructor starts all four empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Conflicts
    {
        public HIFIS_Conflicts()
        {
            this.HIFIS_Conflicts_ConflictTypes = new HashSet<HIFIS_Conflicts_ConflictTypes>();
            this.HIFIS_Conflicts_LocationTypes = new HashSet<HIFIS_Conflicts_LocationTypes>();
            this.HIFIS_Conflicts_RefferedBy = new HashSet<HIFIS_Conflicts_RefferedBy>();
            this.HIFIS_Conflicts_RefferedTo = new HashSet<HIFIS_Conflicts_RefferedTo>();
        }

        [Key]
        public int ConflictID { get; set; }
        public Nullable<int> OrgID { get; set; }
        public int FirstPersonID { get; set; }
        public string FirstIsVictim { get; set; }
        public int SecondPersonID { get; set; }
        public string SecondIsVictim { get; set; }
        public System.DateTime DateStart { get; set; }
        /// <summary>
        /// A null DateEnd leaves the conflict without an end date.
        /// </summary>
        public Nullable<System.DateTime> DateEnd { get; set; }
        public short IntensityTypeID { get; set; }
        public Nullable<short> ProbabilityTypeID { get; set; }
        public Nullable<short> RelationshipTypeID { get; set; }
        public string Comments { get; set; }

        /// <summary>
        /// OrgID is nullable, so a conflict may have no organization and this navigation may be
        /// null.
        /// </summary>
        [ForeignKey("OrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        /// <summary>
        /// FirstPersonID and SecondPersonID both reference HIFIS_People; the ForeignKey on each
        /// navigation tells Entity Framework which column backs which one, so the two relationships
        /// are not mixed up.
        /// </summary>
        [ForeignKey("FirstPersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        /// <summary>
        /// HIFIS_People1 is the second party, loaded through the required SecondPersonID.
        /// </summary>
        [ForeignKey("SecondPersonID")]
        public virtual HIFIS_People HIFIS_People1 { get; set; }
        public virtual ICollection<HIFIS_Conflicts_ConflictTypes> HIFIS_Conflicts_ConflictTypes { get; set; }
        public virtual ICollection<HIFIS_Conflicts_LocationTypes> HIFIS_Conflicts_LocationTypes { get; set; }
        public virtual ICollection<HIFIS_Conflicts_RefferedBy> HIFIS_Conflicts_RefferedBy { get; set; }
        public virtual ICollection<HIFIS_Conflicts_RefferedTo> HIFIS_Conflicts_RefferedTo { get; set; }
    }
}
