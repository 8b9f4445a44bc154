/*
 * Names six pay frequencies valued 1 to 6, hourly through yearly.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PayFrequencyTypes
    {
        Hourly = 1,
        Daily = 2,
        Weekly = 3,
        Bi_Weekly = 4,
        Monthly = 5,
        Yearly = 6
    }
}
