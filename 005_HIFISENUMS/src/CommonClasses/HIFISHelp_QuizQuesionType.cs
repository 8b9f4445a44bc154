/*
 * Names the two quiz question kinds, valued 1 and 2.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum HIFISHelp_QuizQuesionType
    {
        TrueFalse = 1,
        Multi = 2
    }
}
