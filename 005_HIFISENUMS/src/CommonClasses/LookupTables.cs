/*
 * Names five lookup table keys with explicit values 11, 26, 74, 75 and 176.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum LookupTables
    {
        HIFIS_HouseTypes = 11,
        HIFIS_GroupRoleTypes = 26,
        HIFIS_DesiredOutcomeTypes = 74,
        HIFIS_GroupTypes = 75,
        HIFIS_SessionActivitiesTypes = 176
    }
}
