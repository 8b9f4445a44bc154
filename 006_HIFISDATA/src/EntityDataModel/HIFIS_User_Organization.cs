/*
 * Maps a user's membership in an organization through two required foreign keys. It owns the
 * rights rows for that membership, in a set the constructor starts empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_User_Organization
    {
        public HIFIS_User_Organization()
        {
            this.HIFIS_User_Organization_Rights = new HashSet<HIFIS_User_Organization_Rights>();
        }

        [Key]
        public int UserOrganizationID { get; set; }
        /// <summary>
        /// The property is spelled UserId, and the ForeignKey string below must match that exact
        /// spelling.
        /// </summary>
        public int UserId { get; set; }
        public int OrganizationID { get; set; }

        [ForeignKey("UserId")]
        public virtual HIFIS_UserProfiles HIFIS_UserProfiles { get; set; }
        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        public virtual ICollection<HIFIS_User_Organization_Rights> HIFIS_User_Organization_Rights { get; set; }
    }
}
