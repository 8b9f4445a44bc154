/*
 * Entity for a comment tied to a view URL and a required user, with a timestamp and an optional
 * parent comment ID. ParentCommentID has no navigation, so replies are linked only by ID.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_DevComments
    {
        [Key]
        public int CommentID { get; set; }
        public Nullable<int> ParentCommentID { get; set; }
        public int UserID { get; set; }
        public System.DateTime DateTime { get; set; }
        public string ViewURL { get; set; }
        public string Comment { get; set; }

        [ForeignKey("UserID")]
        public virtual HIFIS_UserProfiles HIFIS_UserProfiles { get; set; }
    }
}
