/*
 * Five veteran states numbered 1 to 5, with Unknown as 5.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum VenteranStateTypes
    {
        VeteranCanada = 1,
        VeteranAllies = 2,
        VeteranCivilian = 3,
        NonVeteran = 4,
        Unknown = 5
    }
}
