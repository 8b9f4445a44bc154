/*
 * Names four volunteer upload outcomes valued 1 to 4, each with one alias, such as Created for
 * NewUser.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PiTUploadedVolunteerStatus
    {
        NewUser = 1,
        OldUserRightAdded = 2,
        OldUserRightNotAdded = 3,
        NoUser = 4,
        Created = NewUser,
        Updated = OldUserRightAdded,
        Unchanged = OldUserRightNotAdded,
        Failed = NoUser,
    }
}
