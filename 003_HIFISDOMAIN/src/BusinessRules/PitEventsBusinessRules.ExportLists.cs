/*
 * Builds the in-memory export lists for one point-in-time event from survey data: core rows with
 * family members appended, CoH rows, and local questions and answers. Each method composes a
 * repository query, runs it through a PitEventMapper projection, and stores the result in instance
 * fields (CoreList, CoreFlatList, COHList, COHFlatList, LocalQuestionsList, LocalAnswersList). The
 * flat lists are then projected again using the shared lookup fields PiTLookups, CountryTypes,
 * ProvinceTypes and CityTypes. On any failure, each method wraps the exception with a labelled
 * message naming the function, logs it through errorsBusinessRules, and rethrows the wrapper.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.Labels;
using NHIS.Models;
using NHIS.Models.Export;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class PitEventsBusinessRules : BaseBusinessRules
    {
        //CORE list generator
        private void GenerateCoreLists(int EventID, bool toOntario, bool toHPS = false)
        {
            try
            {
                // The questionnaire's HiddenHomelessnessYN value is read once and passed into the
                // core projection together with the toOntario and toHPS flags.
                string hiddenHomeless = drPitQuestionnaires.Get(pq => pq.PiTQuestionnaireID == EventID).FirstOrDefault().HiddenHomelessnessYN;

                // The Where filter runs after the projection, so it filters on the projected
                // comment9 field, which holds the event id. Rows come back ordered by surveynum.
                CoreList = drPitSurveys.Get().AsNoTracking().Select(PitEventMapper.PiTCoreProjection(toOntario, toHPS, hiddenHomeless)).Where(s => s.comment9 == EventID).OrderBy(s => s.surveynum).ToList();

                foreach (PiTCore core in CoreList)
                {
                    // Two specific q02aptynd codes are replaced by other codes before the flat
                    // projection; any other value passes through unchanged.
                    if (core.q02aptynd == 82601)
                        core.q02aptynd = 82801;
                    if (core.q02aptynd == 82682)
                        core.q02aptynd = 82882;
                    // comment9 has served its purpose as the event filter, so it is cleared and no
                    // longer carries the event id.
                    core.comment9 = null;
                }

                // For each survey of the event that has family-member answers, this takes the
                // answer to one fixed question and turns its role-3 family members into extra core
                // rows. Each row gets the fixed fk_lkptrel 83105. GenderTypeID values 1 to 7 map
                // to gender codes, and anything else maps to null. famheadnum is the smaller of
                // the lowest member PitSurveyNo and the survey's own SurveyNo, so members with
                // PitSurveyNo 12 and 15 on survey 14 give "12". FirstOrDefault keeps only the
                // first matching answer group per survey.
                var familyMembers = drPitSurveys.Get(surv => surv.PiTQuestionnaireID == EventID && surv.HIFIS_PiTQuestionsAnswers.Any(q => q.HIFIS_PiTFamilyMemberAnswers.Any())).SelectMany(p => p.HIFIS_PiTQuestionsAnswers.Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "589BC8A2-A044-4CE2-AC7D-ED2E423FFD76").Select(q => q.HIFIS_PiTFamilyMemberAnswers.Where(fa => fa.FamilyMemberRole == 3).Select(fa => new PiTCore {
                            siteid = siteID,
                            fk_lkptrel = 83105,
                            q12aptgns = fa.GenderTypeID == 1 ? 83301 : fa.GenderTypeID == 2 ? 83302 : fa.GenderTypeID == 3 ? 83303 : fa.GenderTypeID == 4 ? 83304 : fa.GenderTypeID == 5 ? 83305 : fa.GenderTypeID == 6 ? 83306 : fa.GenderTypeID == 7 ? 83371 : (int?)null,
                            q03aage = fa.Age,
                            famheadnum = q.HIFIS_PiTFamilyMemberAnswers.Select(f => f.PitSurveyNo).Min() < p.SurveyNo ? q.HIFIS_PiTFamilyMemberAnswers.Select(f => f.PitSurveyNo).Min().ToString() : p.SurveyNo.ToString()
                        })).FirstOrDefault()).ToList();

                // The counter is captured by the lambda and incremented before each use.
                int tempSurvNum = 0;
                // Family rows get synthetic survey numbers ">001", ">002" and so on. PadLeft only
                // pads up to three digits, so the thousandth row becomes ">1000".
                familyMembers.ForEach(f => f.surveynum = ">" + (++tempSurvNum).ToString().PadLeft(3, '0'));
                // The family rows are appended after the sorted survey rows and are not re-sorted,
                // so they always appear at the end of the list.
                CoreList.AddRange(familyMembers);

                // The flat list is built from the merged list, so it includes both the remapped
                // codes and the family rows.
                this.CoreFlatList = CoreList
                    .AsQueryable()
                    .Select(PitEventMapper.PiTCoreToFlatProjection(PiTLookups, CountryTypes, ProvinceTypes, CityTypes))
                    .ToList();
            }
            catch (Exception ex)
            {
                // The wrapper keeps the original exception as its InnerException. The log text
                // joins the message, stack trace and inner exception, and the wrapper is then
                // rethrown to the caller.
                var wrappingException = new Exception(String.Format(Labels.PiTExport_ErrorInFunction_Specific, "GenerateCoreLists()"), ex);
                var errorLog = wrappingException.Message + "\n STACKTRACE: \n" + wrappingException.StackTrace + "\n INNER EXCEPTION: \n" + wrappingException.InnerException?.ToString() ?? "";
                var dataErrorsContract = new ErrorContract { DateCreated = DateTime.Now, Message = errorLog };
                this.errorsBusinessRules.Log(dataErrorsContract);
                throw wrappingException;
            }
        }

        //CoH list generator
        private void GenerateCOHLists(int EventID, bool toOntario)
        {
            try
            {
                // As in the core list, filtering on EventID happens against the projected rows,
                // which are then ordered by surveynum.
                this.COHList = drPitSurveys.Get()
                    .Select(PitEventMapper.PiTCOHProjection())
                    .Where(s => s.EventID == EventID)
                    .OrderBy(s => s.surveynum)
                    .ToList();

                // For Ontario, each row is rebuilt with only siteid, surveynum, c05aptlng and
                // c05alngoth; every other field keeps its default value.
                if (toOntario)
                {
                    this.COHList = COHList.Select(cohl => new PiTCOH { siteid = cohl.siteid, surveynum = cohl.surveynum, c05aptlng = cohl.c05aptlng, c05alngoth = cohl.c05alngoth}).ToList();
                }

                // The flat projection reads whichever COHList is current, so it uses the reduced
                // Ontario rows when toOntario is true.
                this.COHFlatList = COHList
                    .AsQueryable()
                    .Select(PitEventMapper.PiTCOHtoFlatProjection(PiTLookups, CityTypes))
                    .ToList();
            }
            catch (Exception ex)
            {
                var wrappingException = new Exception(String.Format(Labels.PiTExport_ErrorInFunction_Specific, "GenerateCOHLists()"), ex);
                var errorLog = wrappingException.Message + "\n STACKTRACE: \n" + wrappingException.StackTrace + "\n INNER EXCEPTION: \n" + wrappingException.InnerException?.ToString() ?? "";
                var dataErrorsContract = new ErrorContract { DateCreated = DateTime.Now, Message = errorLog };
                this.errorsBusinessRules.Log(dataErrorsContract);
                throw wrappingException;
            }
        }

        //Local question/answer list generator
        private void GenerateLocalLists(int EventID, bool isOntario)
        {
            try
            {
                // Both queries are only composed at this point. They stay restricted to the
                // event's questions whose QuestionCategoryTypeID is 3 and are not executed until
                // the ToList calls below.
                var PitQuestionAnswerQuery = this.drPitQuestionAnswers
                    .Get(qa => qa.HIFIS_PiTSurvey.PiTQuestionnaireID == EventID && qa.HIFIS_PiTQuestions.QuestionCategoryTypeID == 3);
                var PitQuestionQuery = this.drPitQuestions.Get(pq => pq.PiTQuestionnaireID == EventID && pq.QuestionCategoryTypeID == 3);

                // For Ontario, the same seven GUIDs narrow both queries, so the questions and
                // answers stay consistent with each other.
                if (isOntario)
                {
                    List<Guid?> OntarioGuids = new List<Guid?> {
                        new Guid("A04B9584-E694-49C8-8CF5-2D28E64EB7ED"),
                        new Guid("FE46DBBB-1DD4-4D80-BA19-9587CF542E92"),
                        new Guid("66C89F73-B704-42EA-9F0C-5FC4E140E313"),
                        new Guid("48DF984E-B717-478E-8177-98D22B6B19C4"),
                        new Guid("281956B8-8B69-4004-9D81-556A92417055"),
                        new Guid("F5A97D8B-6D79-47C9-9AA8-AEDA71A50815"),
                        new Guid("565B019A-9BA0-4F7E-8917-ACF2A1D25F68")
                    };

                    PitQuestionAnswerQuery = PitQuestionAnswerQuery.Where(q => OntarioGuids.Contains(q.HIFIS_PiTQuestions.GUID));
                    PitQuestionQuery = PitQuestionQuery.Where(q => OntarioGuids.Contains(q.GUID));
                }

                // Get PiT Answers
                LocalAnswersList = PitQuestionAnswerQuery.Select(PitEventMapper.PitLocalAnswersProjection()).OrderBy(qa => qa.surveynum).ThenBy(qa => qa.qnumber).ToList();
                // Get PiT Questions
                LocalQuestionsList = PitQuestionQuery.Select(PitEventMapper.PitLocalQuestionsProjection()).ToList();

                // When any qnumber is longer than five characters, the seven GUIDs, compared as
                // lowercase text, are renamed to L11 through L17 in both lists. For example,
                // "a04b9584-e694-49c8-8cf5-2d28e64eb7ed" becomes "L11". Longer qnumbers that match
                // none of the seven are left as they are. Answers were sorted by qnumber before
                // this renaming, so their order reflects the GUID text rather than the L numbers.
                if (LocalQuestionsList.Any(q => q.qnumber.Length > 5) || LocalAnswersList.Any(q => q.qnumber.Length > 5))
                {
                    LocalQuestionsList.Where(q => q.qnumber == "A04B9584-E694-49C8-8CF5-2D28E64EB7ED".ToLower()).ToList().ForEach(q => q.qnumber = "L11");
                    LocalQuestionsList.Where(q => q.qnumber == "FE46DBBB-1DD4-4D80-BA19-9587CF542E92".ToLower()).ToList().ForEach(q => q.qnumber = "L12");
                    LocalQuestionsList.Where(q => q.qnumber == "66C89F73-B704-42EA-9F0C-5FC4E140E313".ToLower()).ToList().ForEach(q => q.qnumber = "L13");
                    LocalQuestionsList.Where(q => q.qnumber == "48DF984E-B717-478E-8177-98D22B6B19C4".ToLower()).ToList().ForEach(q => q.qnumber = "L14");
                    LocalQuestionsList.Where(q => q.qnumber == "281956B8-8B69-4004-9D81-556A92417055".ToLower()).ToList().ForEach(q => q.qnumber = "L15");
                    LocalQuestionsList.Where(q => q.qnumber == "F5A97D8B-6D79-47C9-9AA8-AEDA71A50815".ToLower()).ToList().ForEach(q => q.qnumber = "L16");
                    LocalQuestionsList.Where(q => q.qnumber == "565B019A-9BA0-4F7E-8917-ACF2A1D25F68".ToLower()).ToList().ForEach(q => q.qnumber = "L17");

                    LocalAnswersList.Where(q => q.qnumber == "A04B9584-E694-49C8-8CF5-2D28E64EB7ED".ToLower()).ToList().ForEach(q => q.qnumber = "L11");
                    LocalAnswersList.Where(q => q.qnumber == "FE46DBBB-1DD4-4D80-BA19-9587CF542E92".ToLower()).ToList().ForEach(q => q.qnumber = "L12");
                    LocalAnswersList.Where(q => q.qnumber == "66C89F73-B704-42EA-9F0C-5FC4E140E313".ToLower()).ToList().ForEach(q => q.qnumber = "L13");
                    LocalAnswersList.Where(q => q.qnumber == "48DF984E-B717-478E-8177-98D22B6B19C4".ToLower()).ToList().ForEach(q => q.qnumber = "L14");
                    LocalAnswersList.Where(q => q.qnumber == "281956B8-8B69-4004-9D81-556A92417055".ToLower()).ToList().ForEach(q => q.qnumber = "L15");
                    LocalAnswersList.Where(q => q.qnumber == "F5A97D8B-6D79-47C9-9AA8-AEDA71A50815".ToLower()).ToList().ForEach(q => q.qnumber = "L16");
                    LocalAnswersList.Where(q => q.qnumber == "565B019A-9BA0-4F7E-8917-ACF2A1D25F68".ToLower()).ToList().ForEach(q => q.qnumber = "L17");
                }
            }
            catch (Exception ex)
            {
                // This handler works the same way as the other two, with only the function name in
                // the message differing.
                var wrappingException = new Exception(String.Format(Labels.PiTExport_ErrorInFunction_Specific, "GenerateLocalLists()"), ex);
                var errorLog = wrappingException.Message + "\n STACKTRACE: \n" + wrappingException.StackTrace + "\n INNER EXCEPTION: \n" + wrappingException.InnerException?.ToString() ?? "";
                var dataErrorsContract = new ErrorContract { DateCreated = DateTime.Now, Message = errorLog };
                this.errorsBusinessRules.Log(dataErrorsContract);
                throw wrappingException;
            }
        }
    }
}
