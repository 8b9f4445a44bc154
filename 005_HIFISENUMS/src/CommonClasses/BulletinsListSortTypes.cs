/*
 * Names four bulletin list orderings; the descending orders take 1 and 2, the ascending ones 3 and
 * 4.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum BulletinsListSortTypes
    {
        DateDesc = 1,
        PriorityDesc = 2,
        DateAsc = 3,
        PriorityAsc = 4
    }
}
