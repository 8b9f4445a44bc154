/*
 * Names four help topic kinds valued 1 to 4, Default being 1, not the type's default 0.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum HIFISHelp_TopicTypes
    {
        Default = 1,
        Demonstration = 2,
        ChallengeYourself = 3,
        Simulation = 4
    }
}
