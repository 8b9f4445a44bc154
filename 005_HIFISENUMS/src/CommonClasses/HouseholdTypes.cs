/*
 * Names four household kinds valued 1 to 4.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum HouseholdTypes
    {
        FamilyHead = 1,
        FamilyMember = 2,
        Youth = 3,
        Single = 4
    }
}
