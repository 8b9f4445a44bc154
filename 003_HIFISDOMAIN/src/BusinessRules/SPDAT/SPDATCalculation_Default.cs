using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules.SPDAT
{
    /// <summary>
    /// General SPDAT calculation: each answered question scores its ScoreValue, else 1 for a Yes that was not refused,
    /// into the section named by its category (HIFIS_SPDAT_AssessmentCategoryTypes: 1 history of housing and homelessness,
    /// 2 risks, 3 socialization and daily functioning, 4 wellness, 5 family unit); a question without one of these
    /// categories counts as general information. TotalScore is the sum of the sections (A_SPDATCalculation.Calculate).
    /// </summary>
    internal class SPDATCalculation_Default : A_SPDATCalculation
    {
        /// <summary>
        /// These values match the CategoryTypeID values described above; 0 is used only as the
        /// fallback bucket.
        /// </summary>
        private const short GeneralInformation = 0, HistoryOfHousing = 1, Risks = 2, Socialization = 3, Wellness = 4, FamilyUnit = 5;

        /// <summary>
        /// A question without QuestionTypeDetails, or with a category outside 1..5, falls back to
        /// general information, so every answer lands in exactly one section.
        /// </summary>
        private static short Category(SPDATQuestionAnswered q) =>
            q.QuestionTypeDetails?.CategoryTypeID is short c && c >= HistoryOfHousing && c <= FamilyUnit ? c : GeneralInformation;

        /// <summary>
        /// A stored ScoreValue wins over the Yes/No answer. With a null ScoreValue, only a Yes that
        /// was not refused gives 1. Example: ScoreValue 3, null with Yes, and null with refused Yes
        /// give 3 + 1 + 0 = 4.
        /// </summary>
        private static int Score(List<SPDATQuestionAnswered> answeredQuestions, short category) =>
            answeredQuestions.Where(q => Category(q) == category).Sum(q => q.ScoreValue ?? (q.ScoreYN == true && !q.RefusedYN ? 1 : 0));

        protected override int Calc_GeneralInformation(List<SPDATQuestionAnswered> answeredQuestions) => Score(answeredQuestions, GeneralInformation);
        protected override int Calc_HistoryOfHousing(List<SPDATQuestionAnswered> answeredQuestions) => Score(answeredQuestions, HistoryOfHousing);
        protected override int Calc_Risks(List<SPDATQuestionAnswered> answeredQuestions) => Score(answeredQuestions, Risks);
        protected override int Calc_SocializationDailyFunctioning(List<SPDATQuestionAnswered> answeredQuestions) => Score(answeredQuestions, Socialization);
        protected override int Calc_Wellness(List<SPDATQuestionAnswered> answeredQuestions) => Score(answeredQuestions, Wellness);
        protected override int Calc_FamilyUnit(List<SPDATQuestionAnswered> answeredQuestions) => Score(answeredQuestions, FamilyUnit);
    }
}
