/*
 * Loads point-in-time survey data for one event into fields the class keeps, and writes the
 * community and shelter CSV files for the export. GenerateVILists fills VIAssessmentList and
 * SPDATQuestions. GenerateMultiSelectLists fills QuestionMultiLookups and SurveyMultiSelectAnswers
 * for question types 15 and 7. CreateEventAndShelterCsv writes PiTCommunity.csv and PiTShelter.csv
 * into the given folder. Each method catches any failure, logs it through errorsBusinessRules as
 * an ErrorContract, then throws a new exception that carries the original as its inner exception.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS;
using NHIS.Models.Export;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class PitEventsBusinessRules : BaseBusinessRules
    {
        private void GenerateVILists(int EventID)
        {
            try
            {
                // Only assessment summaries that have a PitSurveyID are joined to SPDAT intakes on
                // IntakeID. The EventID filter runs on the projected rows, so it uses the EventID
                // the projection sets.
                VIAssessmentList = drIntakeAssessmentSummary.Get(ias => ias.PitSurveyID != null).Join(drSPDATIntake.Get(), Assessment => Assessment.IntakeID, Intake => Intake.IntakeID, PitEventMapper.PiTSPDATIntakeProjection()).Where(ias => ias.EventID == EventID).ToList();

                // Typed as short? so that Contains can be compared directly with the nullable
                // IntakeTypeID column.
                List<short?> typelist = new List<short?>() { 5, 6, 10 };

                // Questions whose QuestionTypeID is null are left out even when their intake type
                // matches.
                SPDATQuestions = drSPDATQuestions.Get(saq => typelist.Contains(saq.IntakeTypeID) //SPDAT
                                                             && saq.QuestionTypeID != null)
                                                 .Select(PitEventMapper.PiTSPDATQuestionProjection())
                                                 .ToList();
            }
            catch (Exception ex)
            {
                // The function name is formatted into the label so the log shows which step
                // failed, and the caught exception is kept as the inner exception.
                Exception error = new Exception(string.Format(HIFIS.ENUMS.Labels.Labels.PiTExport_ErrorInFunction_Specific, "GenerateVILists()"), ex);

                string message = error.Message + "\n STACKTRACE: \n" + error.StackTrace + "\n INNER EXCEPTION: \n" + error.InnerException;

                ErrorContract cErr = new ErrorContract()
                {
                    DateCreated = DateTime.Now,
                    Message = message
                };

                // The error is logged before it is thrown, so it is recorded even if a caller
                // catches the rethrown exception.
                errorsBusinessRules.Log(cErr);

                throw error;
            }
        }

        private void GenerateMultiSelectLists(int EventID, bool isOntario = false)
        {
            try
            {
                // EventID is matched against PiTQuestionnaireID here. GUID is stored upper-cased,
                // so anything that looks it up must compare in upper case. Only dropdown entries
                // with ActiveYN "Y" go into MultiValues.
                QuestionMultiLookups = drPitQuestions.Get(qa => qa.PiTQuestionnaireID == EventID, null, null).Where(q => q.QuestionTypeID == 15 || q.QuestionTypeID == 7).Select(question => new QuestionMultiSelectLookups()
                {
                    QuestionCat = question.QuestionCategoryTypeID,
                    QuestionNo = (int)(byte)question.QuestionNo,
                    GUID = question.GUID.ToString().ToUpper(),
                    MultiValues = question.HIFIS_PiTQuestionDropDown.Where(pqdd => pqdd.ActiveYN == "Y").Select(dd => new PiTLookup()
                    {
                        ID = dd.QuestionPickListID,
                        LegacyID = dd.LegacyID,
                        NameE = dd.Name,
                        NameF = dd.NameF
                    }).ToList()
                }).ToList();

                // For each survey of the event, the DropdownValue of every multi-select answer to
                // a type 15 or 7 question goes into one flat list. A survey with no such answers
                // gets an empty list, not null.
                SurveyMultiSelectAnswers = drPitSurveys.Get(surv => surv.PiTQuestionnaireID == EventID).Select((surv) => new SurveyMultiSelectAnswer()
                {
                    SurveyNo = surv.SurveyNo,
                    SelectedValues = surv.HIFIS_PiTQuestionsAnswers.Where(q => q.HIFIS_PiTQuestions.QuestionTypeID == 15 || q.HIFIS_PiTQuestions.QuestionTypeID == 7).SelectMany(q => q.HIFIS_PiTMuliSelectAnswers.Select(msa => msa.DropdownValue)).ToList()
                }).ToList();
            }
            catch (Exception ex)
            {
                Exception error = new Exception(string.Format(HIFIS.ENUMS.Labels.Labels.PiTExport_ErrorInFunction_Specific, "GenerateMultiSelectLists()"), ex);

                string message = error.Message + "\n STACKTRACE: \n" + error.StackTrace + "\n INNER EXCEPTION: \n" + error.InnerException;

                ErrorContract cErr = new ErrorContract()
                {
                    DateCreated = DateTime.Now,
                    Message = message
                };

                errorsBusinessRules.Log(cErr);

                throw error;
            }
        }

        /// <summary>
        /// The community file is written and closed before the shelter file is started. A failure
        /// while writing the shelter file leaves PiTCommunity.csv in place.
        /// </summary>
        private void CreateEventAndShelterCsv(string EXPORT_FOLDER_PATH, List<PiTEvent> PitEvents, List<Organization> OrgList, bool isEnglish)
        {
            // Both writers pass false for append, so any existing files with these names are
            // overwritten.
            string PitEventFullPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTCommunity.csv");
            string ShelterFullPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTShelter.csv");

            //Get ref data
            var drRef = drServiceProviderTypes.Get().ToList();
            // Both reference lists are loaded once, before the loop, and are then searched in
            // memory for each organization.
            var servicesOffered = new DataRepository<HIFIS_ServicesOfferedTypes>(UnitOfWork).Get().ToList();

            //create first csv (Event)

            try
            {
                using (StreamWriter sw = new StreamWriter(PitEventFullPath, false, encodingType))
                using (CsvHelper.CsvWriter cw = new CsvHelper.CsvWriter(sw))
                {
                    // Columns and the header come from how CsvHelper maps PiTEvent, since no
                    // custom header is written here.
                    cw.WriteRecords(PitEvents);
                }
            }
            catch (Exception ex)
            {
                Exception error = new Exception(string.Format(HIFIS.ENUMS.Labels.Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTCommunity.csv"), ex);

                string message = error.Message + "\n STACKTRACE: \n" + error.StackTrace + "\n INNER EXCEPTION: \n" + error.InnerException;

                ErrorContract cErr = new ErrorContract()
                {
                    DateCreated = DateTime.Now,
                    Message = message
                };

                errorsBusinessRules.Log(cErr);

                throw error;
            }

            try
            {
                using (StreamWriter sw = new StreamWriter(ShelterFullPath, false, encodingType))
                using (CsvHelper.CsvWriter cw = new CsvHelper.CsvWriter(sw))
                {
                    // The automatic header is turned off because the header row is written by hand
                    // with fixed column names just below.
                    cw.Configuration.HasHeaderRecord = false;
                    cw.WriteField("siteid");
                    cw.WriteField("shelterid");
                    cw.WriteField("shltrname");
                    cw.WriteField("fk_lksptyp");
                    cw.WriteField("sheltercat");
                    cw.WriteField("fk_lkspspc");
                    cw.WriteField("sheltertyp");
                    cw.WriteField("shltrcity");
                    cw.WriteField("bedcount");
                    cw.WriteField("bedtype");
                    cw.NextRecord();

                    foreach (Organization org in OrgList)
                    {
                        cw.WriteField(siteID);
                        // shelterid joins siteID and the organization ID with no separator. For
                        // example, a siteID of 7 and an org ID of 12 give 712.
                        cw.WriteField(string.Concat(siteID, org.ID.ToString()));
                        cw.WriteField(org.Name);
                        cw.WriteField(org.ProviderType);
                        // The category name is found by matching the provider type against
                        // LegacyID, in English or French by isEnglish. It is null when nothing
                        // matches.
                        cw.WriteField(drRef.Where(s => s.LegacyID == org.ProviderType).Select(s => isEnglish ? s.NameE : s.NameF).FirstOrDefault());
                        // A null ServiceOfferedType is written as 0, while the name lookup on the
                        // next line gets null and finds no match.
                        cw.WriteField(org.ServiceOfferedType ?? 0);
                        cw.WriteField(servicesOffered.Where(s => s.ID == org.ServiceOfferedType).Select(s => isEnglish ? s.NameE : s.NameF).FirstOrDefault());
                        cw.WriteField(org.CityName);
                        cw.WriteField(org.BedCount);
                        // BedType is written as a character rather than a number, so a value of 65
                        // appears as A.
                        cw.WriteField((char)org.BedType);
                        cw.NextRecord();
                    }
                }
            }
            catch (Exception ex)
            {
                // Same wrap, log and throw handling as for the community file, naming
                // PiTShelter.csv in the message.
                Exception error = new Exception(string.Format(HIFIS.ENUMS.Labels.Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTShelter.csv"), ex);

                string message = error.Message + "\n STACKTRACE: \n" + error.StackTrace + "\n INNER EXCEPTION: \n" + error.InnerException;

                ErrorContract cErr = new ErrorContract()
                {
                    DateCreated = DateTime.Now,
                    Message = message
                };

                errorsBusinessRules.Log(cErr);

                throw error;
            }
        }
    }
}
