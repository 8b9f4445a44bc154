/*
 * Selects scheduled, actual or both, valued 1 to 3.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum Options
    {
        Scheduled = 1,
        Actual = 2,
        Both = 3
    }
}
