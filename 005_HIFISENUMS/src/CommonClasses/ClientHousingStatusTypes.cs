/*
 * Names eight housing statuses valued 1 to 8, plus one alias.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ClientHousingStatusTypes
    {
        Housed = 1,
        Homeless = 2,
        ChronicallyHomeless = 3,
        Unknown = 4,
        Transitional = 5,
        SuspectedHomeless = 6,
        SuspectedChronicallyHomeless = 7,
        PublicInstitution = 8,
        /// <summary>
        /// Default equals Unknown, 4, yet default(ClientHousingStatusTypes) is still 0, not this
        /// member.
        /// </summary>
        Default = Unknown
    }
}
