/*
 * Comment record with author names, a timestamp, and the view URL it refers to, limited to 255
 * characters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class DevComment : BaseDataContract
    {
        [DataMember]
        public int CommentID { get; set; }
        /// <summary>
        /// A nullable parent ID. Parent and Responses let comments be linked into a tree of replies
        /// as object references alongside the IDs.
        /// </summary>
        [DataMember]
        public int? ParentCommentID { get; set; }
        [DataMember]
        public int UserID { get; set; }
        [DataMember]
        public DateTime DateTime { get; set; }
        [DataMember]
        [StringLength(255)]
        public string ViewURL { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public string Lastname { get; set; }
        [DataMember]
        public string Firstname { get; set; }
        [DataMember]
        public List<DevComment> Responses { get; set; }
        [DataMember]
        public DevComment Parent { get; set; }
    }
}
