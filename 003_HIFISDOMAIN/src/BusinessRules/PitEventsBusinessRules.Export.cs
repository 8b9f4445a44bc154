/*
 * Builds Point-in-Time survey exports for one event. CreatePiTDataSet writes CSV files into a
 * staging folder and zips them, PrepareHPSExport does the same for an HPS bundle, and GetHPSExport
 * returns the same kinds of data as an object without touching disk. Each path first resolves the
 * event's export ID and stores it in the shared siteID field and in PitEventMapper.siteID. It then
 * calls Generate methods that fill instance lists before the matching Create or read step uses
 * them. CreatePiTDataSet keeps its progress and errors per event in exportProgress, which
 * GetExportProgress reads, while GetExportFileList and DownloadExportFile expose the finished zips
 * in EXPORT_FOLDER.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.ENUMS;
using Labels = HIFIS.ENUMS.Labels;
using System.IO;
using HIFIS.DOMAIN.Mappers;
using File = HIFIS.CONTRACTS.WCFContracts.DataContracts.File;
using System.Net.NetworkInformation;
using NHIS.Models.Export;
using Ionic.Zip;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class PitEventsBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Runs a whole export for one event and leaves a zip in EXPORT_FOLDER; it returns nothing,
        /// so callers learn the outcome by polling GetExportProgress.
        /// </summary>
        internal void CreatePiTDataSet(int EventID, PiTDataSetType dataSetType, Authentication authentication)
        {
            UnitOfWork.GetDataContext().Database.CommandTimeout = Helper.GetCommandTimeout();
            // "1" marks the event as running; the entry is removed on success and replaced by
            // error text on failure.
            exportProgress[EventID] = "1";
            string dataType = "";
            // Picks the data-type token used in the zip name; a type not listed here leaves it
            // empty, giving a double underscore in the name.
            switch (dataSetType)
            {
                case PiTDataSetType.HPSI:
                    dataType = "CMPLT";
                    break;
                case PiTDataSetType.RWD:
                    dataType = "RW";
                    break;
                case PiTDataSetType.Complete:
                    dataType = "ON";
                    break;
            }

            // Any failure while resolving the export ID, including the registration call, leaves
            // siteID empty, and the export still goes on with an empty site segment.
            try
            {
                HIFIS_PiTQuestionnaires pitEvent = drPitQuestionnaires.GetByID(EventID);

                // The export ID is fetched from the registration service only when none is stored;
                // saving it on the questionnaire lets later exports reuse it.
                if (pitEvent.PiTExportID.IsEmptyOrNull())
                {
                    NHISService.NHISClient client = new NHISService.NHISClient();
                    // The chained assignment gives the entity, this instance's siteID and the
                    // static PitEventMapper.siteID the same value.
                    pitEvent.PiTExportID = siteID = PitEventMapper.siteID = client.GetPITEventRegistration(pitEvent.GUID).ExportID;
                    drPitQuestionnaires.Update(pitEvent);
                    UnitOfWork.SaveChanges();
                }
                else
                {
                    siteID = PitEventMapper.siteID = pitEvent.PiTExportID;
                }

            }
            catch
            {
                siteID = "";
            }

            // Must run after the export ID step, since each event row copies the current siteID.
            List<PiTEvent> EventList = GenerateEventList(EventID);
            string community = EventList.FirstOrDefault().community ?? "";
            // Spaces are dropped so the community fits in the file name, e.g. "North Bay" becomes
            // "NorthBay"; a missing or empty name becomes "Unknown".
            community = community.IsEmptyOrNull() ? "Unknown" : community.Replace(" ", "");
            // For an HPSI set this gives PiTExport_{siteID}_CMPLT_NorthBay_{dd-MM-yyyy}, so a
            // rerun on the same day reuses the same folder and zip name.
            string STAGING_NAME = Path.Combine(EXPORT_FOLDER, String.Format("PiTExport_{0}_{1}_{2}_{3}", siteID, dataType, community, DateTime.Now.ToString("dd-MM-yyyy")));
            string ZIP_NAME = STAGING_NAME + ".zip";

            try
            {
                Directory.CreateDirectory(STAGING_NAME);
                // An older zip with the same name is removed first so Save writes a fresh one; a
                // failed delete is ignored.
                try { if (System.IO.File.Exists(ZIP_NAME)) System.IO.File.Delete(ZIP_NAME); } catch (Exception ex) { }

                bool isEnglish = PitEventMapper.isEnglish = BaseTableMapper.isEnglish(authentication);

                DataExportBusinessRules dataExport = new DataExportBusinessRules(UnitOfWork);
                List<Organization> organizations = dataExport.GetOrganizations(drExportOrganizations.Get());

                //1. Create the Events and Shelters
                CreateEventAndShelterCsv(STAGING_NAME, EventList, organizations, isEnglish);

                //2. Deal with Lookups
                GeneratePiTLookupLists(EventID);
                // Each Generate call fills shared instance lists, and the Create call after it
                // takes only the folder, so each pair must stay in this order; the flag is true
                // only for Complete sets.
                GenerateMultiSelectLists(EventID, dataSetType == PiTDataSetType.Complete);
                CreateLookupCsv(STAGING_NAME, isEnglish);

                //3. Deal with Core
                GenerateCoreLists(EventID, dataSetType == PiTDataSetType.Complete, false);
                CreateCoreCsv(STAGING_NAME);

                // HPSI and Complete add COH, local, combined and tally files; RWD skips this
                // block.
                if (dataSetType == PiTDataSetType.HPSI || dataSetType == PiTDataSetType.Complete)
                {
                    //4. Deal with COH
                    GenerateCOHLists(EventID, dataSetType == PiTDataSetType.Complete);
                    CreateCOHCsv(STAGING_NAME);

                    //5. Local Disclose
                    GenerateLocalLists(EventID, dataSetType == PiTDataSetType.Complete);
                    CreateLocalCsv(STAGING_NAME);

                    //6. Uber File
                    CreateUberCsv(STAGING_NAME, true);
                    
                    //7. Tally file
                    CreateTallyCsv(STAGING_NAME);
                }

                // VI scores go into HPSI and RWD sets but not Complete, so an RWD set holds only
                // events, lookups, core and VI files.
                if (dataSetType == PiTDataSetType.HPSI || dataSetType == PiTDataSetType.RWD)
                {
                    //8. VI Score
                    GenerateVILists(EventID);
                    CreateVICsv(STAGING_NAME);
                }

                // The whole staging folder, with every CSV written above, becomes the zip; the
                // folder itself is deleted in finally whether or not this succeeds.
                using (ZipFile zip = new ZipFile())
                {
                    zip.AddDirectory(STAGING_NAME);
                    zip.Save(ZIP_NAME);
                }
                // Removing the entry is the success signal seen by GetExportProgress.
                exportProgress.Remove(EventID);
            }
            catch (Exception ex) {
                // The progress entry now holds the message, stack trace and inner exception text,
                // and the same text is logged; the exception is not rethrown.
                exportProgress[EventID] = ex.Message + "\n STACKTRACE: \n" + ex.StackTrace + "\n INNER EXCEPTION: \n" + ex.InnerException?.ToString();
                var error = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = exportProgress[EventID]
                };
                errorsBusinessRules.Log(error);
            }
            finally
            {
                //Make sure to clean up the staging directory
                if (Directory.Exists(STAGING_NAME))
                    Directory.Delete(STAGING_NAME, true);
            }

        }

        internal WCFValidationResult PrepareHPSExport(int EventID, bool includeCOH, Authentication authentication)
        {
            UnitOfWork.GetDataContext().Database.CommandTimeout = Helper.GetCommandTimeout();

            // Starts as a failed result; only a saved zip puts its path in Result.
            WCFValidationResult validationResult = new WCFValidationResult(false);

            //Deal with Export ID
            try
            {
                HIFIS_PiTQuestionnaires pitEvent = drPitQuestionnaires.GetByID(EventID);

                if (pitEvent.PiTExportID.IsEmptyOrNull())
                {
                    NHISService.NHISClient client = new NHISService.NHISClient();
                    pitEvent.PiTExportID = siteID = PitEventMapper.siteID = client.GetPITEventRegistration(pitEvent.GUID).ExportID;
                    drPitQuestionnaires.Update(pitEvent);
                    UnitOfWork.SaveChanges();
                }
                else
                {
                    siteID = PitEventMapper.siteID = pitEvent.PiTExportID;
                }
                
            }
            catch
            {
                // As in CreatePiTDataSet, a failed export ID lookup leaves siteID empty and the
                // export continues.
                siteID = "";
            }

            bool isEnglish = PitEventMapper.isEnglish = BaseTableMapper.isEnglish(authentication);
            string community = drPitQuestionnaires.Get(q => q.PiTQuestionnaireID == EventID).Select(q => q.HIFIS_CityTypes.NameE).FirstOrDefault().Replace(" ", "");
            // The name has no date or type, so each run for the same community replaces the
            // previous HPS zip, and the HPS prefix keeps these files out of GetExportFileList.
            string STAGING_NAME = Path.Combine(EXPORT_FOLDER, $"HPS_{community}");
            string ZIP_NAME = STAGING_NAME + ".zip";

            // Folder creation and old-zip removal sit outside the try, so the finally cleanup
            // covers only the steps after them.
            Directory.CreateDirectory(STAGING_NAME);
            try { if (System.IO.File.Exists(ZIP_NAME)) System.IO.File.Delete(ZIP_NAME); } catch (Exception ex) { }

            try
            {
                //1. Create the Events and Shelters
                DataExportBusinessRules dataExport = new DataExportBusinessRules(UnitOfWork);
                List<Organization> organizations = dataExport.GetOrganizations(drExportOrganizations.Get());
                // Same projection as GenerateEventList: one row per matching questionnaire,
                // carrying the current siteID.
                List<PiTEvent> EventList = drPitQuestionnaires.Get(q => q.PiTQuestionnaireID == EventID).Select(q => new PiTEvent 
                    {
                        siteid = siteID,
                        community = q.HIFIS_CityTypes.NameE,
                        datpit = q.EventStartDate.ToString()
                    }
                ).ToList();
                CreateEventAndShelterCsv(STAGING_NAME, EventList, organizations, isEnglish);

                //2. Deal with Lookups
                GeneratePiTLookupLists(EventID);
                // Multi-select, core and COH lists get false for the flag that CreatePiTDataSet
                // sets only for Complete sets, while the third core argument is true on both HPS
                // paths.
                GenerateMultiSelectLists(EventID, false);
                CreateLookupCsv(STAGING_NAME, isEnglish);

                //3. Deal with Core
                GenerateCoreLists(EventID, false, true);
                CreateCoreCsv(STAGING_NAME);

                // COH and the combined file are optional here; HPS bundles never get local, tally
                // or VI files.
                if (includeCOH)
                {
                    //4. Deal with COH
                    GenerateCOHLists(EventID, false);
                    CreateCOHCsv(STAGING_NAME);
                    
                    //5. Uber File
                    CreateUberCsv(STAGING_NAME, false);
                }

                using (ZipFile zip = new ZipFile())
                {
                    zip.AddDirectory(STAGING_NAME);
                    zip.Save(ZIP_NAME);
                }

                validationResult.Result = ZIP_NAME;
            }
            catch (Exception ex)
            {
                string message = ex.Message + "\n STACKTRACE: \n" + ex.StackTrace + "\n INNER EXCEPTION: \n" + ex.InnerException?.ToString();
                // The exception is reported through the returned result and logged, but not
                // rethrown to the caller.
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                var error = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = message
                };
                errorsBusinessRules.Log(error);
            }
            finally
            {
                //Make sure to clean up the staging directory
                if (Directory.Exists(STAGING_NAME))
                    Directory.Delete(STAGING_NAME, true);
            }

            return validationResult;
        }

        /// <summary>
        /// Gathers the HPS data in memory instead of writing files. Unlike the two zip methods,
        /// errors from resolving the export ID are not caught here and reach the caller.
        /// </summary>
        internal PiTExportHPS GetHPSExport(int EventID, bool includeCOH, Authentication authentication)
        {
            PiTExportHPS hps = new PiTExportHPS();
            hps.EventID = EventID;
            // City name with spaces removed, the same value PrepareHPSExport uses in its zip name.
            hps.EventCity = drPitQuestionnaires.Get(q => q.PiTQuestionnaireID == EventID).Select(q => q.HIFIS_CityTypes.NameE).FirstOrDefault().Replace(" ", "");

            //Deal with Export ID
            HIFIS_PiTQuestionnaires pitEvent = drPitQuestionnaires.GetByID(EventID);
            if (pitEvent.PiTExportID.IsEmptyOrNull())
            {
                NHISService.NHISClient client = new NHISService.NHISClient();
                hps.SiteID = pitEvent.PiTExportID = siteID = PitEventMapper.siteID = client.GetPITEventRegistration(pitEvent.GUID).ExportID;
                drPitQuestionnaires.Update(pitEvent);
                UnitOfWork.SaveChanges();
            }
            else
            {
                hps.SiteID = siteID = PitEventMapper.siteID = pitEvent.PiTExportID;
            }

            //Determine our flavour of Export based on settings picked
            bool isEnglish = PitEventMapper.isEnglish = BaseTableMapper.isEnglish(authentication);

            //1. Events and Shelters
            hps.EventList = drPitQuestionnaires.Get(q => q.PiTQuestionnaireID == EventID).Select(q => new PiTEvent
            {
                siteid = siteID,
                community = q.HIFIS_CityTypes.NameE,
                datpit = q.EventStartDate.ToString()
            }
            ).ToList();
            DataExportBusinessRules dataExport = new DataExportBusinessRules(UnitOfWork);
            hps.OrgList = dataExport.GetOrganizations(drExportOrganizations.Get());
            
            //2. Deal with Lookups
            GeneratePiTLookupLists(EventID);
            // PiTLookups and the lists read below are shared instance fields, so each assignment
            // takes whatever the Generate call just before it produced.
            hps.LookupList = this.PiTLookups;
            
            //2.5 Deal with Multi-select
            GenerateMultiSelectLists(EventID, false);
            hps.LinkMultiList = this.SurveyMultiSelectAnswers;

            //3. Deal with Core
            GenerateCoreLists(EventID, false, true);
            hps.CoreList = this.CoreList;
            hps.CoreFlatList = this.CoreFlatList;

            // Without includeCOH the COH lists are not assigned on the result.
            if (includeCOH)
            {
                //4. Deal with COH
                GenerateCOHLists(EventID, false);
                hps.CohList = this.COHList;
                hps.CohFlatList = this.COHFlatList;
            }

            return hps;
        }

        /// <summary>
        /// Gives "1" while an export runs and the error text after a failure; null means no entry,
        /// which covers both a successful finish and an event never exported.
        /// </summary>
        internal string GetExportProgress(int eventID)
        {
            if (exportProgress.ContainsKey(eventID))
                return exportProgress[eventID];
            else
                return null;
        }

        /// <summary>
        /// Splitting on both separators keeps just the file name. Names containing "HPS" are
        /// dropped, so PrepareHPSExport bundles are not listed, and only names containing ".zip"
        /// remain.
        /// </summary>
        internal List<string> GetExportFileList(int eventID)
        {
            if (Directory.Exists(EXPORT_FOLDER))
                return Directory.GetFiles(EXPORT_FOLDER)
                    .Select(s => s.Split('\\', '/').LastOrDefault())
                    .Where(s => !s.Contains("HPS") && s.Contains(".zip")).ToList();
            else
                return new List<string>();
        }

        internal File DownloadExportFile(string filename)
        {
            // An empty EXPORT_FOLDER falls back to the current directory.
            string baseFolder = Path.GetFullPath(String.IsNullOrEmpty(EXPORT_FOLDER) ? "." : EXPORT_FOLDER);
            string fullPath = Path.GetFullPath(Path.Combine(baseFolder, filename));
            // The trailing separator stops a sibling folder from matching: with base C:\exports, a
            // path in C:\exports2 fails the StartsWith check.
            string basePrefix = baseFolder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // A name that resolves outside the folder, such as "..\x.zip", returns null, as does a
            // file that does not exist.
            if (!fullPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
                return null;
            if (System.IO.File.Exists(fullPath))
            {
                File returnFile = new File();
                returnFile.ByteArray = System.IO.File.ReadAllBytes(fullPath);
                // Every download is labelled as a zip, whatever the file's extension.
                returnFile.MimeType = "application/zip";
                returnFile.Name = filename;
                return returnFile;
            }
            else
                return null;
        }





        /// <summary>
        /// Projects each questionnaire with this ID into a PiTEvent row with the current siteID; an
        /// unknown ID yields an empty list.
        /// </summary>
        private List<PiTEvent> GenerateEventList(int EventID)
        {
            return drPitQuestionnaires.Get(q => q.PiTQuestionnaireID == EventID).Select(q => new PiTEvent 
            {
                siteid = siteID,
                community = q.HIFIS_CityTypes.NameE,
                datpit = q.EventStartDate.ToString()
            }
            ).ToList();
        }

        /// <summary>
        /// Fills PiTLookups with the event's dropdown answers, all family types and two fixed
        /// entries, and reloads the country, province and city lists from their tables.
        /// </summary>
        private void GeneratePiTLookupLists(int EventID)
        {
            try {
                this.PiTLookups = drPitDropdowns.Get(dd => dd.HIFIS_PiTQuestions.PiTQuestionnaireID == EventID)
                    .Select(PitEventMapper.PiTLookupProjection())
                    .ToList();
                this.PiTLookups.AddRange(drFamilyTypes.Get().Select(dd => new PiTLookup { LegacyID = dd.LegacyID, NameE = dd.NameE, NameF = dd.NameF }).ToList());
                // Added after the stored family types, so these two entries appear in every
                // event's lookup set.
                this.PiTLookups.Add(new PiTLookup { LegacyID = 83101, NameE = "Single", NameF = "Célibataire" });
                this.PiTLookups.Add(new PiTLookup { LegacyID = 83102, NameE = "Family Head", NameF = "Chef de famille" });

                this.CountryTypes = drCountries.Get().Select(dd => new PiTLookup
                {
                    LegacyID = (int)dd.LegacyID,
                    NameE = dd.NameE,
                    NameF = dd.NameF
                }).ToList();
                this.ProvinceTypes = drProvinces.Get().Select(dd => new PiTLookup
                {
                    LegacyID = dd.LegacyID,
                    NameE = dd.NameE,
                    NameF = dd.NameF
                }).ToList();
                this.CityTypes = drCities.Get().Select(dd => new PiTLookup
                {
                    LegacyID = (int)dd.LegacyID,
                    NameE = dd.NameE,
                    NameF = dd.NameF
                }).ToList();
            }
            catch (Exception ex) {
                // Wraps the error with a label naming this function, logs it, then rethrows, so a
                // caller's handler, such as the one in CreatePiTDataSet, logs it again with this
                // wrapper as the outer exception.
                var copyException = new Exception(String.Format(Labels.Labels.PiTExport_ErrorInFunction_Specific, "GeneratePiTLookupLists()"), ex);

                string message = copyException.Message + "\n STACKTRACE: \n" + copyException.StackTrace + "\n INNER EXCEPTION: \n" + copyException.InnerException?.ToString();
                var error = new ErrorContract
                {
                    DateCreated = DateTime.Now,
                    Message = message
                };
                errorsBusinessRules.Log(error);

                throw copyException;
            }
        }
    }
}
