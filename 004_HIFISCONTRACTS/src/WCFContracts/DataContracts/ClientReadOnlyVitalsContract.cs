/*
 * Flattened snapshot of a client's identity and status, sent as one serializable message. It holds
 * names and aliases, birth date or approximate age, file number, and many status flags covering
 * bars, bulletins, consents, attestation, family membership, housing and chronic homelessness.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientReadOnlyVitals
    {
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        public int PersonID { get; set; }
        [DataMember]
        public short ClusterID { get; set; }

        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string LastName { get; set; }
        [DataMember]
        public string MiddleName { get; set; }
        [DataMember]
        public short GenderID { get; set; }
        [DataMember]
        public short ClientStateTypeID { get; set; }
        [DataMember]
        public string Aka1 { get; set; }
        [DataMember]
        public string Aka2 { get; set; }
        /// <summary>
        /// DOB is nullable, and DOBDateFirmYNbool and AproximativeAge sit beside it. Nothing here
        /// ties the three together, so readers must handle a null DOB on their own.
        /// </summary>
        [DataMember]
        public DateTime? DOB { get; set; }
        [DataMember]
        public bool DOBDateFirmYNbool { get; set; }
        [DataMember]
        public short? AproximativeAge { get; set; }
        [DataMember]
        public string FileNumber { get; set; }
        [DataMember]
        public bool HasPicture { get; set; }
        [DataMember]
        public string StaysCurrentStatus { get; set; }
        [DataMember]
        public bool HasActiveBar { get; set; }
        [DataMember]
        public bool HasActiveDiversionAttempt { get; set; }
        [DataMember]
        public bool HasActiveBulletin { get; set; }
        [DataMember]
        public bool HasActiveBehaviourFactor { get; set; }
        [DataMember]
        public bool HasActiveWatchConcern { get; set; }
        [DataMember]
        public bool HasActiveConsent { get; set; }
        [DataMember]
        public bool CurrentOrgAttestation { get; set; }
        [DataMember]
        public bool CurrentOrgConfirmedAttestation { get; set; }
        [DataMember]
        public int CurrentOrgAttestationUser { get; set; }
        /// <summary>
        /// FamilyMemberCount and IsInFamily are set independently, and nothing here keeps them
        /// consistent.
        /// </summary>
        [DataMember]
        public int FamilyMemberCount { get; set; }
        [DataMember]
        public bool IsInFamily { get; set; }
        /// <summary>
        /// Yes/no values come in two forms. DisabilityYN, MedicAlertYN and isStealthYN are strings,
        /// while InfoVerfiedYN and IsChronicallyHomelessYN are bools, so each must be read in its
        /// own type.
        /// </summary>
        [DataMember]
        public string DisabilityYN { get; set; }
        [DataMember]
        public string MedicAlertYN { get; set; }
        [DataMember]
        public bool InfoVerfiedYN { get; set; }
        [DataMember]
        public bool ClientHasAllRequiredAttributes { get; set; }
        [DataMember]
        public string GeoRegionTypeName { get; set; }
        /// <summary>
        /// ConsentTypeID and ConsentOrg are nullable. HasActiveConsent, by contrast, is a plain
        /// bool that defaults to false when absent.
        /// </summary>
        [DataMember]
        public short? ConsentTypeID { get; set; }
        [DataMember]
        public int? ConsentOrg { get; set; }
        [DataMember]
        public short ClientHousingStatusTypeID { get; set; }
        [DataMember]
        public bool IsChronicallyHomelessYN { get; set; }
        [DataMember]
        public string isStealthYN { get; set; }
        [DataMember]
        public short? AboriginalIndicatorID { get; set; }
    }
}
