using System;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using HIFIS.CONTRACTS.WCFContracts.HelperClasses;

    /// <summary>
    /// Contains data about a client consent.
    /// </summary>
    [DataContract]
    public class Consent : BaseDataContract
    {
        /// <summary>
        /// Client consent ID.
        /// </summary>
        [DataMember]
        public int ConsentID { get; set; }

        /// <summary>
        /// Client consent type.
        /// </summary>
        [DataMember]
        public short? ConsentTypeID { get; set; }

        /// <summary>
        /// Client ID.
        /// </summary>
        [DataMember]
        [Required]
        public int ClientID { get; set; }

        /// <summary>
        /// Consent given by person.
        /// </summary>
        [DataMember]
        [Required]
        public int? PersonID { get; set; }

        /// <summary>
        /// A flag determines accept or decline.
        /// </summary>
        [DataMember]
        [Required]
        public bool AcceptYN { get; set; }

        /// <summary>
        /// Consent given to organization ID.
        /// </summary>
        [DataMember]
        public int OrganizationID { get; set; }

        /// <summary>
        /// Consent given to organization name.
        /// </summary>
        [DataMember]
        public string OrganizationName { get; set; }

        /// <summary>
        /// The date on which the consent starts.
        /// </summary>
        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// The ending date after which the consent is no longer valid.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// The ID of document attached to this consent.
        /// </summary>
        [DataMember]
        public int? DocumentID { get; set; }

        /// <summary>
        /// Comment for the consent.
        /// </summary>
        [DataMember]
        public string Comment { get; set; }

        /// <summary>
        /// Atachment for the consent.
        /// </summary>
        [DataMember]
        public Document Attachment { get; set; }

        /// <summary>
        /// Atachment display data for the consent.
        /// </summary>
        [DataMember]
        public ConsentsAttachmentDisplay AttachmentsDisplay { get; set; }

        /// <summary>
        /// Client ID of the client that is the head of the family that this client is part of.
        /// </summary>
        [DataMember]
        public int FamilyHeadClientID { get; set; }

        /// <summary>
        /// The consent this one is based on. If null, this is an original consent.
        /// </summary>
        [DataMember]
        public int? ParentConsentID { get; set; }
    }
}
