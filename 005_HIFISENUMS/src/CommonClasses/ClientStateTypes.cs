/*
 * Names four client states valued 1 to 4; the last three members are aliases of Deceased and
 * InActive.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ClientStateTypes
    {
        Active = 1,
        Deceased = 2,
        InActive = 3,
        Archived = 4,
        Inactive = InActive,
        Dead = Deceased,
        Historical = InActive
    }
}
