/*
 * Writes the point-in-time export CSV files into a given folder from lists and lookups already
 * loaded on this class: core, COH and flat COH rows, local questions and answers, VI assessments
 * and SPDAT questions. Every file is opened with append set to false, so an existing file of the
 * same name is overwritten. Each file is written inside its own try block, and any failure is
 * wrapped with that file's name, logged through errorsBusinessRules and rethrown, so later files
 * in the same method are not written. Except for the SPDAT question file, the header row is
 * written by hand as the first record, with CsvHelper's automatic header turned off. Rows from
 * different lists are joined on surveynum, compared with the string form of
 * SurveyMultiSelectAnswer.SurveyNo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHIS.Models;
using HIFIS.ENUMS;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Data.SqlClient;
using System.IO;
using CsvHelper;
using NHIS.Models.Export;
using System.Reflection;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// The class that holds the methods that do specialized logic for PiT Event Exports. 
    /// </summary>
    internal partial class PitEventsBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Creates the COH Csvs
        /// </summary>
        /// <param name="EXPORT_FOLDER_PATH">Path to Temporary folder</param>
        private void CreateCOHCsv(string EXPORT_FOLDER_PATH)
        {
            // Three files are built in this order, each in its own try block. Because each catch
            // rethrows, a failure in one file means none of the files after it are created.
            string PitCohPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTCOH.csv");
            string PitCohFlatPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTCohFlat.csv");
            string PitCohFlatAIOPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTCohAllInOne.csv");

            try
            {
                //Create PiTCoh Csv
                using (var writer = new StreamWriter(PitCohPath, false, encodingType))
                using (var csv = new CsvWriter(writer))
                {
                    // write file headers
                    csv.Configuration.HasHeaderRecord = false;
                    // Only properties carrying exactly CsvWritableAttribute become columns,
                    // because the check compares types with ==. The same list is used for the
                    // header names and for reading values, so header and value columns stay in the
                    // same order.
                    var Headers = typeof(PiTCOH).GetProperties().Where(x => x.GetCustomAttributes(true).Any(ca => ca.GetType() == typeof(CsvWritableAttribute))).ToList();
                    foreach (PropertyInfo pi in Headers)
                        csv.WriteField(pi.Name);
                    // Ends the hand-written header record. HasHeaderRecord is false, so this is
                    // the file's only header row.
                    csv.NextRecord();
                    foreach (PiTCOH c in COHList)
                    {
                        foreach (var pi in Headers)
                        {
                            // A null property becomes an empty string, so WriteField always gets a
                            // value and the ToString call below cannot meet a null.
                            var val = pi.GetValue(c, null) ?? "";
                            if (pi.Name == "surveynum")
                            {
                                val = "\u00A0" + val.ToString().PadLeft(4, '0');
                            }
                            csv.WriteField(val);
                        }
                        csv.NextRecord();
                    }
                }
            }
            catch (Exception e)
            {
                // The new exception carries the file name and keeps the original as
                // InnerException. Concatenating InnerException into Message writes its ToString
                // text, which includes its own message and stack trace.
                Exception setupException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTCOH.csv"), e);
                ErrorContract ec = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = setupException.Message + "\n STACKTRACE: \n" + setupException.StackTrace + "\n INNER EXCEPTION: \n" + setupException.InnerException
                };
                errorsBusinessRules.Log(ec);
                // Rethrowing ends the method here, so PiTCohFlat.csv and PiTCohAllInOne.csv are
                // not written after a failure in PiTCOH.csv.
                throw setupException;
            }


            try
            {                
                //Create PiTCohFlat Csv
                using (var writer = new StreamWriter(PitCohFlatPath, false, encodingType))
                using (var csv = new CsvWriter(writer))
                {
                    // write file headers
                    csv.Configuration.HasHeaderRecord = false;
                    // This uses the same attribute filter as PiTCOH.csv, applied here to
                    // PiTCOHFlat, whose rows come from COHFlatList.
                    var Headers = typeof(PiTCOHFlat).GetProperties().Where(x => x.GetCustomAttributes(true).Any(ca => ca.GetType() == typeof(CsvWritableAttribute))).ToList();
                    foreach (PropertyInfo pi in Headers)
                        csv.WriteField(pi.Name);
                    csv.NextRecord();


                    foreach (PiTCOHFlat c in COHFlatList)
                    {
                        foreach (var pi in Headers)
                        {
                            var val = pi.GetValue(c, null) ?? "";
                            if (pi.Name == "surveynum")
                            {
                                val = "\u00A0" + val.ToString().PadLeft(4, '0');
                            }
                            csv.WriteField(val);
                        }
                        csv.NextRecord();
                    }

                }
            }
            catch (Exception e)
            {
                Exception setupException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTCohFlat.csv"), e);
                ErrorContract ec = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = setupException.Message + "\n STACKTRACE: \n" + setupException.StackTrace + "\n INNER EXCEPTION: \n" + setupException.InnerException
                };
                errorsBusinessRules.Log(ec);
                throw setupException;
            }

            try
            {
                // The all-in-one file does not reflect over the row type here. Its headers and
                // values come from the shared WritePiTCsvHeaders and WritePiTCsvValues helpers,
                // driven by QuestionMultiLookups.
                using (var writer = new StreamWriter(PitCohFlatAIOPath, false, encodingType))
                using (var csv = new CsvWriter(writer))
                {
                    // write file headers
                    csv.Configuration.HasHeaderRecord = false;

                    // The flags passed here (true, false) differ from the uber files, which pass
                    // true as the last argument. The value call below passes false to match.
                    WritePiTCsvHeaders(csv, QuestionMultiLookups, true, false);
                    csv.NextRecord();

                    foreach (PiTCOHFlat surv in COHFlatList)
                    {
                        // Multiselect answers are matched by comparing SurveyNo.ToString() with
                        // surveynum, so surveynum must hold the same unpadded digits. For example,
                        // SurveyNo 7 matches "7" but not "0007". When there is no match, null is
                        // passed on to the helper.
                        SurveyMultiSelectAnswer multiLocal = SurveyMultiSelectAnswers.FirstOrDefault(s => s.SurveyNo.ToString() == surv.surveynum) as SurveyMultiSelectAnswer;
                        WritePiTCsvValues(csv, surv, QuestionMultiLookups, multiLocal, false);

                        csv.NextRecord();
                    }
                }
            }
            catch (Exception e)
            {
                Exception setupException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTCohAllInOne.csv"), e);
                ErrorContract ec = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = setupException.Message + "\n STACKTRACE: \n" + setupException.StackTrace + "\n INNER EXCEPTION: \n" + setupException.InnerException
                };
                errorsBusinessRules.Log(ec);
                throw setupException;
            }
        }

        /// <summary>
        /// Creates the CSVs for local answers and local questions
        /// </summary>
        /// <param name="EXPORT_FOLDER_PATH">Path to Temporary folder</param>
        private void CreateLocalCsv (string EXPORT_FOLDER_PATH)
        {

            // Answers go to PiTLocalA.csv and questions to PiTLocalQ.csv. A failure in the answers
            // file stops the questions file from being written.
            string PitLocalAPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTLocalA.csv");
            string PitLocalQPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTLocalQ.csv");

            try
            {
                using (var writer = new StreamWriter(PitLocalAPath, false, encodingType))
                using (var csv = new CsvWriter(writer))
                {
                    // write file headers
                    csv.Configuration.HasHeaderRecord = false;

                    // Unlike the COH files, every public property of PitLocalAnswers becomes a
                    // column, with no attribute filter. The (string) cast further down requires
                    // each of these properties to be a string; any other type throws, and the
                    // error is logged and rethrown.
                    var Headers = typeof(PitLocalAnswers).GetProperties();
                    foreach (PropertyInfo pi in Headers)
                        csv.WriteField(pi.Name);

                    //write headers for each local multiselect question
                    if (QuestionMultiLookups != null)
                    {
                        // Each category-3 multiselect question adds its own header block, in
                        // question-number order. Each block uses the prefix "l" plus the two-digit
                        // number, so question 5 gets "l05_".
                        foreach (QuestionMultiSelectLookups qmv in QuestionMultiLookups.Where(qmv => qmv.QuestionCat == 3).OrderBy(qmv => qmv.QuestionNo))
                            WriteCsvMultiSelectHeaders(csv, "l" + qmv.QuestionNo.ToString().PadLeft(2, '0') + "_", qmv.MultiValues, true, true);
                    }
                    csv.NextRecord();

                    foreach (PitLocalAnswers localQA in LocalAnswersList)
                    {
                        // This is null when the survey has no multiselect answers. In that case
                        // the per-question multiselect columns below are skipped for this row.
                        SurveyMultiSelectAnswer multiSelectAnswers = SurveyMultiSelectAnswers.FirstOrDefault(s => s.SurveyNo.ToString() == localQA.surveynum);

                        foreach (PropertyInfo pi in Headers)
                        {
                            string val = (string)pi.GetValue(localQA, null);
                            // This fixed marker text in a property stands in for a multiselect
                            // answer. It is replaced by the enumerated answers of the category-3
                            // question whose two-digit number appears in this row's qnumber. If no
                            // question matches, the result is null and an empty field is written.
                            // This path needs QuestionMultiLookups to be non-null.
                            if (val == "^*-/QUESTION-TYPE:MULTISELECT\\-*^")
                            {
                                val = QuestionMultiLookups.Where(qmv => qmv.QuestionCat == 3
                                                                     && localQA.qnumber.Contains(qmv.QuestionNo.ToString().PadLeft(2, '0')))
                                                          .Select(qmv => Utils.EnumerateMultiAnswers(qmv.QuestionNo, multiSelectAnswers))
                                                          .FirstOrDefault();

                            }
                            csv.WriteField(val ?? "");
                        }

                        // one field per multiselect question value
                        if (multiSelectAnswers != null)
                        {
                            foreach (QuestionMultiSelectLookups qmv in QuestionMultiLookups.Where(qmv => qmv.QuestionCat == 3).OrderBy(qmv => qmv.QuestionNo))
                            {
                                // A block is written for every category-3 question, so the row
                                // lines up with the headers written above. Only the question named
                                // in this row's qnumber gets the survey's selected values; every
                                // other block gets an empty list.
                                if (localQA.qnumber.Contains(qmv.QuestionNo.ToString().PadLeft(2, '0')))
                                    WriteCsvMultiSelectValues(csv, qmv.MultiValues, multiSelectAnswers.SelectedValues);
                                else
                                    WriteCsvMultiSelectValues(csv, qmv.MultiValues, new List<int?>());
                            }
                        }

                        csv.NextRecord();
                    }
                }
            }
            catch (Exception e)
            {
                Exception setupException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTLocalA.csv"), e);
                ErrorContract ec = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = setupException.Message + "\n STACKTRACE: \n" + setupException.StackTrace + "\n INNER EXCEPTION: \n" + setupException.InnerException
                };
                errorsBusinessRules.Log(ec);
                throw setupException;
            }


            try
            {                
                using (var writer = new StreamWriter(PitLocalQPath, false, encodingType))
                using (var csv = new CsvWriter(writer))
                {

                    // write file headers
                    csv.Configuration.HasHeaderRecord = false;

                    // Every public property of PitLocalQuestions becomes a column, in the order
                    // reflection returns them.
                    var Headers = typeof(PitLocalQuestions).GetProperties();
                    foreach (PropertyInfo pi in Headers)
                        csv.WriteField(pi.Name);
                    csv.NextRecord();

                    foreach (PitLocalQuestions localQ in LocalQuestionsList)
                    {
                        foreach (PropertyInfo pi in Headers)
                        {
                            var val = pi.GetValue(localQ, null);
                            // test if value is a List<string>
                            if (val is List <string>)
                            {
                                // A list property is joined with commas and given a trailing
                                // comma, so ["a","b"] becomes "a,b,". CsvHelper then quotes the
                                // field because it contains the delimiter.
                                csv.WriteField(string.Join(",", (List<string>)val) + ",");
                            }
                            else
                            {
                                csv.WriteField(val ?? "");
                            }
                        }
                        csv.NextRecord();
                    }
                }
            }
            catch (Exception e)
            {
                Exception setupException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTLocalQ.csv"), e);
                ErrorContract ec = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = setupException.Message + "\n STACKTRACE: \n" + setupException.StackTrace + "\n INNER EXCEPTION: \n" + setupException.InnerException
                };
                errorsBusinessRules.Log(ec);
                throw setupException;
            }
        }

        /// <summary>
        /// Creates the uberfile csvs
        /// </summary>
        /// <param name="EXPORT_FOLDER_PATH">Path to the Temporary Folder</param>
        /// <param name="createUberLocal">create uber file with local answers?</param>
        private void CreateUberCsv(string EXPORT_FOLDER_PATH, bool createUberLocal)
        {
            // The core-plus-COH file is always written. The version with local answers is written
            // afterwards, only when createUberLocal is true.
            string PitUberCCPath = Path.Combine(EXPORT_FOLDER_PATH, "PitUberCoreCoh.csv");
            
            try
            {
                //Create Uber core/Flat Coh answer Csv
                using (var writer = new StreamWriter(PitUberCCPath, false, encodingType))
                using (var csv = new CsvWriter(writer))
                {
                    // write file headers
                    csv.Configuration.HasHeaderRecord = false;

                    // The core headers come first (false), then the flat COH headers (true), on a
                    // single header row. This matches the core-then-COH order of the values below.
                    WritePiTCsvHeaders(csv, QuestionMultiLookups, false, true);
                    WritePiTCsvHeaders(csv, QuestionMultiLookups, true, true);
                    csv.NextRecord();
                    // Each row comes from one core survey. COH values are appended only when a
                    // flat COH row has the same surveynum, so surveys without a COH match end
                    // after their core fields.
                    foreach (PiTCoreFlat surv in CoreFlatList)
                    {
                        SurveyMultiSelectAnswer multiLocal = SurveyMultiSelectAnswers.FirstOrDefault(s => s.SurveyNo.ToString() == surv.surveynum) as SurveyMultiSelectAnswer;
                        WritePiTCsvValues(csv, surv, QuestionMultiLookups, multiLocal, true);
                    
                        // This is a linear search of COHFlatList for every core survey, and it
                        // keeps only the first match when surveynum values repeat.
                        PiTCOHFlat coh = COHFlatList.FirstOrDefault(cohs => cohs.surveynum == surv.surveynum) as PiTCOHFlat;
                        if (coh != null)
                            WritePiTCsvValues(csv, coh, QuestionMultiLookups, multiLocal, true);

                        csv.NextRecord();
                    }
                }
            }
            catch (Exception e)
            {
                Exception setupException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PitUberCoreCoh.csv"), e);
                ErrorContract ec = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = setupException.Message + "\n STACKTRACE: \n" + setupException.StackTrace + "\n INNER EXCEPTION: \n" + setupException.InnerException
                };
                errorsBusinessRules.Log(ec);
                throw setupException;
            }

            // The path is built even when createUberLocal is false, but no file is opened in that
            // case.
            string PitUberCCLPath = Path.Combine(EXPORT_FOLDER_PATH, "PitUberCoreCohLoc.csv");

            try
            {
                if (createUberLocal)
                {
                    //Create Uber core/Flat Coh/local answer Csv
                    using (var writer = new StreamWriter(PitUberCCLPath, false, encodingType))
                    using (var csv = new CsvWriter(writer))
                    {
                        // write file headers
                        csv.Configuration.HasHeaderRecord = false;
                        WritePiTCsvHeaders(csv, QuestionMultiLookups, false, true);
                        WritePiTCsvHeaders(csv, QuestionMultiLookups, true, true);

                        //headers for local output
                        if (LocalQuestionsList.Any())
                        {
                            csv.WriteField("surveynum");
                            csv.WriteField("answer");
                        }

                        //local multiselects - values per question
                        if (QuestionMultiLookups != null)
                        {
                            // Only category-3 questions that appear in some local question's
                            // qnumber get header blocks here. The number is matched without
                            // padding, while the marker substitution further down matches the
                            // two-digit form.
                            foreach (QuestionMultiSelectLookups qmv in QuestionMultiLookups.Where(qmv => qmv.QuestionCat == 3 && LocalQuestionsList.Any(q => q.qnumber.Contains(qmv.QuestionNo.ToString())))
                                                                                           .OrderBy(q => q.QuestionNo))
                            {
                                WriteCsvMultiSelectHeaders(csv, "l" + qmv.QuestionNo.ToString().PadLeft(2, '0') + "_", qmv.MultiValues, true, true);
                            }
                        }

                        // Each local question gets one header, its lowercased qnumber, in
                        // LocalQuestionsList order. Answers below are written in qnumber order, so
                        // the columns line up only if this list is in the same order and every
                        // survey answers every question.
                        foreach (PitLocalQuestions localQ in LocalQuestionsList)
                            csv.WriteField(localQ.qnumber.ToLower());



                        csv.NextRecord();

                        // Local answers are grouped once by surveynum, so each core survey fetches
                        // its own answers without filtering the whole list again.
                        var groupLocalQs = LocalAnswersList.GroupBy(l => l.surveynum).ToList();

                        // answer headers 
                        foreach (PiTCoreFlat surv in CoreFlatList)
                        {
                            SurveyMultiSelectAnswer multiLocal = SurveyMultiSelectAnswers.FirstOrDefault(s => s.SurveyNo.ToString() == surv.surveynum) as SurveyMultiSelectAnswer;
                            WritePiTCsvValues(csv, surv, QuestionMultiLookups, multiLocal, true);

                            PiTCOHFlat coh = COHFlatList.FirstOrDefault(cohs => cohs.surveynum == surv.surveynum) as PiTCOHFlat;
                            if (coh != null)
                                WritePiTCsvValues(csv, coh, QuestionMultiLookups, multiLocal, true);


                            // This is null when the survey has no local answers. The row then ends
                            // after its core and COH fields, and no local values are written.
                            var localAs = groupLocalQs.FirstOrDefault(sg => sg.Key == surv.surveynum);

                            // if Client has Local Answers
                            if (localAs != null)
                            {
                                if (LocalQuestionsList.Any())
                                {
                                    // The survey number and an empty value fill the
                                    // surveynum/answer header pair.
                                    csv.WriteField(surv.surveynum);
                                    csv.WriteField("");
                                }
                                //local multiselect answers
                                if (QuestionMultiLookups != null)

                                {
                                    foreach (QuestionMultiSelectLookups qmv in QuestionMultiLookups.Where(qmv => qmv.QuestionCat == 3 && LocalQuestionsList.Any(q => q.qnumber.Contains(qmv.QuestionNo.ToString())))
                                                                                                   .OrderBy(q => q.QuestionNo))
                                    {
                                        // Each matching category-3 question receives the survey's
                                        // full SelectedValues list, or an empty list when the
                                        // survey has no multiselect answers.
                                        WriteCsvMultiSelectValues(csv, qmv.MultiValues, multiLocal != null ? multiLocal.SelectedValues : new List<int?>());
                                    }
                                }

                                // Answers are sorted by qnumber as strings, so "L10" sorts before
                                // "L2". The header order must follow the same ordering for the
                                // columns to line up.
                                foreach (PitLocalAnswers localA in localAs.OrderBy(ls => ls.qnumber))
                                {
                                    var val = localA.answer;
                                    // The same multiselect marker substitution as in PiTLocalA.csv
                                    // is applied here. It needs QuestionMultiLookups to be
                                    // non-null and falls back to an empty field when no question
                                    // matches.
                                    if (val == "^*-/QUESTION-TYPE:MULTISELECT\\-*^")
                                    {
                                        val = QuestionMultiLookups.Where(qmv => qmv.QuestionCat == 3
                                                                             && localA.qnumber.Contains(qmv.QuestionNo.ToString().PadLeft(2, '0')))
                                                                  .Select(qmv => Utils.EnumerateMultiAnswers(qmv.QuestionNo, multiLocal))
                                                                  .FirstOrDefault();
                                    }
                                    csv.WriteField(val ?? "");

                                }
                            }


                            csv.NextRecord();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Exception setupException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PitUberCoreCohLoc.csv"), e);
                ErrorContract ec = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = setupException.Message + "\n STACKTRACE: \n" + setupException.StackTrace + "\n INNER EXCEPTION: \n" + setupException.InnerException
                };
                errorsBusinessRules.Log(ec);
                throw setupException;
            }
        }

        /// <summary>
        /// Creates VI CSVs
        /// </summary>
        /// <param name="EXPORT_FOLDER_PATH">Path to the Temporary Folder</param>
        private void CreateVICsv(string EXPORT_FOLDER_PATH)
        {
            string PitViQPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTViQuestion.csv");
            string PitViSurvIPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTViSurvI.csv");
            string PitViSurfFPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTViSurvF.csv");
            string PitViSurvYPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTViSurvY.csv");

            // The clientid of each VI assessment in the shared list is overwritten in place before
            // any file is written. It is computed from last name, first name and date of birth,
            // with a missing date of birth becoming default(DateTime). Any later code reading
            // VIAssessmentList sees the replaced values.
            VIAssessmentList.ForEach(vi => vi.clientid = DataExportBusinessRules.EncryptClientID(vi.LastName, vi.FirstName, vi.DateOfBirth.GetValueOrDefault()));
            
            try
            {
                // The same assessment list is passed three times, with SPDATTypes.Individual,
                // Family and Youth, producing one file per type. A failure in any of them stops
                // the later files.
                CreateAssessmentCsv(PitViSurvIPath, VIAssessmentList, SPDATTypes.Individual);
            }
            catch (Exception e)
            {
                Exception setupException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTViSurvI.csv"), e);
                ErrorContract ec = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = setupException.Message + "\n STACKTRACE: \n" + setupException.StackTrace + "\n INNER EXCEPTION: \n" + setupException.InnerException
                };
                errorsBusinessRules.Log(ec);
                throw setupException;
            }

            try
            {
                CreateAssessmentCsv(PitViSurfFPath, VIAssessmentList, SPDATTypes.Family);
            }
            catch (Exception e)
            {
                Exception setupException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTViSurvF.csv"), e);
                ErrorContract ec = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = setupException.Message + "\n STACKTRACE: \n" + setupException.StackTrace + "\n INNER EXCEPTION: \n" + setupException.InnerException
                };
                errorsBusinessRules.Log(ec);
                throw setupException;
            }

            try
            {
                CreateAssessmentCsv(PitViSurvYPath, VIAssessmentList, SPDATTypes.Youth);
            }
            catch (Exception e)
            {
                Exception setupException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTViSurvY.csv"), e);
                ErrorContract ec = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = setupException.Message + "\n STACKTRACE: \n" + setupException.StackTrace + "\n INNER EXCEPTION: \n" + setupException.InnerException
                };
                errorsBusinessRules.Log(ec);
                throw setupException;
            }

            try
            {
                using (var writer = new StreamWriter(PitViQPath, false, encodingType))
                using (var csv = new CsvWriter(writer))
                {
                    // Unlike the other files, this one uses CsvHelper's WriteRecords with
                    // HasHeaderRecord left at its default. CsvHelper therefore writes the header
                    // itself, taken from the record members.
                    csv.WriteRecords(SPDATQuestions as System.Collections.IEnumerable);
                }
            }
            catch (Exception e)
            {
                Exception setupException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTViQuestion.csv"), e);
                ErrorContract ec = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = setupException.Message + "\n STACKTRACE: \n" + setupException.StackTrace + "\n INNER EXCEPTION: \n" + setupException.InnerException
                };
                errorsBusinessRules.Log(ec);
                throw setupException;
            }
        }
    }
}
