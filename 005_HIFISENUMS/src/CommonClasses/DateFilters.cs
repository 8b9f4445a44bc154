/*
 * Names four date filter spans with the non-consecutive values 1, 7, 30 and 365.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum DateFilters
    {
        Day = 1,
        Week = 7,
        Month = 30,
        Year = 365
    }
}
