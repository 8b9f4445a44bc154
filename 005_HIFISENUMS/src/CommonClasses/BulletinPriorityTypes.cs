/*
 * Names bulletin priorities so that High has the smallest value, 1, and Low the largest, 3.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum BulletinPriorityTypes
    {
        High = 1,
        Normal = 2,
        Low = 3
    }
}
