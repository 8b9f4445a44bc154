/*
 * Records one medication for a client, with a prescriber held as a HIFIS_People row and a pharmacy
 * held as a HIFIS_Places row. It stores a required start date, optional end, refill and
 * fulfillment dates, a dosage, and optional links to an owning organization and a health issue.
 * Dispensing rows and recurrence-type link rows hang off it as collections. The constructor
 * creates both collections empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Medications
    {
        public HIFIS_Medications()
        {
            this.HIFIS_Dispensing = new HashSet<HIFIS_Dispensing>();
            this.HIFIS_Medications_RecurrenceTypes = new HashSet<HIFIS_Medications_RecurrenceTypes>();
        }

        [Key]
        public int MedicationID { get; set; }
        public int ClientID { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public string MedicationName { get; set; }
        /// <summary>
        /// PrescriberID and PharmacyID are required ints, so a new instance holds 0 for each until
        /// it is set.
        /// </summary>
        public int PrescriberID { get; set; }
        public int PharmacyID { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<System.DateTime> RefillDate { get; set; }
        public Nullable<System.DateTime> FulfillmentDate { get; set; }
        /// <summary>
        /// A byte limits this value to 0–255, and null means no value is recorded.
        /// </summary>
        public Nullable<byte> MaxNoOfPilsPerDay { get; set; }
        public short Dosage { get; set; }
        public Nullable<int> HealthIssueID { get; set; }
        /// <summary>
        /// No navigation property is declared for this ID, unlike the other optional links.
        /// </summary>
        public Nullable<short> MedicationDisposalTypeID { get; set; }
        public string Comments { get; set; }
        public string EditableYN { get; set; }
        public string ShareYN { get; set; }

        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        [ForeignKey("PrescriberID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("PharmacyID")]
        public virtual HIFIS_Places HIFIS_Places { get; set; }
        [ForeignKey("HealthIssueID")]
        public virtual HIFIS_HealthIssues HIFIS_HealthIssues { get; set; }
        public virtual ICollection<HIFIS_Dispensing> HIFIS_Dispensing { get; set; }
        public virtual ICollection<HIFIS_Medications_RecurrenceTypes> HIFIS_Medications_RecurrenceTypes { get; set; }
    }
}
