/*
 * Entity Framework link entity attaching one comment to a case; only the comment has a navigation
 * here, while CaseID pairs with the HIFIS_Case_Comments collection on cases.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Case_Comments
    {
        [Key]
        public int CaseCommentID { get; set; }
        public int CaseID { get; set; }
        public int CommentsID { get; set; }

        [ForeignKey("CommentsID")]
        public virtual HIFIS_Comments HIFIS_Comments { get; set; }
    }
}
