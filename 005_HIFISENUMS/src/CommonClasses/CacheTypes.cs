/*
 * Names two cache kinds, valued 1 and 2, with no zero member.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum CacheTypes
    {
        Mandatories = 1,
        ReadOnly = 2
    }
}
