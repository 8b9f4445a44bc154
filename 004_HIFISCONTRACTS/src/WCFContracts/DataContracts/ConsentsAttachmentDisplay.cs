namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using HIFIS.CONTRACTS.WCFContracts.HelperClasses;
    using HIFIS.ENUMS;

    /// <summary>
    /// Contains data about an attachment embedded in a consent.
    /// </summary>
    [DataContract]
    public class ConsentsAttachmentDisplay : BaseDataContract
    {
        /// <summary>
        /// The ID of the attachment in the database.
        /// </summary>
        [DataMember]
        public int PeopleDocAttachmentID { get; set; }

        /// <summary>
        /// The document's ID.
        /// </summary>
        [DataMember]
        public int DocumentID { get; set; }

        /// <summary>
        /// The People Identification ID.
        /// </summary>
        [DataMember]
        public int PeopleIdentificationID { get; set; }

        /// <summary>
        /// The person's ID.
        /// </summary>
        [DataMember]
        public int? PersonID { get; set; }

        /// <summary>
        /// The client's ID.
        /// </summary>
        [DataMember]
        public int ClientID { get; set; }

        /// <summary>
        /// The document's name.
        /// </summary>
        [DataMember]
        [StringLength(255)]
        public string Name { get; set; }

        /// <summary>
        /// The document's MIME type.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string MIMEType { get; set; }

        /// <summary>
        /// A Y/N flag marking the default attachment.
        /// </summary>
        [DataMember]
        [StringLength(1)]
        public string DefaultYN { get; set; }
    }
}
