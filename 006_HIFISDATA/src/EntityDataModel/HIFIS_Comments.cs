/*
 * Entity for a comment row. It holds a subject and body with a comment type, an optional client
 * and organization, an optional parent comment ID, sharing and editing flags, and created and
 * updated audit fields. Case comment and session comment rows link to it through two collections,
 * which the constructor starts empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Comments
    {
        public HIFIS_Comments()
        {
            this.HIFIS_Case_Comments = new HashSet<HIFIS_Case_Comments>();
            this.HIFIS_SessionComments = new HashSet<HIFIS_SessionComments>();
        }

        [Key]
        public int CommentsID { get; set; }
        public Nullable<int> ClientID { get; set; }
        public short CommentTypeID { get; set; }
        public string Subject { get; set; }
        public string CommentBody { get; set; }
        /// <summary>
        /// DateCreated and CreatedDate are both non-nullable DateTime, so a new instance holds
        /// DateTime.MinValue in each until it is set.
        /// </summary>
        public System.DateTime DateCreated { get; set; }
        /// <summary>
        /// ParentCommentsID is nullable and has no navigation here, so reaching a parent comment
        /// means loading it by this ID.
        /// </summary>
        public Nullable<int> ParentCommentsID { get; set; }
        public Nullable<int> OrgID { get; set; }
        public string ShareYN { get; set; }
        public string EditableYN { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        /// <summary>
        /// OrgID is nullable, so this navigation is null for comments that are not tied to an
        /// organization.
        /// </summary>
        [ForeignKey("OrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        public virtual ICollection<HIFIS_Case_Comments> HIFIS_Case_Comments { get; set; }
        public virtual ICollection<HIFIS_SessionComments> HIFIS_SessionComments { get; set; }
    }
}
