/*
 * Lists the point-in-time surveys in one shift that still have an unlinked partner or other adult,
 * meaning a family member answer with no PitSurveyNo. The query builds each survey together with
 * its family roles, turns the results into a list, fills each survey's Comment from those roles,
 * and returns only the surveys.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class PitEventsBusinessRules:BaseBusinessRules
    {
        #region METHODS
        #region Family
        /// <summary>
        /// GetFamilySurveyList method use to retrieve Family Survey List 
        /// </summary>
        /// <param name="shiftID"></param>
        /// <param name="authentication"></param>
        /// <returns>returns list of Pit Survey </returns>
        internal List<PitSurvey> GetFamilySurveyList(int shiftID, Authentication authentication)
        {
            // A survey qualifies only if some answer has a Partner or OtherAdult family entry with
            // a null PitSurveyNo. ReasonForAbandonedFreeText holds the first numeric top-level
            // answer, cut to an int. familyAnswerList reads roles from the first answer that has
            // any family entries; the filter makes that answer non-null, but it may not be the one
            // that matched, so the list can be empty.
            var familySurveys = (from s in drPitSurveys.Get()
                                 where s.ShiftID == shiftID
                                && s.HIFIS_PiTQuestionsAnswers
                                    .Any(qa => qa.HIFIS_PiTFamilyMemberAnswers.Any(fa => (fa.FamilyMemberRole == (short)PitFamilyMemberTypes.Partner || fa.FamilyMemberRole == (short)PitFamilyMemberTypes.OtherAdult) && fa.PitSurveyNo == null))
                                
                                 select new { survey = new PitSurvey() { 
                                     PitSurveyID = s.PitSurveyID,
                                     SurveyNo = s.SurveyNo,
                                     ShiftTime = s.ShiftTime,
                                     SurveyIdentifier = s.SurveyIdentifier,
                                     Location = s.Location,
                                     ReasonForAbandonedFreeText = s.HIFIS_PiTQuestionsAnswers
                                                                  .Where(q => q.HIFIS_PiTQuestions.QuestionTypeID == (short)PitQuestionTypes.Numeric && q.HIFIS_PiTQuestions.ParentOfQuestionID == null)
                                                                  .Select(q => ((int)q.NumericValue).ToString()).FirstOrDefault()
                                  },
                                     familyAnswerList = s.HIFIS_PiTQuestionsAnswers.Where(qa => qa.HIFIS_PiTFamilyMemberAnswers.Count > 0).Select(qa => qa.HIFIS_PiTFamilyMemberAnswers.Where(fa => fa.PitSurveyNo == null).Select(fa => fa.FamilyMemberRole)).FirstOrDefault()
                                 }).ToList();

            foreach (var surveys in familySurveys)
            {
                // Comment carries the unlinked roles as numbers, e.g. role values 3 and 5 give
                // "3,5"; an empty list gives an empty string.
                surveys.survey.Comment = string.Join(",", surveys.familyAnswerList.Select(item => item.ToString()).ToArray());
            }

            // The anonymous wrapper is dropped once Comment is set.
            List<PitSurvey> pitSurveys = familySurveys.Select(s => s.survey).ToList();
            return pitSurveys;
        } 
        #endregion
    
        #endregion
    }
}
