using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Used for documents display.
    /// </summary>
    /// 
    [DataContract]
    public class DocumentsDisplay : BaseDataContract
    {
        /// <summary>
        /// An int or short is never null, so [Required] on DocumentID and DocumentTypeID passes for
        /// any value, 0 included.
        /// </summary>
        [DataMember]
        [Required]
        public int DocumentID { get; set; }
        [DataMember]
        [Required]
        public short DocumentTypeID { get; set; }
        /// <summary>
        /// StringLength is checked only when DataAnnotations validation runs. The data contract
        /// serializer sends longer strings unchanged.
        /// </summary>
        [DataMember]
        [StringLength(255)]
        public string Name { get; set; }
        [DataMember]
        [StringLength(255)]
        public string Description { get; set; }
        
        /// <summary>
        /// The date that the document was uploaded
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public System.Nullable<DateTime> DateUploaded { get; set; }
        /// <summary>
        /// MIMEType of the attachment
        /// </summary>
        [DataMember]
        public string MimeType { get; set; }
        /// <summary>
        /// Size of the attachment
        /// </summary>
        [DataMember]
        public Int32 Size { get; set; }

        /// <summary>
        /// VersionNumber of the attachment
        /// </summary>
        [DataMember]
        public System.Nullable<byte> VersionNumber { get; set; }

        [DataMember]
        public bool Deleteable { get; set; }

        [DataMember]
        public bool ConfidentialYN { get; set; }
    }

    /// <summary>
    /// Used for documents.
    /// </summary>
    /// 
    [DataContract]
    public class Document : BaseDataContract
    {

        [DataMember]
        public int OrganizationID { get; set; }

        /// <summary>
        /// As in DocumentsDisplay, [Required] on these value types accepts every value, 0 included.
        /// </summary>
        [DataMember]
        [Required]
        public int DocumentID { get; set; }
        [DataMember]
        public Nullable<int> ReferneceID { get; set; }
        [DataMember]
        [Required]
        public short DocumentTypeID { get; set; }
        [DataMember]
        [StringLength(255)]
        public string Name { get; set; }
        
        /// <summary>
        /// File object containg metadata about the file and the actual file content
        /// </summary>
        [DataMember]
        public virtual File DocumentContent { get; set; }
        /// <summary>
        /// PersonID and ClientID are both nullable. The type neither requires one of them nor stops
        /// both from being set.
        /// </summary>
        [DataMember]
        public Nullable<int> PersonID { get; set; }
        [DataMember]
        public Nullable<int> ClientID { get; set; }
        [DataMember]
        [StringLength(255)]
        public string Description { get; set; }
        /// <summary>
        /// The date that the document was uploaded
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public Nullable<System.DateTime> DateUploaded { get; set; }
        /// <summary>
        /// Client top (client level) document or not.
        /// </summary>
        [DataMember]
        public bool IsClient { get; set; }

        [DataMember]
        public bool ConfidentialYN { get; set; }
        /// <summary>
        /// VersionNumber of the attachment
        /// </summary>
        /// 
        [DataMember]
        public Nullable<byte> VersionNumber { get; set; }

        [DataMember]
        public bool Deleteable { get; set; }

    }

    /// <summary>
    /// Used for attachments.
    /// </summary>
    [DataContract]
    public class AttachmentDisplay : BaseDataContract
    {
        /// <summary>
        /// Used to hold DocumentID.
        /// </summary>
        [DataMember]
        public int DocumentID { get; set; }
        /// <summary>
        /// Used to hold Document Name.
        /// </summary>
        [DataMember]
        public string DocumentName { get; set; }
        /// <summary>
        /// Used to hold MIMEType.
        /// </summary>
        [DataMember]
        public string MIMEType { get; set; }
    }
}
