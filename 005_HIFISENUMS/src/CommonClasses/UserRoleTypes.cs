/*
 * Lists five user roles numbered 1 to 5, so zero names no role.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum UserRoleTypes
    {
        Administrator = 1,
        Supervisor = 2,
        User = 3,
        Service = 4,
        Client = 5
    }
}
