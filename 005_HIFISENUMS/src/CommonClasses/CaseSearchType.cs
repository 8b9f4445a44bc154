/*
 * Selects open, closed or all cases, with All listed as its own member valued 3.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum CaseSearchType
    {
        Open = 1,
        Closed = 2,
        All = 3
    }
}
