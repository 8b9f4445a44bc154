/*
 * Gives a person a role type from a start date. There is no end date, and only the role-type side
 * has a navigation.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_People_PeopleRoles
    {
        [Key]
        public int PeoplePeopleRoleID { get; set; }
        public int PersonID { get; set; }
        public short PeopleRoleTypeID { get; set; }
        public System.DateTime DateStart { get; set; }

        [ForeignKey("PeopleRoleTypeID")]
        public virtual HIFIS_PeopleRoleTypes HIFIS_PeopleRoleTypes { get; set; }
    }
}
