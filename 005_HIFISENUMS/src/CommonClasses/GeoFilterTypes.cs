/*
 * Names three geographic filter modes valued 1 to 3, Either being 3.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum GeoFilterTypes
    {
        ReferFrom = 1,
        ReferTo = 2,
        Either = 3
    }
}
