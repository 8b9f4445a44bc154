/*
 * Identity document contracts, plus related incident and lookup shapes. Identification describes
 * one document held by a person, with attachments in two forms: a list of Document, and
 * IdentificationAttachmentDisplay entries that carry only metadata. IdentificationAttachment adds
 * the file bytes to the display shape. IdentificationList and IncidentDocument group records under
 * one ClientID, and PeopleInvolved and PeopleWitness link a person to an incident.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Identification : BaseDataContract
    {
        [DataMember]
        public int PeopleIdentificationID { get; set; }
        [DataMember]
        [Required]
        public int PersonID { get; set; }
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        [Required]
        public Int16 IdentificationTypeID { get; set; }
        /// <summary>
        /// DocumentNo is required and limited to 50 characters. PersonID and the type are also
        /// required, while ClientID and PeopleIdentificationID are not.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string DocumentNo { get; set; }
        [DataMember]
        public Int32? YearOfPhoto { get; set; }
        [DataMember]
        [StringLength(2000)]
        public string Description { get; set; }
        [DataMember]
        public List<Document> Attachments { get; set; }
        [DataMember]
        public List<IdentificationAttachmentDisplay> AttachmentsDisplay { get; set; }
        [DataMember]
        public DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// Only AttachmentsDisplay is created here; Attachments stays null until set.
        /// </summary>
        public Identification()
        {
            AttachmentsDisplay = new List<IdentificationAttachmentDisplay>();
        }

    }

    /// <summary>
    /// The display fields plus the required file content as a byte array.
    /// </summary>
    [DataContract]
    public class IdentificationAttachment : IdentificationAttachmentDisplay
    {
        [DataMember]
        [Required]
        public byte[] Body { get; set; }
    }

    [DataContract]
    public class IdentificationAttachmentDisplay : BaseDataContract
    {
        [DataMember]
        public int PeopleDocAttachmentID {
            get;
            set; }
        [DataMember]
        public int DocumentID { get; set; }
        /// <summary>
        /// Matches the key of the same name on Identification.
        /// </summary>
        [DataMember]
        public int PeopleIdentificationID { get; set; }

        [DataMember]
        public int PersonID { get; set; }
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        [StringLength(255)]
        public string Name { get; set; }
        /// <summary>
        /// MIMEType is the only required field here, at most 50 characters; DefaultYN is limited to
        /// one character.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string MIMEType { get; set; }
        [DataMember]
        [StringLength(1)]
        public string DefaultYN { get; set; }

    }

    [DataContract]
    public class IdentificationList
    {
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        public List<Identification> Identifications { get; set; }

    }

    [DataContract]
    public class IncidentDocument
    {
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        public List<Incident> Documents { get; set; }

    }
    /// <summary>
    /// PeopleInvolved and PeopleWitness share one shape: a required row ID, PeopleID and
    /// IncidentID, with optional first and last names.
    /// </summary>
    [DataContract]
    public class PeopleInvolved : BaseDataContract
    {
        [DataMember]
        [Required]
        public int PeopleInvolvedID { get; set; }
        [DataMember]
        public String PeopleInvolvedFirstName { get; set; }
        [DataMember]
        public String PeopleInvolvedLastName { get; set; }
        [DataMember]
        [Required]
        public int PeopleID { get; set; }
        [DataMember]
        [Required]
        public int IncidentID { get; set; }
    }

    [DataContract]
    public class PeopleWitness : BaseDataContract
    {
        [DataMember]
        [Required]
        public int PeopleWitnessID { get; set; }
        [DataMember]
        public String PeopleWitnessFirstName { get; set; }
        [DataMember]
        public String PeopleWitnessLastName { get; set; }
        [DataMember]
        [Required]
        public int PeopleID { get; set; }
        [DataMember]
        [Required]
        public int IncidentID { get; set; }
    }

    /// <summary>
    /// Lookup entry with English and French text, an Active flag, a Sequence number, a Stratum and
    /// a Subset string.
    /// </summary>
    [DataContract]
    public class Lookup : BaseDataContract
    {
        [DataMember]
        public int LookupID { get; set; }

        [DataMember]
        public string English { get; set; }

        [DataMember]
        public string French { get; set; }

        [DataMember]
        public Boolean Active { get; set; }

        [DataMember]
        public int Sequence { get; set; }

        [DataMember]
        public int Stratum { get; set; }

        [DataMember]
        public String Subset { get; set; }
    }
}
