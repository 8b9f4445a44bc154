using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using Enums = HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules.VAT
{
    /// <summary>
    /// Abstract class to calculate Vulnerability assessments scoresheets
    /// </summary>
    internal abstract class A_VATCalculation
    {
        /// <summary>
        /// Summary Scoring Object for score calculations
        /// </summary>
        protected VATScoreSummary ScoreSummary;

        /// <summary>
        /// Abstract class constructor
        /// </summary>
        public A_VATCalculation()
        {
            // Every section starts at zero so a calculator that scores only some sections still
            // returns a complete summary with a valid total.
            ScoreSummary = new VATScoreSummary()
            {
                SSScore = 0,
                BNScore = 0,
                IMRScore = 0,
                MRScore = 0,
                OOScore = 0,
                MHScore = 0,
                SUScore = 0,
                CScore = 0,
                SBScore = 0,
                HScore = 0,
                TotalScore = 0
            };
        }

        /// <summary>
        /// Calculate overall scorebased on individual scores from the scoresheet
        /// </summary>
        /// <param name="answeredQuestions">List of VATQuestionAnswered</param>
        /// <returns>VATScoreSummary that will be saved in the database</returns>
        public virtual VATScoreSummary Calculate(List<VATQuestionAnswered> answeredQuestions)
        {
            // Each section receives only the answers whose question category matches it. An empty
            // list is passed, not null, when a category has no answers, so the hooks must handle
            // an empty list.
            ScoreSummary.SSScore = Calc_HistoryOfHousing
            (
                answeredQuestions.Where(aq => aq.QuestionTypeDetails.CategoryTypeID == (int)Enums.EnumVATQuestionCategoryQuestionType.HistoryOfHousing).ToList()
            );

            ScoreSummary.BNScore = Calc_Risk
            (
                answeredQuestions.Where(aq => aq.QuestionTypeDetails.CategoryTypeID == (int)Enums.EnumVATQuestionCategoryQuestionType.Risk).ToList()
            );

            ScoreSummary.IMRScore = Calc_Socialization
            (
               answeredQuestions.Where(aq => aq.QuestionTypeDetails.CategoryTypeID == (int)Enums.EnumVATQuestionCategoryQuestionType.Socialization).ToList()
            );

            ScoreSummary.MRScore = Calc_Wellness
            (
               answeredQuestions.Where(aq => aq.QuestionTypeDetails.CategoryTypeID == (int)Enums.EnumVATQuestionCategoryQuestionType.Wellness).ToList()
            );

            // The same Calc_Family hook scores all six family categories. Overriding it changes
            // OOScore, MHScore, SUScore, CScore, SBScore and HScore together; the list passed in
            // is the only thing that tells them apart.
            ScoreSummary.OOScore = Calc_Family
            (
                answeredQuestions.Where(aq => aq.QuestionTypeDetails.CategoryTypeID == (int)Enums.EnumVATQuestionCategoryQuestionType.Family).ToList()
            );

            ScoreSummary.MHScore = Calc_Family
            (
                answeredQuestions.Where(aq => aq.QuestionTypeDetails.CategoryTypeID == (int)Enums.EnumVATQuestionCategoryQuestionType.MHFamily).ToList()
            );

            ScoreSummary.SUScore = Calc_Family
            (
                answeredQuestions.Where(aq => aq.QuestionTypeDetails.CategoryTypeID == (int)Enums.EnumVATQuestionCategoryQuestionType.SUFamily).ToList()
            );

            ScoreSummary.CScore = Calc_Family
            (
                answeredQuestions.Where(aq => aq.QuestionTypeDetails.CategoryTypeID == (int)Enums.EnumVATQuestionCategoryQuestionType.CFamily).ToList()
            );

            ScoreSummary.SBScore = Calc_Family
            (
                answeredQuestions.Where(aq => aq.QuestionTypeDetails.CategoryTypeID == (int)Enums.EnumVATQuestionCategoryQuestionType.SBFamily).ToList()
            );

            ScoreSummary.HScore = Calc_Family
            (
                answeredQuestions.Where(aq => aq.QuestionTypeDetails.CategoryTypeID == (int)Enums.EnumVATQuestionCategoryQuestionType.HFamily).ToList()
            );

            // The total is the plain sum of the ten section fields. For example, sections scored
            // 2, 1, 0, 3 and six zeros give 6. Calc_AditionalCalc is not part of this sum.
            ScoreSummary.TotalScore = ScoreSummary.SSScore + ScoreSummary.BNScore + ScoreSummary.IMRScore + ScoreSummary.MRScore + ScoreSummary.OOScore +
                ScoreSummary.MHScore + ScoreSummary.SUScore + ScoreSummary.CScore + ScoreSummary.SBScore + ScoreSummary.HScore;
            // The same instance is returned on every call, so a second Calculate overwrites the
            // values a caller already holds.
            return ScoreSummary;
        }

        /// <summary>
        /// Check if the person is X years old or older
        /// </summary>
        /// <param name="DOB">Date of birth</param>
        /// <param name="yearsOverOrEqual">Person has to be over</param>
        /// <returns>True if person is over or equal</returns>
        protected bool IsOverOrEqual(DateTime DOB, int yearsOverOrEqual)
        {
            // Age in whole years is found by adding the elapsed time to 0001-01-01 and reading the
            // year. For example, a birth date 30 years and 2 months ago lands in year 31, and 31 -
            // 1 gives 30. A birth date later than now gives a negative span, and adding it to
            // 0001-01-01 throws.
            DateTime Zero = new DateTime(1, 1, 1);
            TimeSpan span = DateTime.Now - DOB;
            int age = (Zero + span).Year - 1;
            return age >= yearsOverOrEqual;
        }

        /// <summary>
        /// Check if the person is X years old or younger
        /// </summary>
        /// <param name="DOB">Date of birth</param>
        /// <param name="yearsUnderOrEqual">Person has to be younger</param>
        /// <returns>True if person is younger</returns>
        protected bool IsUnderOrEqual(DateTime DOB, int yearsUnderOrEqual)
        {
            DateTime Zero = new DateTime(1, 1, 1);
            TimeSpan span = DateTime.Now - DOB;
            int age = (Zero + span).Year - 1;
            return age <= yearsUnderOrEqual;
        }

        /// <summary>
        /// Additional calculation not covered by VAT
        /// NOTE: Do not activate if compliant with VAT
        /// </summary>
        /// <returns>Result of calculation</returns>
        protected virtual int Calc_AditionalCalc()
        {
            return 0;
        }

        /// <summary>
        /// Calculation for History of housing section
        /// </summary>
        /// <param name="answeredQuestions">List of VATQuestionAnswered</param>
        /// <returns>Result of calculation</returns>
        protected virtual int Calc_HistoryOfHousing(List<VATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }

        /// <summary>
        /// Calculation for Risk section
        /// </summary>
        /// <param name="answeredQuestions">List of VATQuestionAnswered</param>
        /// <returns>Result of calculation</returns>
        protected virtual int Calc_Risk(List<VATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }
        /// <summary>
        /// Calculation for Socialization section
        /// </summary>
        /// <param name="answeredQuestions">List of VATQuestionAnswered</param>
        /// <returns>Result of calculation</returns>
        protected virtual int Calc_Socialization(List<VATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }
        /// <summary>
        /// Calculation for Wellness and Self-Care section
        /// </summary>
        /// <param name="answeredQuestions">List of VATQuestionAnswered</param>
        /// <returns>Result of calculation</returns>
        protected virtual int Calc_Wellness(List<VATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }
        /// <summary>
        /// Calculation for the family sections
        /// </summary>
        /// <param name="answeredQuestions">List of VATQuestionAnswered</param>
        /// <returns>Result of calculation</returns>
        protected virtual int Calc_Family(List<VATQuestionAnswered> answeredQuestions)
        {
            return 0;
        }
    }
}
