/*
 * Names five confirmable actions valued 1 to 5.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ConfirmActionTypes
    {
        Undo = 1,
        Delete = 2,
        Close = 3,
        Archive = 4,
        Deactivate = 5
    }
}
