/*
 * Holds the full set of a client's vital details sent over WCF: identity, birth and death data,
 * status codes, consent, attestation, stealth and housing flags. It is also the base of
 * ClientFamily, so every field here travels with family records too. Validation comes from
 * DataAnnotations attributes. On nullable codes such as CitizenshipTypeID, AboriginalIndicatorID
 * and VeteranStateID, [Required] makes null fail validation although the type permits it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientVitals : BaseDataContract
    {
        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        [Required]
        [StringLength(50)]
        public string FirstName { get; set; }

        [DataMember]
        [Required]
        [StringLength(50)]
        public string LastName { get; set; }

        [DataMember]
        [StringLength(50)]
        public string MiddleName { get; set; }

        [DataMember]
        public string MetaDataSearch { get; set; }

        [DataMember]
        [Required]
        public Int16 GenderTypeID { get; set; }

        [DataMember]
        public string Gender { get; set; }

        [DataMember]
        public Int16 StatusTypeID { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        [Required]
        public Int16 ClientStateTypeID { get; set; }

        [DataMember]
        public Int16 ClusterID { get; set; }

        [DataMember]
        [StringLength(50)]
        public string Aka1 { get; set; }

        [DataMember]
        [StringLength(50)]
        public string Aka2 { get; set; }

        /// <summary>
        /// DOB is nullable but Required, so an instance passes validation only once a date is set.
        /// </summary>
        [DataMember]
        [Required]
        public DateTime? DOB { get; set; }

        /// <summary>
        /// CountryOfBirth is Int16? here while ProvinceOfBirth and CityOfBirth are int?, so a value
        /// above 32767 cannot be stored in it.
        /// </summary>
        [DataMember]
        public Int16? CountryOfBirth { get; set; }

        [DataMember]
        public int? ProvinceOfBirth { get; set; }

        /// <summary>
        /// Canada and UnitedStates are read-only properties returning the constants 1 and 2. They
        /// carry no [DataMember], so DataContractSerializer leaves them out of the message and a
        /// client receives neither.
        /// </summary>
        public int Canada { get { return 1; } }
        public int UnitedStates { get { return 2; } }
        [DataMember]
        [StringLength(50)]
        public string ProvinceFreeText { get; set; }

        [DataMember]
        public int? CityOfBirth { get; set; }

        [DataMember]
        [StringLength(50)]
        public string CityFreeText { get; set; }

        [DataMember]
        public bool DOBDateFirmYNbool { get; set; }

        [DataMember]
        public Int16? AproximativeAge { get; set; }

        [DataMember]
        public DateTime? DOD { get; set; }

        [DataMember]
        public bool DODApproxYN { get; set; }

        [DataMember]
        public string InfoVerifiedYN { get; set; }

        [DataMember]
        public string DisabilityYN { get; set; }

        [DataMember]
        public string MedicAlertYN { get; set; }

        [DataMember]
        public Int16? CauseOfDeathTypeID { get; set; }

        [DataMember]
        public string FileNumber { get; set; }

        [DataMember]
        [Required]
        public Int16? CitizenshipTypeID { get; set; }

        [DataMember]
        [Required]
        public Int16? AboriginalIndicatorID { get; set; }

        [DataMember]
        [Required]
        public Int16? VeteranStateID { get; set; }

        /// <summary>
        /// IsStealthYN and IsStealthYNbool are independent auto-properties, so assigning one leaves
        /// the other unchanged. Required applies only to the string, rejecting null, empty or
        /// whitespace text.
        /// </summary>
        [DataMember]
        [Required]
        public string IsStealthYN { get; set; }

        [DataMember]
        public bool IsStealthYNbool { get; set; }

        [DataMember]
        public bool IsInFamily { get; set; }

        [DataMember]
        public Int16? GeoRegionTypeID { get; set; }

        [DataMember]
        public int PersonID { get; set; }

        [DataMember]
        public bool CurrentOrgAttestation { get; set; }

        [DataMember]
        public bool CurrentOrgConfirmedAttestation { get; set; }

        [DataMember]
        public int CurrentOrgAttestationUser { get; set; }

        [DataMember]
        public bool HasActiveConsent { get; set; }

        [DataMember]
        public Int16? ConsentTypeID { get; set; }

        [DataMember]
        public int? ConsentOrg { get; set; }

        [DataMember]
        public DateTime? LastCheckedHousingHistory { get; set; }

        [DataMember]
        [Required]
        public Int16 ClientHousingStatusTypeID { get; set; }

        [DataMember]
        public bool HasActiveWatchConcern { get; set; }

        /// <summary>
        /// Required on a list rejects only null, so an empty list passes validation. The list has
        /// no initializer, so it is null on a new instance.
        /// </summary>
        [DataMember]
        [Required]
        public List<Int16> ClientRacialIdentitiesTypeID { get; set; }

        [DataMember]
        public bool IsChronicallyHomelessYN { get; set; }
    }
}
