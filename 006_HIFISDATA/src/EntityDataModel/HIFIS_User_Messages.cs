/*
 * Records one user's state for one message. The key is MessageID then UserID, so each message has
 * at most one row per user and Find takes the two values in that order. The read and deleted times
 * are nullable, while all four audit columns are required.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_User_Messages
    {
        [Key, Column(Order = 0)]
        public long MessageID { get; set; }
        [Key, Column(Order = 1)]
        public int UserID { get; set; }
        public string NotifiedYN { get; set; }
        public Nullable<System.DateTime> DateTimeRead { get; set; }
        public Nullable<System.DateTime> DateTimeDeleted { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        [ForeignKey("MessageID")]
        public virtual HIFIS_Messages HIFIS_Messages { get; set; }
        [ForeignKey("UserID")]
        public virtual HIFIS_UserProfiles HIFIS_UserProfiles { get; set; }
    }
}
