/*
 * Names group kinds 1, 5 and 10; CaseFile and FAMILY are aliases of Family.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum GroupTypes
    {
        Family = 1,
        EmergencyContact = 5,
        Adversary = 10,
        CaseFile = Family,
        FAMILY = Family
    }
}
