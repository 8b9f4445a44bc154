/*
 * Names six question and survey actions valued 1 to 6.
 */
namespace HIFIS.ENUMS.CommonClasses
{
	public enum PitQuestionActions
	{
		QuestionEnabled = 1,
		QuestionDisabled = 2,
		StartSurvey = 3,
		EndSurvey = 4,
		RestoreQuestion = 5,
		QuestionAnswered = 6
	}
}
