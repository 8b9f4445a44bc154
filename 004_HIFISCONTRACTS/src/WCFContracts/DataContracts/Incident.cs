/*
 * Records one incident for WCF transfer: its type, organization, date and time, police report
 * details, charges, disposition, emergency services, people involved and witnesses, location,
 * comment and attachments. It carries both [DataContract] and [Serializable].
 * DataContractSerializer follows the [DataMember] list, and serializers that rely on
 * [Serializable] can also handle the type.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    [Serializable()]
    public class Incident : BaseDataContract
    {
        [DataMember]
        [Required]
        public int IncidentID { get; set; }

        [DataMember]
        [Required]
        public Int16 IncidentTypeID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }

        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime IncidentDateAndTime { get; set; }

        [DataMember]
        public string PoliceReportNo { get; set; }

        [DataMember]
        public string PoliceBadge { get; set; }

        [DataMember]
        [Required]
        public bool ChargesLaidYN { get; set; }

        [DataMember]
        public Int16? DispositionTypeID { get; set; }

        [DataMember]
        public List<short> EmergencyServiceType { get; set; }

        [DataMember]
        public List<PeopleWitness> PeopleWitness { get; set; }

        [DataMember]
        public List<PeopleInvolved> PeopleInvolved { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comment { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public List<Document> Attachments { get; set; }

        [DataMember]
        public List<IncidentAttachmentDisplay> AttachmentsDisplay { get; set; }

        /// <summary>
        /// Only AttachmentsDisplay starts as an empty list. Attachments, EmergencyServiceType,
        /// PeopleWitness and PeopleInvolved stay null until assigned, and deserialization does not
        /// run this constructor.
        /// </summary>
        public Incident()
        {
            AttachmentsDisplay = new List<IncidentAttachmentDisplay>();
        }
    }
}
