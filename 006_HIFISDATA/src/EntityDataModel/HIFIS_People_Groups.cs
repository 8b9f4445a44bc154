/*
 * Links a person to a group with a role type, an optional relationship type, string flags for
 * group head and emergency contact, a service fee, and a start and optional end date. Comments on
 * the link live in HIFIS_PeopleGroupsComments, which the constructor creates empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_People_Groups
    {
        public HIFIS_People_Groups()
        {
            this.HIFIS_PeopleGroupsComments = new HashSet<HIFIS_PeopleGroupsComments>();
        }

        [Key]
        public int PeopleGroupID { get; set; }
        public int PersonID { get; set; }
        public int GroupID { get; set; }
        public short GroupRoleTypeID { get; set; }
        public Nullable<short> PeopleRelationshipTypeID { get; set; }
        public string GroupHeadYN { get; set; }
        public string EmergencyContactYN { get; set; }
        /// <summary>
        /// A decimal keeps fee amounts exact rather than binary-rounded, and a new instance holds
        /// 0.
        /// </summary>
        public decimal ServiceFee { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public int LastUpdatedBy { get; set; }
        /// <summary>
        /// Unlike HIFIS_People, LastUpdatedDate is nullable here while LastUpdatedBy stays
        /// required.
        /// </summary>
        public Nullable<System.DateTime> LastUpdatedDate { get; set; }
        public byte[] HifisRowVersion { get; set; }

        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("GroupID")]
        public virtual HIFIS_Groups HIFIS_Groups { get; set; }
        [ForeignKey("GroupRoleTypeID")]
        public virtual HIFIS_GroupRoleTypes HIFIS_GroupRoleTypes { get; set; }
        [ForeignKey("PeopleRelationshipTypeID")]
        public virtual HIFIS_PeopleRelationshipTypes HIFIS_PeopleRelationshipTypes { get; set; }
        public virtual ICollection<HIFIS_PeopleGroupsComments> HIFIS_PeopleGroupsComments { get; set; }
    }
}
