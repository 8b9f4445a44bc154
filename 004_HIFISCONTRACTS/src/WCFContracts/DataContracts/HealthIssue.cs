/*
 * One health issue recorded for a client, with a required type and start date and an optional end
 * date. It has four free-text fields limited to 2000 characters each, and flags for self-reported,
 * suspected, diagnosed and contagious. Ownership and sharing follow the same pattern as the
 * financial records: an optional owner organization with its name, plus required editable and
 * share flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HealthIssue : BaseDataContract
    {
        [DataMember]
        [Required]
        public int HealthIssueID { get; set; }
        [DataMember]
        [Required]
        public int ClientID { get; set; }
        [DataMember]
        public Int32? OwnerOrgID { get; set; }
        [DataMember]
        public string OwnerOrgName { get; set; }
        [DataMember]
        [Required]
        public Int16 HealthIssueTypeID { get; set; }
        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateFrom { get; set; }
        /// <summary>
        /// DateTo may be null, while DateFrom is required.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateTo { get; set; }
        [DataMember]
        [StringLength(2000)]
        public string Description { get; set; }
        [DataMember]
        [StringLength(2000)]
        public string Symptoms { get; set; }
        [DataMember]
        [StringLength(2000)]
        public string Medication { get; set; }
        [DataMember]
        [StringLength(2000)]
        public string Treatment { get; set; }
        /// <summary>
        /// The four status flags are independent bools; nothing here stops more than one of them
        /// being true.
        /// </summary>
        [DataMember]
        [Required]
        public bool SelfReportedYN { get; set; }
        [DataMember]
        [Required]
        public bool SuspectedYN { get; set; }
        [DataMember]
        [Required]
        public bool DiagnosedYN { get; set; }
        [DataMember]
        [Required]
        public bool ContagiousYN { get; set; }
        [DataMember]
        [Required]
        public bool EditableYN { get; set; }
        [DataMember]
        [Required]
        public bool ShareYN { get; set; }
        /// <summary>
        /// Display text for the type; it is not required, unlike HealthIssueTypeID.
        /// </summary>
        [DataMember]
        public string HealthIssueTypeName { get; set; }
    }
}
