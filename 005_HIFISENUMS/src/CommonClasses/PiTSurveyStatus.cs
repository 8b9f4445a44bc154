/*
 * Names three survey states with explicit values 73, 67 and 65, declared out of numeric order.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PiTSurveyStatus
    {
		Incomplete = 73,
        Complete = 67,
		Abandoned = 65
    }
}
