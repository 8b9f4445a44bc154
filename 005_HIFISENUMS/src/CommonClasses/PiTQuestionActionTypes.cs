/*
 * Names two question actions, valued 1 and 2.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PiTQuestionActionTypes
    {
        SetQuestionAsanswered = 1,
        EmptyQuestion = 2
    }
}
