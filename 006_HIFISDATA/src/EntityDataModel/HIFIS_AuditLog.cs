/*
 * Entity for one audit entry: a timestamp and optional user, client, person, organization, message
 * and module references. It also records the request's IP address, URL, controller, action, search
 * value and a SuccessYN text.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_AuditLog
    {
        [Key]
        public int AuditLogID { get; set; }
        /// <summary>
        /// All six references are nullable, so an entry can name any subset of them and each
        /// navigation may be null.
        /// </summary>
        public Nullable<int> UserID { get; set; }
        public Nullable<int> ClientID { get; set; }
        public Nullable<int> PersonID { get; set; }
        public Nullable<int> OrgID { get; set; }
        public Nullable<int> AuditMessageID { get; set; }
        public Nullable<short> ModuleType { get; set; }
        /// <summary>
        /// Timestamp is the only non-nullable column besides the key.
        /// </summary>
        public System.DateTime Timestamp { get; set; }
        public string IPAddress { get; set; }
        public string URL { get; set; }
        public string Controller { get; set; }
        public string Action { get; set; }
        public string SearchValue { get; set; }
        public string SuccessYN { get; set; }

        [ForeignKey("UserID")]
        public virtual HIFIS_UserProfiles HIFIS_UserProfiles { get; set; }
        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("OrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        [ForeignKey("AuditMessageID")]
        public virtual HIFIS_AuditMessages HIFIS_AuditMessages { get; set; }
        [ForeignKey("ModuleType")]
        public virtual HIFIS_ModuleTypes HIFIS_ModuleTypes { get; set; }
    }
}
