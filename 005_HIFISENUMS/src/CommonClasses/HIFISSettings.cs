/*
 * Names five setting keys valued 1 to 5 without gaps.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum HIFISSettings
    {
        ChildrenMaxAge = 1,
        YouthMaxAge = 2,
        FamilyHeadMinimumAge = 3,
        HIFISImplementationCode = 4,
        OrgIdOfInstallation = 5
    }
}
