/*
 * Lists why a stay or service ended as integer codes. Default = 0 is the value of an unset field.
 * The named reasons run without gaps from 1 to 31.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ReasonForDischargeTypes
    {
        /// <summary>
        /// Zero is what a new variable or field of this enum holds until set, so this value can
        /// mean that no reason was recorded.
        /// </summary>
        Default = 0,
        AdmittedToHospitalMedical = 1,
        AdmittedToHospitalPsychiatric = 2,
        BlockBookOut = 3,
        CompletedProgram = 4,
        ContinuedOrReferredToAnotherShelterCentre = 5,
        Deceased = 6,
        Detoxification = 7,
        DisagreementWithRules = 8,
        ExpelledBarredSuspended = 9,
        HousedIndependent = 10,
        HousedPrivateMarket = 11,
        HousedSubsidized = 12,
        HousedSupportiveSupported = 13,
        LeftArea = 14,
        MovedInWithPartnerFamilyFriendsRelative = 15,
        NeedsCouldNotBeMet = 16,
        ReachedMaximumTimeAllowed = 17,
        RecoveryProgram = 18,
        ReturnedToPartner = 19,
        ReturnedToPreviousAddress = 20,
        WentToAnotherShelter = 21,
        WhereaboutsUnknown = 22,
        HousedResidentialCareFacility = 23,
        TreatmentProgramMedical = 24,
        TreatmentProgramPsychiatric = 25,
        TreatmentProgramSubstance = 26,        
        CorrectionsJail = 27,        
        ReferredToAnotherProgramWithinAgency = 28,
        IneligibleForService = 29,
        /// <summary>
        /// A new reason appended after CloseReservation would keep the range contiguous at 32.
        /// </summary>
        ReturnedToStreet = 30,
        CloseReservation =31
    }
}
