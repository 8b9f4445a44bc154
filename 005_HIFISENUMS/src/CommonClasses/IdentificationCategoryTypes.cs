/*
 * Names identification kinds valued 1 to 14, then 18 and 19; no member takes 15 to 17.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum IdentificationCategoryTypes
    {
        DriversLicence = 1,
        HealthCard = 2,
        SocialInsuranceNumber = 3,
        Passport = 4,
        BirthCertificate = 5,
        VeteransServiceNumber = 6,
        IndianStatusRegistrationNumber = 7,
        CitizenshipCard = 8,
        PermanentResidentCard = 9,
        LibraryCard = 10,
        StudentID = 11,
        PublicTransitID = 12,
        EmployeeID = 13,
        CorrectionalReleasePapers = 14,
        /// <summary>
        /// PersonalPictureDefault, 18, and PersonalPicture, 19, are separate members, not aliases.
        /// </summary>
        PersonalPictureDefault = 18,
        PersonalPicture = 19
    }
}
