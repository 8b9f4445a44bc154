/*
 * Entity for a logged error: a long key, the date issued and the message text, with no links to
 * other entities.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Errors
    {
        [Key]
        public long ErrorID { get; set; }
        public System.DateTime DateIssued { get; set; }
        public string ErrorMessage { get; set; }
    }
}
