/*
 * Represents a named mailing list linked to one user profile through UserID. It has a string
 * active flag and a set of member rows.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_MailingList
    {
        public HIFIS_MailingList()
        {
            // Starting with an empty HashSet lets callers add members to a new list without a null
            // check.
            this.HIFIS_MailingList_Users = new HashSet<HIFIS_MailingList_Users>();
        }

        [Key]
        public int MailListID { get; set; }
        public int UserID { get; set; }
        public string MailListName { get; set; }
        public string ActiveYN { get; set; }

        [ForeignKey("UserID")]
        public virtual HIFIS_UserProfiles HIFIS_UserProfiles { get; set; }
        public virtual ICollection<HIFIS_MailingList_Users> HIFIS_MailingList_Users { get; set; }
    }
}
