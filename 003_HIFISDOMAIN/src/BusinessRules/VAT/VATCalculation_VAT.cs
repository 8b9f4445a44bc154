/*
 * Scores an assessment by reading each answered question's own score and component code, rather
 * than grouping questions by category and calling the base class's section methods. Every score
 * goes into the total, and components "1" to "10" also set one section field on the summary
 * inherited from the base class, whose fields start at zero.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessRules.VAT
{
    /// <summary>
    /// Class for calculating Vulnerability scoresheets based on the original VAT calculations
    /// </summary>
    internal class VATCalculation_VAT : A_VATCalculation
    {
        public override VATScoreSummary Calculate(List<VATQuestionAnswered> answeredQuestions)
        {
            foreach (var question in answeredQuestions)
            {
                // Every question's score is added here, including questions whose component
                // matches no case below.
                ScoreSummary.TotalScore += question.ScoreValue.Value;

                // A later question with the same component overwrites the earlier section value,
                // but both stay in the total; for example, scores 2 then 3 for "4" give MRScore 3
                // and add 5.
                switch (question.Component)
                {
                    case "1":
                        ScoreSummary.SSScore = (int)question.ScoreValue.Value;
                        break;

                    case "2":
                        ScoreSummary.BNScore = (int)question.ScoreValue.Value;
                        break;

                    case "3":
                        ScoreSummary.IMRScore = (int)question.ScoreValue.Value;
                        break;

                    case "4":
                        ScoreSummary.MRScore = (int)question.ScoreValue.Value;
                        break;

                    case "5":
                        ScoreSummary.OOScore = (int)question.ScoreValue.Value;
                        break;

                    case "6":
                        ScoreSummary.MHScore = (int)question.ScoreValue.Value;
                        break;

                    case "7":
                        ScoreSummary.SUScore = (int)question.ScoreValue.Value;
                        break;

                    case "8":
                        ScoreSummary.CScore = (int)question.ScoreValue.Value;
                        break;

                    case "9":
                        ScoreSummary.SBScore = (int)question.ScoreValue.Value;
                        break;

                    case "10":
                        ScoreSummary.HScore = (int)question.ScoreValue.Value;
                        break;
                }
            }
            return ScoreSummary;
        }
    }
}
