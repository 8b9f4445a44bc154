/*
 * Lookup row for an incident type, keyed by a short ID and holding NameE and NameF names.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_IncidentTypes
    {
        [Key]
        public short ID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
    }
}
