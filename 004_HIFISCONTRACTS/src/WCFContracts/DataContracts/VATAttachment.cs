/*
 * VATAttachmentDisplay holds an attachment's metadata, and VATAttachment extends it with the file
 * bytes. The metadata can therefore travel without the file content.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class VATAttachment : VATAttachmentDisplay
    {
        /// <summary>
        /// [Required] rejects a null Body but does not check its length, so an empty array passes.
        /// </summary>
        [DataMember]
        [Required]
        public byte[] Body { get; set; }
    }

    [DataContract]
    public class VATAttachmentDisplay : BaseDataContract
    {
        [DataMember]
        public int PeopleDocAttachmentID { get; set; }

        [DataMember]
        public int DocumentID { get; set; }

        [DataMember]
        public int PeopleIdentificationID { get; set; }

        [DataMember]
        public int? PersonID { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        [StringLength(255)]
        public string Name { get; set; }

        [DataMember]
        [Required]
        [StringLength(50)] 
        public string MIMEType { get; set; }

        /// <summary>
        /// StringLength(1) limits this flag to one character, and null passes because it is not
        /// required.
        /// </summary>
        [DataMember]
        [StringLength(1)]
        public string DefaultYN { get; set; }
    }
}
