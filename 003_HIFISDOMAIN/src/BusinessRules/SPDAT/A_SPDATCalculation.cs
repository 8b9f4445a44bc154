using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessRules.SPDAT
{
    /// <summary>
    /// Abstract class to calculate SPDAT assessment scores
    /// </summary>
    internal abstract class A_SPDATCalculation
    {
        /// <summary>
        /// Summary Scoring Object for score calculations
        /// </summary>
        protected ScoreSummary ScoreSummary;

        /// <summary>
        /// Abstract class constructor
        /// </summary>
        public A_SPDATCalculation()
        {
            // Every section starts at 0, so a subclass that overrides only some section methods
            // still returns a complete summary. The sections it leaves alone count 0 toward the
            // total.
            ScoreSummary = new ScoreSummary()
            {
                GIScore = 0,
                HHHScore = 0,
                RiskScore = 0,
                SDFScore = 0,
                WellnessScore = 0,
                FamilyScore = 0,
                PresentingNeedScore = 0,
                VulnerabilitiesHousingSupportNeedScore = 0,
                ChildrenWithinTheHouseHoldScore = 0,
                TotalScore = 0
            };
        }

        /// <summary>
        /// Calculate overall score based on the scores of each section of the assessment
        /// </summary>
        /// <param name="answeredQuestions">List of SPDATQuestionAnswered</param>
        /// <returns>ScoreSummary that will be saved in the database</returns>
        public virtual ScoreSummary Calculate(List<SPDATQuestionAnswered> answeredQuestions)
        {
            // Each section method gets the full answer list and must pick out its own questions.
            // No section receives a pre-filtered subset, and the sections do not depend on one
            // another's results.
            ScoreSummary.GIScore = Calc_GeneralInformation(answeredQuestions);
            ScoreSummary.HHHScore = Calc_HistoryOfHousing(answeredQuestions);
            ScoreSummary.RiskScore = Calc_Risks(answeredQuestions);
            ScoreSummary.SDFScore = Calc_SocializationDailyFunctioning(answeredQuestions);
            ScoreSummary.WellnessScore = Calc_Wellness(answeredQuestions);
            ScoreSummary.FamilyScore = Calc_FamilyUnit(answeredQuestions);
            ScoreSummary.PresentingNeedScore = Calc_PresentingNeeds(answeredQuestions);
            ScoreSummary.VulnerabilitiesHousingSupportNeedScore = Calc_VulnerabilitiesHousingSupportNeed(answeredQuestions);
            ScoreSummary.ChildrenWithinTheHouseHoldScore = Calc_ChildrenWithinTheHouseHoldScore(answeredQuestions);

            // The total is the plain, unweighted sum of the nine sections: for example 2, 1 and 5
            // with the rest at 0 give 7. It is summed after every section is set, so a section
            // changed after this line is not reflected in TotalScore.
            ScoreSummary.TotalScore = ScoreSummary.GIScore + ScoreSummary.HHHScore + ScoreSummary.RiskScore + ScoreSummary.SDFScore +
                ScoreSummary.WellnessScore + ScoreSummary.FamilyScore + ScoreSummary.PresentingNeedScore +
                ScoreSummary.VulnerabilitiesHousingSupportNeedScore + ScoreSummary.ChildrenWithinTheHouseHoldScore;
            // The same ScoreSummary instance is returned on every call, so a second Calculate on
            // one calculator overwrites values a caller may still hold.
            return ScoreSummary;
        }

        /// <summary>
        /// Calculation for the General information section
        /// </summary>
        protected virtual int Calc_GeneralInformation(List<SPDATQuestionAnswered> answeredQuestions)
        {
            // The base scores 0 for every section; a calculation type scores a section only by
            // overriding its method.
            return 0;
        }

        /// <summary>
        /// Calculation for the History of housing and homelessness section
        /// </summary>
        protected virtual int Calc_HistoryOfHousing(List<SPDATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }

        /// <summary>
        /// Calculation for the Risks section
        /// </summary>
        protected virtual int Calc_Risks(List<SPDATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }

        /// <summary>
        /// Calculation for the Socialization and daily functioning section
        /// </summary>
        protected virtual int Calc_SocializationDailyFunctioning(List<SPDATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }

        /// <summary>
        /// Calculation for the Wellness section
        /// </summary>
        protected virtual int Calc_Wellness(List<SPDATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }

        /// <summary>
        /// Calculation for the Family unit section
        /// </summary>
        protected virtual int Calc_FamilyUnit(List<SPDATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }

        /// <summary>
        /// Calculation for the Presenting needs section
        /// </summary>
        protected virtual int Calc_PresentingNeeds(List<SPDATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }

        /// <summary>
        /// Calculation for the Vulnerabilities and housing support needs section
        /// </summary>
        protected virtual int Calc_VulnerabilitiesHousingSupportNeed(List<SPDATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }

        /// <summary>
        /// Calculation for the Children within the household section
        /// </summary>
        protected virtual int Calc_ChildrenWithinTheHouseHoldScore(List<SPDATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }
    }
}
