/*
 * Membership row that joins a mailing list to a user profile.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_MailingList_Users
    {
        /// <summary>
        /// The composite key is ordered MailListID then UserID, so each pair is stored only once,
        /// and key lookups must pass the values in that order.
        /// </summary>
        [Key, Column(Order = 0)]
        public int MailListID { get; set; }
        [Key, Column(Order = 1)]
        public int UserID { get; set; }

        [ForeignKey("UserID")]
        public virtual HIFIS_UserProfiles HIFIS_UserProfiles { get; set; }
    }
}
