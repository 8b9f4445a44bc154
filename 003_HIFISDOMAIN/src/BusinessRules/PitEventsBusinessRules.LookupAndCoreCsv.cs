/*
 * Writes the lookup and core CSV exports into a given folder, each file overwritten and given its
 * own header row written by hand. CreateLookupCsv gathers lookup rows from PiTLookups and the
 * active entries of drGenderTypes, tags each row with a subset code chosen by its ID range, and
 * writes PiTLookups.csv. It then writes PiTLnkMult.csv, which reuses that tagged list to find each
 * multi-select answer's subset. CreateCoreCsv writes PiTCore.csv and PiTCoreFlat.csv by reflecting
 * over attribute-marked properties, then PiTCoreAllInOne.csv through shared header and value
 * writers. Both methods read class fields such as siteID, encodingType and the survey lists, so
 * these must be filled before either is called.
 */
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.ENUMS.Labels;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using NHIS.Models.Export;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CsvHelper;
using HIFIS.DOMAIN.Classes;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class PitEventsBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Builds the lookup list once and uses it for both files, so PiTLnkMult.csv can only be
        /// written after step 1 succeeds; a failure in step 1 is logged and rethrown, and the
        /// second file is not written.
        /// </summary>
        private void CreateLookupCsv(string EXPORT_FOLDER_PATH, bool isEnglish)
        {
            // Both files go directly into EXPORT_FOLDER_PATH under fixed names; the StreamWriters
            // below open them with append set to false, so any earlier copies are replaced.
            string pitLookupsPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTLookups.csv");
            string pitLnkMultPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTLnkMult.csv");

            List<PiTLookup> LookupCsvLines = new List<PiTLookup>();

            /*** 1) Create PitLookups.csv ***/
            try
            {
                // Keeps one row per nonzero LegacyID, taking the first lookup seen for each; rows
                // whose LegacyID is 0 are dropped here and are also left out by the null-only
                // append further down.
                LookupCsvLines = PiTLookups
                  .Where(l => l.LegacyID != null && l.LegacyID != 0)
                  .DistinctBy(l => l.LegacyID)
                  .ToList();

                // Adds active gender types that have a nonzero LegacyID, one per LegacyID,
                // converted to PiTLookup with Subset preset to "PTGND"; if a gender LegacyID also
                // occurs in PiTLookups, both rows are kept, because DistinctBy only runs within
                // each source.
                LookupCsvLines.AddRange(drGenderTypes.Get().Where(gender => gender.LegacyID.HasValue && gender.LegacyID != 0 && gender.ActiveYN == "Y")
                                                     .DistinctBy(l => l.LegacyID)
                                                     .Select(lookup => new PiTLookup
                                                     {
                                                         ID = (int)lookup.ID,
                                                         LegacyID = lookup.LegacyID,
                                                         NameE = lookup.NameE,
                                                         NameF = lookup.NameF,
                                                         RollupID = lookup.RollUpID,
                                                         Subset = "PTGND"
                                                     })
                                                     .ToList());

                // Only rows that have a LegacyID are sorted, first by RollupID and then by
                // LegacyID; rows with a null RollupID sort ahead of those with a value.
                LookupCsvLines = LookupCsvLines
                    .OrderBy(l => l.RollupID)
                    .ThenBy(l => l.LegacyID)
                    .ToList();

                // Lookups without a LegacyID are appended after the sorted block, in their
                // original order.
                LookupCsvLines.AddRange(PiTLookups.Where(l => l.LegacyID == null));

                LookupCsvLines.ForEach(lk =>
                {
                    // The range test uses LegacyID, falling back to RollupID when LegacyID is
                    // null. For example, LegacyID 83102 falls in 83101–83105 and gets "PTREL". A
                    // row that matches no range keeps the Subset it already had, such as "PTGND"
                    // from the gender conversion. If both IDs are null, every comparison is false
                    // and Subset stays unchanged.
                    int? legacyOrCombineID = lk.LegacyID ?? lk.RollupID;

                    if (legacyOrCombineID >= 82001 && legacyOrCombineID <= 82005)
                        lk.Subset = "PTRSO";
                    else if (legacyOrCombineID >= 82202 && legacyOrCombineID <= 82282)
                        lk.Subset = "PTWHR";
                    else if (legacyOrCombineID >= 82601 && legacyOrCombineID <= 82683)
                        lk.Subset = "PTADD";
                    else if (legacyOrCombineID >= 82801 && legacyOrCombineID <= 82883)
                        lk.Subset = "PTYND";
                    else if (legacyOrCombineID >= 83101 && legacyOrCombineID <= 83105)
                        lk.Subset = "PTREL";
                    else if (legacyOrCombineID >= 83131 && legacyOrCombineID <= 83132)
                        lk.Subset = "PTGND";
                    else if (legacyOrCombineID >= 83201 && legacyOrCombineID <= 83283)
                        lk.Subset = "PTREF";
                    else if (legacyOrCombineID >= 83301 && legacyOrCombineID <= 83383)
                        lk.Subset = "PTGNS";
                    else if (legacyOrCombineID >= 83401 && legacyOrCombineID <= 83483)
                        lk.Subset = "PTABO";
                    else if (legacyOrCombineID >= 83501 && legacyOrCombineID <= 83583)
                        lk.Subset = "PTVET";
                    else if (legacyOrCombineID >= 83601 && legacyOrCombineID <= 83683)
                        lk.Subset = "PTSOR";
                    else if (legacyOrCombineID >= 83701 && legacyOrCombineID <= 83772)
                        lk.Subset = "PTRNS";
                    else if (legacyOrCombineID >= 83801 && legacyOrCombineID <= 83883)
                        lk.Subset = "PTBIC";
                    else if (legacyOrCombineID >= 83901 && legacyOrCombineID <= 83983)
                        lk.Subset = "PTRTC";
                    else if (legacyOrCombineID >= 84101 && legacyOrCombineID <= 84172)
                        lk.Subset = "PTRHL";
                    else if (legacyOrCombineID >= 84201 && legacyOrCombineID <= 84272)
                        lk.Subset = "PTINC";
                    else if (legacyOrCombineID >= 85001 && legacyOrCombineID <= 85106)
                        lk.Subset = "PTCOH";
                    else if (legacyOrCombineID >= 85701 && legacyOrCombineID <= 85783)
                        lk.Subset = "PTCTZ";
                    else if (legacyOrCombineID >= 86201 && legacyOrCombineID <= 86283)
                        lk.Subset = "PTEDU";
                    else if (legacyOrCombineID >= 86401 && legacyOrCombineID <= 86483)
                        lk.Subset = "PTLNG";
                    else if (legacyOrCombineID >= 86501 && legacyOrCombineID <= 86572)
                        lk.Subset = "PTETH";
                    else if (legacyOrCombineID >= 86701 && legacyOrCombineID <= 86772)
                        lk.Subset = "PTSVC";
                    else if (legacyOrCombineID >= 87001 && legacyOrCombineID <= 87072)
                        lk.Subset = "PTOBS";
                });

                // encodingType is a class field shared by every file this class writes.
                using (var sw = new StreamWriter(pitLookupsPath, false, encodingType))
                using (var csv = new CsvWriter(sw))
                {
                    // The automatic header is turned off, and the column names below are written
                    // as an ordinary first record.
                    csv.Configuration.HasHeaderRecord = false;

                    csv.WriteField("siteid");
                    csv.WriteField("pk_lookups");
                    csv.WriteField("fk_linkup");
                    csv.WriteField("subset");
                    csv.WriteField("desceng");
                    csv.WriteField("descfr");
                    csv.NextRecord();
                    foreach (var lookup in LookupCsvLines)
                    {
                        csv.WriteField(siteID);
                        // pk_lookups prefers LegacyID over ID. fk_linkup tries RollupID, then
                        // LegacyID, then ID. For example, a row with RollupID null, LegacyID 83102
                        // and ID 5 writes 83102 in both columns.
                        csv.WriteField(lookup.LegacyID ?? lookup.ID);
                        csv.WriteField(lookup.RollupID ?? lookup.LegacyID ?? lookup.ID);
                        csv.WriteField(lookup.Subset);
                        csv.WriteField(lookup.NameE);
                        csv.WriteField(lookup.NameF);
                        csv.NextRecord();
                    }
                }
            }
            catch (Exception e)
            {
                // Wraps the failure in a message naming the file, logs that message together with
                // the stack trace and inner exception through errorsBusinessRules, and rethrows
                // the wrapper so the caller sees which file failed.
                Exception newException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTLookups.csv"), e);
                string stackTrace = newException.Message + "\n STACKTRACE: \n" + newException.StackTrace + "\n INNER EXCEPTION: \n" + newException.InnerException;
                ErrorContract error = new ErrorContract { DateCreated = DateTime.Now, Message = stackTrace };
                errorsBusinessRules.Log(error);
                throw newException;
            }

            /**** 2) Create PiTLnkMult.csv ***/
            try
            {
                using (var sw = new StreamWriter(pitLnkMultPath, false, encodingType))
                using (var csv = new CsvWriter(sw))
                {
                    csv.Configuration.HasHeaderRecord = false;

                    csv.WriteField("siteid");
                    csv.WriteField("surveynum");
                    csv.WriteField("fk_lookups");
                    csv.WriteField("descriptio");
                    csv.WriteField("subset");
                    csv.WriteField("datstart");
                    csv.WriteField("datend");
                    csv.NextRecord();
                    // Writes one row for each selected value of each survey, with values in
                    // ascending order within a survey. A survey that has no selected values
                    // produces no rows.
                    foreach (var surv in SurveyMultiSelectAnswers)
                    {
                        foreach (var msAnswer in surv.SelectedValues.OrderBy(ma => ma))
                        {
                            csv.WriteField(siteID);
                            csv.WriteField(surv.SurveyNo);
                            // The answer value is matched against lookup ID, not LegacyID. If two
                            // lookups share an ID, the first one in PiTLookups is used.
                            var lookup = PiTLookups.FirstOrDefault(l => l.ID == msAnswer);

                            // An unmatched answer writes "N/A" as its key. Otherwise the key is
                            // LegacyID when present, else ID, matching pk_lookups in
                            // PiTLookups.csv.
                            csv.WriteField(lookup == null ? "N/A" : (lookup.LegacyID == null ? lookup.ID.ToString() : lookup.LegacyID.ToString()));
                            // Only this file chooses the description language from isEnglish;
                            // PiTLookups.csv writes both languages.
                            csv.WriteField(lookup != null ? isEnglish ? lookup.NameE : lookup.NameF : "*Missing Lookup Value*");
                            // Looks up the subset assigned in step 1. A lookup with a LegacyID
                            // matches on LegacyID; a lookup without one matches the null-LegacyID
                            // row with the same ID. If no row matches, as with a lookup whose
                            // LegacyID is 0, the subset field is written empty.
                            var matchingLookupSubsetLookup = LookupCsvLines.FirstOrDefault(pl => lookup != null && (lookup.LegacyID == null ? (pl.LegacyID == null && pl.ID == lookup.ID) : (pl.LegacyID == lookup.LegacyID)));

                            csv.WriteField(matchingLookupSubsetLookup?.Subset);
                            // The start and end date columns always get the same literal
                            // placeholder.
                            csv.WriteField("-  -");
                            csv.WriteField("-  -");
                            csv.NextRecord();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Exception newException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTLnkMult.csv"), e);
                string stackTrace = newException.Message + "\n STACKTRACE: \n" + newException.StackTrace + "\n INNER EXCEPTION: \n" + newException.InnerException;
                ErrorContract error = new ErrorContract { DateCreated = DateTime.Now, Message = stackTrace };
                errorsBusinessRules.Log(error);
                throw newException;
            }
        }

        /// <summary>
        /// Writes three files in sequence. PiTCore.csv comes from CoreList, while PiTCoreFlat.csv
        /// and PiTCoreAllInOne.csv come from CoreFlatList. A failure in any file is logged and
        /// rethrown, so the files after it are not written.
        /// </summary>
        private void CreateCoreCsv(string EXPORT_FOLDER_PATH)
        {
            string pitCoreAllInOnePath = Path.Combine(EXPORT_FOLDER_PATH, "PiTCoreAllInOne.csv");
            string pitCorePath = Path.Combine(EXPORT_FOLDER_PATH, "PiTCore.csv");
            string pitCoreFlatPath = Path.Combine(EXPORT_FOLDER_PATH, "PiTCoreFlat.csv");

            /*** 1) Create PiTCore.csv ***/
            try
            {
                using (var sw = new StreamWriter(pitCorePath, false, encodingType))
                using (var csv = new CsvWriter(sw))
                {
                    csv.Configuration.HasHeaderRecord = false;

                    // The columns are the public properties of PiTCore that carry a
                    // CsvWritableAttribute of exactly that type, in the order reflection returns
                    // them. The same list drives both the header and every value row, so the
                    // columns stay aligned.
                    var properties = typeof(PiTCore)
                        .GetProperties()
                        .Where(x => x.GetCustomAttributes(true).Any(ca => ca.GetType() == typeof(CsvWritableAttribute)))
                        .ToList();

                    // Writes headers to CSV.
                    foreach (var prop in properties)
                        csv.WriteField(prop.Name);
                    csv.NextRecord();

                    // Writes values to CSV.
                    foreach (var sv in CoreList)
                    {
                        foreach (var prop in properties)
                        {
                            object item = prop.GetValue(sv, null) ?? "";
                            if (prop.Name == "surveynum") item = ("\u00A0" + item.ToString().PadLeft(4, '0'));
                            if (prop.Name == "famheadnum") item = ("\u00A0" + item.ToString().PadLeft(4, '0'));
                            csv.WriteField(item);
                        }
                        csv.NextRecord();
                    }
                }
            }
            catch (Exception e)
            {
                Exception newException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTCore.csv"), e);
                string stackTrace = newException.Message + "\n STACKTRACE: \n" + newException.StackTrace + "\n INNER EXCEPTION: \n" + newException.InnerException;
                ErrorContract error = new ErrorContract { DateCreated = DateTime.Now, Message = stackTrace };
                errorsBusinessRules.Log(error);
                throw newException;
            }

            /*** 2) Create PiTCoreFlat.csv ***/
            try
            {
                using (var sw = new StreamWriter(pitCoreFlatPath, false, encodingType))
                using (var csv = new CsvWriter(sw))
                {
                    csv.Configuration.HasHeaderRecord = false;

                    // Same reflection rule as PiTCore.csv, applied to PiTCoreFlat; changing which
                    // properties carry the attribute changes the columns of this file.
                    var properties = typeof(PiTCoreFlat)
                        .GetProperties()
                        .Where(x => x.GetCustomAttributes(true).Any(ca => ca.GetType() == typeof(CsvWritableAttribute)))
                        .ToList();

                    // Writes headers to CSV
                    foreach (var prop in properties)
                        csv.WriteField(prop.Name);
                    csv.NextRecord();

                    // Writes values to CSV
                    foreach (var sv in CoreFlatList)
                    {
                        foreach (var prop in properties)
                        {
                            // Applies the same null handling and padding of surveynum and
                            // famheadnum as in PiTCore.csv.
                            object item = prop.GetValue(sv, null) ?? "";
                            if (prop.Name == "surveynum") item = ("\u00A0" + item.ToString().PadLeft(4, '0'));
                            if (prop.Name == "famheadnum") item = ("\u00A0" + item.ToString().PadLeft(4, '0'));
                            csv.WriteField(item);
                        }
                        csv.NextRecord();
                    }
                }
            }
            catch (Exception e)
            {
                Exception newException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTCoreFlat.csv"), e);
                string stackTrace = newException.Message + "\n STACKTRACE: \n" + newException.StackTrace + "\n INNER EXCEPTION: \n" + newException.InnerException;
                ErrorContract error = new ErrorContract { DateCreated = DateTime.Now, Message = stackTrace };
                errorsBusinessRules.Log(error);
                throw newException;
            }

            /*** 3) Create PiTCoreAllInOne.csv ***/
            try
            {
                using (var sw = new StreamWriter(pitCoreAllInOnePath, false, encodingType))
                using (var csv = new CsvWriter(sw))
                {
                    csv.Configuration.HasHeaderRecord = false;

                    // Headers and values come from the shared writers, driven by
                    // QuestionMultiLookups; the same list is passed for every row so the columns
                    // line up with the header.
                    WritePiTCsvHeaders(csv, QuestionMultiLookups, false, false);
                    csv.NextRecord();

                    foreach (var surv in CoreFlatList)
                    {
                        // The survey is matched by comparing SurveyNo as a string with the
                        // unpadded surveynum property. With no match, null is passed on; with
                        // several, the first is used.
                        var matchingSurvMsAnswers = SurveyMultiSelectAnswers.FirstOrDefault(s => s.SurveyNo.ToString() == surv.surveynum);
                        WritePiTCsvValues(csv, surv, QuestionMultiLookups, matchingSurvMsAnswers, false);
                        csv.NextRecord();
                    }
                }
            }
            catch (Exception e)
            {
                // Applies the same log-and-rethrow handling as the other files, naming
                // PiTCoreAllInOne.csv in the message.
                Exception newException = new Exception(string.Format(Labels.PiTExport_ErrorBuildingCSV_Specific, "PiTCoreAllInOne.csv"), e);
                string stackTrace = newException.Message + "\n STACKTRACE: \n" + newException.StackTrace + "\n INNER EXCEPTION: \n" + newException.InnerException;
                ErrorContract error = new ErrorContract { DateCreated = DateTime.Now, Message = stackTrace };
                errorsBusinessRules.Log(error);
                throw newException;
            }
        }
    }
}
