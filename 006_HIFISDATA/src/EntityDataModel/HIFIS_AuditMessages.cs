/*
 * Entity for an audit message held as MessageE and MessageF texts, referred to by HIFIS_AuditLog
 * entries through AuditMessageID.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_AuditMessages
    {
        [Key]
        public int AuditMessageID { get; set; }
        public string MessageE { get; set; }
        public string MessageF { get; set; }
    }
}
