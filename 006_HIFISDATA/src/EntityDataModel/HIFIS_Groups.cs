/*
 * Represents a group of people with a type, a code, a head person and a date span, and holds the
 * membership rows that belong to it. The head person link is required.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Groups
    {
        public HIFIS_Groups()
        {
            this.HIFIS_People_Groups = new HashSet<HIFIS_People_Groups>();
        }

        [Key]
        public int GroupID { get; set; }
        public short GroupTypeID { get; set; }
        public string GroupCode { get; set; }
        public int GroupHeadPersonID { get; set; }
        /// <summary>
        /// Optional client key for the head, kept separately from GroupHeadPersonID and not mapped
        /// to a navigation here.
        /// </summary>
        public Nullable<int> GroupHeadClientID { get; set; }
        public System.DateTime DateStart { get; set; }
        /// <summary>
        /// A null DateEnd leaves the group's span open-ended.
        /// </summary>
        public Nullable<System.DateTime> DateEnd { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        [ForeignKey("GroupHeadPersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        public virtual ICollection<HIFIS_People_Groups> HIFIS_People_Groups { get; set; }
    }
}
