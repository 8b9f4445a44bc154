/*
 * Entity Framework entity recording that a user attested for a client within an organization on a
 * date, tied to an audit log row by ID; it has no navigations.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Client_Attestation
    {
        [Key]
        public int AttestationID { get; set; }
        public int ClientID { get; set; }
        public int OrgID { get; set; }
        public int UserID { get; set; }
        public int AuditLogID { get; set; }
        public System.DateTime Date { get; set; }
        public string ActiveYN { get; set; }
    }
}
