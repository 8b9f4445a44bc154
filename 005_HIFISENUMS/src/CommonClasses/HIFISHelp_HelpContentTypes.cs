/*
 * Names help content kinds valued 1 to 6 and 10 to 15; nothing is declared at 7, 8 or 9.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum HIFISHelp_HelpContentTypes
    {
        HowToRichText = 1,
        KeyPoint = 2,
        ShowMeLearnHow = 3,
        StepByStep = 4,
        ChallengeYourself = 5,
        Image = 6,
        HelpfulHint = 10,
        Simulation = 11,
        RelatedHelp = 12,
        Demonstration = 13,
        QuizQuestionTF = 14,
        QuizQuestionMulti = 15
    }
}
