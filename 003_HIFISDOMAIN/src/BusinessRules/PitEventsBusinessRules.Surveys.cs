/*
 * Reads and writes point-in-time survey records for a questionnaire: it lists them, finds a user's
 * in-progress survey, creates blank live surveys already seeded with answer rows, updates a survey
 * and its answers, changes status, abandons, removes, and looks up identifiers by prefix. Contract
 * objects are turned into entities with ToEF, written through the repositories and committed with
 * UnitOfWork.SaveChanges. Most write methods report their outcome in a WCFValidationResult built
 * with false, set ObjectID only after a successful save, and route any exception through Helper
 * instead of throwing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{

    internal partial class PitEventsBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// When UserID is given, only surveys that user created are returned. ToList runs the query
        /// before ToWCFMini, so the mapping happens in memory. Because Select is lazy, the mapping
        /// runs again each time the result is enumerated.
        /// </summary>
        internal IEnumerable<PitSurvey> GetPitSurveysList(int questionnaireID, Authentication authentication, int? UserID = null)
        {
            if (UserID is null)
            {
                return drPitSurveys.Get(filter: ef => ef.PiTQuestionnaireID == questionnaireID).ToList().Select(ef => ef.ToWCFMini(authentication));
            }
            else
            {
                return drPitSurveys.Get(filter: ef => ef.PiTQuestionnaireID == questionnaireID && ef.CreatedBy == UserID).ToList().Select(ef => ef.ToWCFMini(authentication));
            }
        }

        internal int? GetIncompletePitSurveys(Authentication authentication, int? UserID = null)
        {
            int? questionnaireID = GetActiveQuestionnaireID(authentication);
            // The cast to int? makes FirstOrDefault return null rather than 0 when the user has no
            // survey with status "I" in the active questionnaire.
            int? incompleteSurveyID = drPitSurveys.Get(filter: ef => ef.PiTQuestionnaireID == questionnaireID && ef.CreatedBy == UserID && ef.SurveyStatus == "I").Select(pitsurv => (int?)pitsurv.PitSurveyID).FirstOrDefault();
            return incompleteSurveyID;
        }

        /// <summary>
        /// If no survey has surveyID, nothing is saved and the result comes back with no ObjectID.
        /// </summary>
        internal WCFValidationResult SetSurveyStatus(int surveyID, PiTSurveyStatus SurveyStatus , Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            HIFIS_PiTSurvey pitSurvey = drPitSurveys.Get(filter: ef => ef.PitSurveyID == surveyID).FirstOrDefault();

            if(pitSurvey != null)
            {
                // The enum's char value is stored as a one-character string, the same form
                // CreateBlankPitSurveyLive writes for Incomplete.
                pitSurvey.SurveyStatus = ((char)SurveyStatus).ToString(); 
                try
                {
                    drPitSurveys.Update(pitSurvey);
                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = pitSurvey.PitSurveyID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// The contract is not validated here. ObjectID is read after SaveChanges so that it holds
        /// the key the database generated.
        /// </summary>
        internal WCFValidationResult CreatePitSurveyDataEntry(PitSurvey wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            HIFIS_PiTSurvey eFPitSurvey = wcf.ToEF(authentication);
            try
            {
                drPitSurveys.Add(eFPitSurvey);
                UnitOfWork.SaveChanges();
                validationResult.ObjectID = eFPitSurvey.PitSurveyID;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        /// <summary>
        /// EventID must match an existing questionnaire, because ActiveEvent is used without a null
        /// check. The survey, its answer rows and its SurveyNo are committed together in one
        /// SaveChanges.
        /// </summary>
        internal PitSurvey CreateBlankPitSurveyLive(int EventID, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);

            HIFIS_PiTQuestionnaires ActiveEvent = drPitQuestionnaires.Get().Where(ev => ev.PiTQuestionnaireID == EventID).FirstOrDefault();

            HIFIS_PiTSurvey eFPitSurvey = new HIFIS_PiTSurvey();
            eFPitSurvey.PiTQuestionnaireID = ActiveEvent.PiTQuestionnaireID;
            eFPitSurvey.HIFIS_PiTQuestionnaires = ActiveEvent;
            eFPitSurvey.IsLiveYN = BaseTableMapper.YNBoolean(true);
            eFPitSurvey.SurveyStatus = ((char)PiTSurveyStatus.Incomplete).ToString();
            eFPitSurvey.PitScreenedIN = BaseTableMapper.YNBoolean(false);
            eFPitSurvey.ShiftTime = DateTime.Now;
            eFPitSurvey.ToEF(new BaseDataContract(), authentication);

            // Every active non-screening question is kept. A screening question is kept only when
            // its HiddenHomelessnessYN equals the questionnaire's. For example, with the
            // questionnaire flag at Y, a screening question flagged N is skipped.
            var Qs = ActiveEvent.HIFIS_PiTQuestions.Where(q => q.ActiveYN == BaseTableMapper.YNBoolean(true)).Where(q => q.QuestionCategoryTypeID != (int)PitQuestionCategories.Screening ||
                                                                   (q.QuestionCategoryTypeID == (int)PitQuestionCategories.Screening && ActiveEvent.HiddenHomelessnessYN == q.HiddenHomelessnessYN)).Select(q => new { q.QuestionID }).ToList();

            // Each selected question gets one empty answer row, attached to the survey so that it
            // is inserted in the same save.
            foreach (var q in Qs)
            {
                HIFIS_PiTQuestionsAnswers qa = new HIFIS_PiTQuestionsAnswers();
                qa.QuestionID = q.QuestionID;
                qa.ToEF(new BaseDataContract(), authentication);
                eFPitSurvey.HIFIS_PiTQuestionsAnswers.Add(qa);
            }

            try
            {
                int newSurveyNo = 0;
                int maxSurveyNo = 0;
                // Checking Any first avoids calling Max on an empty set, so with no surveys
                // maxSurveyNo stays 0.
                if (drPitSurveys.Get(s => s.PiTQuestionnaireID == EventID).Any())
                {
                    maxSurveyNo = drPitSurveys.Get(s => s.PiTQuestionnaireID == EventID).Max(x => x.SurveyNo);
                }
                // Numbering starts at the offset and then counts up. With offset 500: max 120
                // gives 500, and max 500 gives 501. If LiveSurveyOffsetNo is null, the lifted
                // comparison is false, so the number is max+1.
                if(maxSurveyNo < ActiveEvent.LiveSurveyOffsetNo)
                {
                    newSurveyNo = (int)ActiveEvent.LiveSurveyOffsetNo;
                }
                else
                {
                    newSurveyNo = ++maxSurveyNo;
                }

                eFPitSurvey.SurveyNo = newSurveyNo;

                drPitSurveys.Add(eFPitSurvey);
                UnitOfWork.SaveChanges();
                validationResult.ObjectID = eFPitSurvey.PitSurveyID;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                // Unlike the other methods, this one rethrows, so the caller gets the exception
                // and not a result.
                throw;
            }

            // The contract is built from the saved entity, so it carries the new PitSurveyID and
            // its answer rows.
            PitSurvey wcf = eFPitSurvey.ToWCF(authentication);

            return wcf;
        }

        /// <summary>
        /// Only the survey row is updated. Answer rows in the contract are not processed, unlike in
        /// UpdatePitSurvey.
        /// </summary>
        internal WCFValidationResult UpdatePitSurveyAttr(PitSurvey wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                HIFIS_PiTSurvey eFPitSurvey = wcf.ToEF(authentication);
                try
                {
                    var existingRecord = drPitSurveys.GetByID(eFPitSurvey.PitSurveyID);
                    drPitSurveys.Update(existingRecord, eFPitSurvey);
                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = eFPitSurvey.PitSurveyID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        internal WCFValidationResult UpdatePitSurvey(PitSurvey wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                HIFIS_PiTSurvey eFPitSurvey = wcf.ToEF(authentication);
                try
                {
                    // An answer with ID 0 is inserted and linked to the survey. Other answers are
                    // handled by the type of their question.
                    foreach (HIFIS_PiTQuestionsAnswers qa in eFPitSurvey.HIFIS_PiTQuestionsAnswers)
                    {
                        if (qa.PitQuestionAnswerID == 0) //new question
                        {
                            qa.PitSurveyID = eFPitSurvey.PitSurveyID;
                            drPitQuestionAnswers.Add(qa);
                        }
                        else
                        {
                            if (drPitQuestions.GetByID(qa.QuestionID).QuestionTypeID == (int)HIFIS.ENUMS.CommonClasses.PitQuestionTypes.DropdownMultiple || drPitQuestions.GetByID(qa.QuestionID).QuestionTypeID == (int)HIFIS.ENUMS.CommonClasses.PitQuestionTypes.DropdownMultipleAddition)
                            {
                                // For multi-select dropdowns, every stored selection for the
                                // answer is deleted, and the submitted set is added again when
                                // present.
                                drMultiSelectAnswer.RemoveAll(ms => ms.PitQuestionAnswerID == qa.PitQuestionAnswerID);
                                if (qa.HIFIS_PiTMuliSelectAnswers != null)
                                    drMultiSelectAnswer.Add(qa.HIFIS_PiTMuliSelectAnswers);
                            }
                            else if (drPitQuestions.GetByID(qa.QuestionID).QuestionTypeID == (int)HIFIS.ENUMS.CommonClasses.PitQuestionTypes.FamilyMember)
                            {
                                // Family-member answers are passed on together with the survey's
                                // SurveyNo.
                                UpdateFamilyMemberAnswer(qa, eFPitSurvey.SurveyNo);
                            }
                            else
                            {
                                drPitQuestionAnswers.Update(drPitQuestionAnswers.GetByID(qa.PitQuestionAnswerID), qa);
                            }
                        }
                        // Each answer is committed before the next one is processed, so a failure
                        // partway leaves the earlier answers saved.
                        UnitOfWork.SaveChanges();
                    }
                    var existingRecord = drPitSurveys.GetByID(eFPitSurvey.PitSurveyID);
                    // A ShiftTime at exactly 00:00:00 is treated as carrying no time, and the
                    // stored ShiftTime is kept. This also replaces a real midnight shift. Example:
                    // an incoming 2:00 stays, while 0:00 becomes the stored value.
                    if (eFPitSurvey.ShiftTime.HasValue && eFPitSurvey.ShiftTime.Value.TimeOfDay.TotalSeconds == 0)
                        eFPitSurvey.ShiftTime = existingRecord.ShiftTime;

                    drPitSurveys.Update(existingRecord, eFPitSurvey);
                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = eFPitSurvey.PitSurveyID;

                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }



        /// <summary>
        /// ObjectID is never set here, even when the removal succeeds.
        /// </summary>
        internal WCFValidationResult RemovePitSurvey(int pitSurveyID, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            try
            {
                drPitSurveys.Remove(pitSurveyID);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }


        /// <summary>
        /// Only the abandon reason fields and the status are copied onto the stored record. The
        /// status string is taken from the contract without validation, and every other field is
        /// left as stored.
        /// </summary>
        internal WCFValidationResult AbandonSurvey(PitSurvey wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            try
            {
                var existingRecord = drPitSurveys.GetByID(wcf.PitSurveyID);

                existingRecord.ReasonForAbandonedTypeID = wcf.ReasonForAbandonedTypeID;
                existingRecord.ReasonForAbandoned = wcf.ReasonForAbandonedFreeText;
                existingRecord.SurveyStatus = wcf.SurveyStatus;

                drPitSurveys.Update(existingRecord);
                UnitOfWork.SaveChanges();
                validationResult.ObjectID = wcf.PitSurveyID;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }
        internal List<string> GetSurveyIdentifiers(string siId, int qId, Authentication authentication)
        {
            List<string> SisList = new List<string>();
            // This is a prefix match, limited to the given questionnaire. Duplicate identifiers
            // are returned as many times as they occur.
            IQueryable<string> Sis = drPitSurveys.Get(filter: ef => ef.PiTQuestionnaireID == qId &&  ef.SurveyIdentifier.StartsWith(siId)).Select(p => p.SurveyIdentifier);
            SisList = Sis.ToList();
            return SisList;
        } 
    }
}
