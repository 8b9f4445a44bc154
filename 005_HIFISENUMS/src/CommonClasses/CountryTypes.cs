/*
 * Names two countries, valued 1 and 2, with no zero member.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum CountryTypes
    {
        Canada = 1,
        UnitedStates = 2
    }
}
