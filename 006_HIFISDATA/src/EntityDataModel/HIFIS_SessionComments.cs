/*
 * Links a session to a comment row through two required foreign keys. The row has its own
 * surrogate key, so nothing in this class stops one comment from being linked to the same session
 * twice.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_SessionComments
    {
        [Key]
        public int SessionCommentID { get; set; }
        public int SessionID { get; set; }
        public int CommentsID { get; set; }
        public int LastUpdatedBy { get; set; }

        [ForeignKey("CommentsID")]
        public virtual HIFIS_Comments HIFIS_Comments { get; set; }
        [ForeignKey("SessionID")]
        public virtual HIFIS_Sessions HIFIS_Sessions { get; set; }
    }
}
