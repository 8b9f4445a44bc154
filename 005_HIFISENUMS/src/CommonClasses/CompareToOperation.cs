/*
 * Names five comparison operators valued 0 to 4, so EqualTo is the default value.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum CompareToOperation
    {
        EqualTo = 0,
        LessThan = 1,
        GreaterThan = 2,
        LessThanEqualTo = 3,
        GreaterThanEqualTo = 4
    }
}
