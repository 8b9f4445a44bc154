/*
 * Names sixteen incident kinds valued 1 to 16 without gaps, in the alphabetical order of their
 * names.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum IncidentTypes
    {
        Accident = 1,
        CriminalActs = 2,
        Death = 3,
        DisruptiveBehaviour = 4,
        Fire = 5,
        Harassment = 6,
        MedicalOccurrence = 7,
        PhysicalAssaultAgainstClient = 8,
        PhysicalAssaultAgainstStaff = 9,
        PossibleOverdose = 10,
        PropertyDamage = 11,
        SelfHarm = 12,
        Theft = 13,
        Threats = 14,
        VerbalAbuseAgainstClient = 15,
        /// <summary>
        /// A member added after this line would take 17, outside that alphabetical order.
        /// </summary>
        VerbalAbuseAgainstStaff = 16
    }
}
