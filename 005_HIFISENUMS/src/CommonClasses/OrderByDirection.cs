/*
 * Names two sort directions; ASC is an alias of Ascending, value 1.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum OrderByDirection
    {
        Ascending = 1,
        Descending = 2,
        ASC = Ascending
    }
}
