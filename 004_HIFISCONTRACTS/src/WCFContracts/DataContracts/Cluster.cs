/*
 * Carries a cluster's settings over WCF: a name, a list of SPs, and flags and thresholds for
 * consent, sharing, client search and attestation. The class holds no logic. Validation comes only
 * from the DataAnnotations attributes, and they apply only where a caller runs them.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract()]
    public class Cluster : BaseDataContract 
    {
        /// <summary>
        /// Required rejects null, empty and whitespace-only names, and StringLength caps the name
        /// at 100 characters.
        /// </summary>
        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string Name { get; set; }

        [DataMember()]
        public short ClusterID { get; set; }

        [DataMember()]
        public short SPClusterCount { get; set; }

        [DataMember()]
        public List<string> SPs { get; set; }

        /// <summary>
        /// Required only rejects null, so on a non-nullable bool any value meets it, false
        /// included. The same holds for the other Required flags in this class.
        /// </summary>
        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public bool EnforceConsent { get; set; }

        [DataMember()]
        public Nullable<short> ConsentExpiryDays { get; set; }

        [DataMember()]
        public int InactivityThreshold { get; set; }

        [DataMember()]
        public int HousingInactivityThreshold { get; set; }

        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public bool EnableSharing { get; set; }

        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public bool RestrictClientSearch { get; set; }

        [DataMember()]
        public Nullable<short> TriggerMinAgeConsent { get; set; }

        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public bool EnableAttestation { get; set; }

        /// <summary>
        /// Nothing here requires either attestation text to be set when EnableAttestation is true.
        /// </summary>
        [DataMember()]
        public string AttestationTextEng { get; set; }

        [DataMember()]
        public string AttestationTextFr { get; set; }

        [DataMember()]
        public int RegistrationID { get; set; }

        [DataMember()]
        public bool ShelterStaysInHousing { get; set; }

        [DataMember()]
        public int DiversionFollowUpDays { get; set; }
    }
}
