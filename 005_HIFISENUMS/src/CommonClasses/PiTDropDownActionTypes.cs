/*
 * Names four drop-down actions valued 1 to 4.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PiTDropDownActionTypes
    {
        EnableQuestion = 1,
        DisableQuestion = 2,
        StartSurvey = 3,
        EndSurvey = 4
    }
}
