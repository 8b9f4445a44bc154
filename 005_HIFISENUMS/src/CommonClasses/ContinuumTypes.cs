/*
 * Names two continuum kinds, valued 1 and 2.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ContinuumTypes
    {
        Custom = 1,
        ReachingHome = 2
    }
}
