/*
 * Models a comment as a tree: each Comment has a CommentID, an optional ParentCommentID and a
 * ChildComments list of replies, and may be tied to a client, an organization or both, since both
 * IDs are nullable. The subject is limited to 255 characters and the body to int.MaxValue, which
 * in practice sets no limit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Comment : HIFIS.CONTRACTS.WCFContracts.DataContracts.BaseDataContract
    {
        /// <summary>
        /// New instances start with an empty child list and empty author names rather than null;
        /// DataContractSerializer does not run this constructor, so a received comment has them
        /// only if the message carried them.
        /// </summary>
        public Comment() {
            //build a new list of comments with every new comment (assuming they have children of themselves)
            ChildComments = new List<Comment>();
            AuthorFName = "";
            AuthorLName = "";
        }

        [DataMember]
        [Required]
        public int CommentID {get; set;}

        [DataMember]
        [Required]
        public short CommentTypeID { get; set; }

        [DataMember]        
        public int? ClientID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public int? ParentCommentID { get; set; }

        [DataMember]
        [Required]
        [StringLength(255)]
        public string Subject { get; set; }

        [DataMember]
        [Required]
        [StringLength(2147483647)]
        public string CommentBody { get; set; }

        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateCreated { get; set; }

        [DataMember]
        public string AuthorFName { get; set; }

        [DataMember]
        public string AuthorLName { get; set; }

        [DataMember]
        public List<Comment> ChildComments { get; set; }   //children comments (comments on comments themselves)

        [DataMember]
        public int ChildCommentsCount { get; set; }

        [DataMember]
        [Required]
        public bool EditableYN { get; set; }

        [DataMember]
        [Required]
        public bool ShareYN { get; set; }
    }
}
