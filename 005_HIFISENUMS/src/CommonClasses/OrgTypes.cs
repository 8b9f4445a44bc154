/*
 * Names two organization kinds with explicit values 12 and 13.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum OrgTypes
    {
        SP = 12,
        test = 13
    }
}
