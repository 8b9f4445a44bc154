/*
 * Names six family-change intentions valued 0 to 5; an unassigned field holds StatusQuo, which is
 * 0.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ClientFamilyIntensions
    {
        StatusQuo = 0,
        BecomimingSingle = 1,
        BecommingFamilyHead = 2,
        JoiningFamily = 3,
        JoiningFamilyAsFamilyHead = 4,
        CreatingNewFamilyDefaultingToFamilyHead = 5
    }
}
