/*
 * Holds one entity member, Area, with value 1.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum HifisEntities
    {
        Area = 1,
    }
}
