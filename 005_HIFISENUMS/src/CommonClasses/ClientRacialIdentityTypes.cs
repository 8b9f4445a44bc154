/*
 * Names fifteen racial identity answers valued 1 to 15 without gaps, including the non-answers at
 * 14 and 15.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ClientRacialIdentityTypes
    {
        /// <summary>
        /// Listed at 1, so a field never set holds 0 rather than InformationMissing.
        /// </summary>
        InformationMissing = 1,
        Arab = 2,
        AsianEast = 3,
        AsianSouthEast = 4,
        AsianSouthOrIndoCaribbean = 5,
        AsianWest = 6,
        BlackCanadianOrAmerican = 7,
        BlackAfrican = 8,
        BlackAfroCaribbeanOrAfroLatinx = 9,
        LatinAmerican = 10,
        White = 11,
        NotListed = 12,
        IdentifyAsIndigenousOnly = 13,
        DontKnow = 14,
        DeclineToAnswer = 15,
    }
}
