/*
 * Carries one medication record for a client over WCF: prescriber, pharmacy, dates, dosage and
 * pill limits, an optional health issue, a list of recurrence values and sharing flags. Validation
 * attributes set the required fields and string lengths, and the constructor gives Recurrence an
 * empty list so a new instance can be added to at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Medication : BaseDataContract
    {
        public Medication()
        {
            Recurrence = new List<Int16>();
        }

        [DataMember]
        [Required]
        public int MedicationID { get; set; }

        [DataMember]
        [Required]
        public int ClientID { get; set; }

        [DataMember]
        public int? OwnerOrgID { get; set; }

        [DataMember]
        public string OwnerOrgName { get; set; }

        [DataMember]
        [Required]
        [StringLength(255)]
        public string MedicationName { get; set; }

        [DataMember]
        [Required]
        public int PrescriberID { get; set; }

        /// <summary>
        /// Int16? allows the pill count to be absent; a set count can go up to 32767.
        /// </summary>
        [DataMember]
        public Int16? PillCount { get; set; }

        [DataMember]
        public string PrescriberName { get; set; }

        [DataMember]
        [Required]
        public int PharmacyID { get; set; }

        [DataMember]
        public string PharmacyName { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? RefillDate { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? FulfillmentDate { get; set; }

        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }

        /// <summary>
        /// Byte? limits this to 0 through 255 pills per day; null means no value was sent.
        /// </summary>
        [DataMember]
        public Byte? MaxNoOfPillsPerDay { get; set; }

        [DataMember]
        [Required]
        public Int16 Dosage { get; set; }

        [DataMember]
        public int? HealthIssueID { get; set; }

        [DataMember]
        public Int16? HealthIssueTypeID { get; set; }

        [DataMember]
        public Int16? MedicationDisposalTypeID { get; set; }

        /// <summary>
        /// Holds raw Int16 recurrence values, unlike MedicationInfoForDispensing, which carries
        /// MedicationRecurrence objects; a received instance can have null here because
        /// deserialization skips the constructor.
        /// </summary>
        [DataMember]
        public List<Int16> Recurrence { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        public int OnBehalfOfPersonID { get; set; }

        [DataMember]
        [Required]
        public bool EditableYN { get; set; }

        [DataMember]
        [Required]
        public bool ShareYN { get; set; }
    }
}
