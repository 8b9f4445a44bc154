/*
 * Entity Framework entity for a cluster row. It holds per-cluster settings for consent, sharing,
 * client search, attestation and inactivity, a link to an optional registration, and the
 * organizations that belong to the cluster. The constructor gives the organizations collection an
 * empty set, so new instances can be filled before saving.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Cluster
    {
        public HIFIS_Cluster()
        {
            // Starting with an empty HashSet means code that adds organizations to a new cluster
            // needs no null check.
            this.HIFIS_Organizations = new HashSet<HIFIS_Organizations>();
        }

        /// <summary>
        /// The key is a short, so cluster IDs are limited to the 16-bit signed range, up to 32767.
        /// </summary>
        [Key]
        public short ClusterID { get; set; }
        public string Name { get; set; }
        public string EnforceConsentYN { get; set; }
        public Nullable<short> ConsentExpiryDays { get; set; }
        public string EnableSharingYN { get; set; }
        public string RestrictClientSearchYN { get; set; }
        public Nullable<short> TriggerMinAgeConsent { get; set; }
        public string EnableAttestationYN { get; set; }
        public string AttestationTextEng { get; set; }
        public string AttestationTextFr { get; set; }
        public Nullable<int> RegistrationID { get; set; }
        /// <summary>
        /// Both inactivity thresholds are non-nullable ints, so every row carries a value, and a
        /// new instance holds 0 until one is set.
        /// </summary>
        public int InactivityThreshold { get; set; }
        public int HousingInactivityThreshold { get; set; }
        public string ShelterStaysInHousingYN { get; set; }
        public Nullable<int> DiversionFollowUpDays { get; set; }

        /// <summary>
        /// ForeignKey ties this navigation to RegistrationID; because that ID is nullable, a
        /// cluster may have no registration and this navigation may be null.
        /// </summary>
        [ForeignKey("RegistrationID")]
        public virtual HIFIS_Registration HIFIS_Registration { get; set; }
        public virtual ICollection<HIFIS_Organizations> HIFIS_Organizations { get; set; }
    }
}
