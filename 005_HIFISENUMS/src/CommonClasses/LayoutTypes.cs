/*
 * Names three layout kinds valued 1 to 3.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum LayoutTypes
    {
        Linear = 1,
        Grid = 2,
        Absolute = 3
    }
}
