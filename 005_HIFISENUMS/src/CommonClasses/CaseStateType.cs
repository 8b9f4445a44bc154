/*
 * Names one open state and two closed outcomes, valued 1 to 3.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum CaseStateType
    {
        Open = 1,
        ClosedSuccess = 2,
        ClosedGoalNotMet = 3
    }
}
