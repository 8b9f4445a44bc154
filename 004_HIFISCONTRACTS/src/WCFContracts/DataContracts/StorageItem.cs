/*
 * Describes one item held in storage under a service, optionally tied to a client, with where it
 * is kept, the owning organization, a start and optional end date, and an optional outcome type.
 * Validation requires the IDs, description and start date and caps the three text fields at 200,
 * 2000 and 50 characters.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class StorageItem : BaseDataContract
    {
        [Required]
        [DataMember]
        public int StoredItemID { get; set; }

        [Required]
        [DataMember]
        public long ServiceID { get; set; }

        [Required]
        [DataMember]
        [StringLength(200)]
        public string ItemDescription { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        [StringLength(50)]
        public string ItemLocation { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        /// <summary>
        /// DataType only tags the value for display and formatting; it does not check the date, and
        /// DateStart, being non-nullable, can never be null.
        /// </summary>
        [Required]
        [DataType(DataType.DateTime)]
        [DataMember]
        public DateTime DateStart { get; set; }

        [DataType(DataType.DateTime)]
        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public int? ClientID { get; set; }

        [DataMember]
        public string ClientFirstName { get; set; }

        [DataMember]
        public string ClientLastName { get; set; }

        [DataMember]
        public short? StorageOutcomeTypeID { get; set; }
    }
}
