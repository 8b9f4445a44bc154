/*
 * Names five logon outcomes valued 1 to 5, None being 1 rather than 0.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum LogOnStatus
    {
        None = 1,
        IsLockedOut = 2,
        InvalidUserPassword = 3,
        IsApproved = 4,
        MustChangePassword = 5
    }
}
