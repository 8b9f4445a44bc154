/*
 * Stores one message with a subject, a body and a required priority type. The message is linked to
 * a user profile through UserID and optionally to a person through PersonID. It also carries sent,
 * deliver-on and deleted timestamps and audit fields. HIFIS_User_Messages rows attach to it as a
 * collection, created empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Messages
    {
        public HIFIS_Messages()
        {
            this.HIFIS_User_Messages = new HashSet<HIFIS_User_Messages>();
        }

        [Key]
        public long MessageID { get; set; }
        public int UserID { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string MessageSubject { get; set; }
        public string MessageBody { get; set; }
        public short MessagePriorityTypeID { get; set; }
        /// <summary>
        /// All three timestamps are nullable, so each may be absent on a stored message.
        /// </summary>
        public Nullable<System.DateTime> DateTimeSent { get; set; }
        public Nullable<System.DateTime> DeliverOn { get; set; }
        public Nullable<System.DateTime> DateTimeDeleted { get; set; }
        /// <summary>
        /// The audit fields are non-nullable, so a new instance holds 0 and DateTime.MinValue until
        /// they are assigned.
        /// </summary>
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        [ForeignKey("MessagePriorityTypeID")]
        public virtual HIFIS_MessagePriorityTypes HIFIS_MessagePriorityTypes { get; set; }
        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("UserID")]
        public virtual HIFIS_UserProfiles HIFIS_UserProfiles { get; set; }
        public virtual ICollection<HIFIS_User_Messages> HIFIS_User_Messages { get; set; }
    }
}
