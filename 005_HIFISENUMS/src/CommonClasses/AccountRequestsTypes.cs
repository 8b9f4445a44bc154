/*
 * Names four account request states with explicit values 1506 to 1509, none of them zero.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum AccountRequestsTypes
    {
        ParentKey = 1506,
        Requested = 1507,
        Accepted = 1508,
        Rejected = 1509
    }
}
