/*
 * Serves the report features of the service: listing the reports a user may see, extracting a
 * Crystal Reports file's parameters, building a report, and adding, changing or removing report
 * rows, including rows downloaded from the NHIS report marketplace. Build and GetParameters share
 * one file sequence: GetTempFilePath makes a unique .rpt path, WriteReportToTempFolder writes the
 * stored report body there through Download, ReportManager loads it, and DeleteTempFile removes it
 * at the end and appends any cleanup messages to the result. ReportLists, UpdateFromResources and
 * InsertFromResources all use nHIFISDBVersionNumber, read once in the constructor, as the highest
 * remote DBVersion they accept. Marketplace versions are compared as DBVersion + VersionNumber /
 * 10.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.NHISService;
using HIFIS.ENUMS;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.IMAGE;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using HIFIS.ENUMS.Labels;
using System.Security.Cryptography;
using NHIS.Models;
using File = System.IO.File;


namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Holds one repository per report table, all on the same UnitOfWork, so a single SaveChanges
    /// commits report rows, their category links and their service provider links together.
    /// </summary>
    class ReportsBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Report rows; each row holds the stored .rpt body plus version, GUID and ReportType codes
        /// ("H", "U", "A") that decide which list a report lands in.
        /// </summary>
        protected DataRepository<HIFIS_Reports> drReports;
        /// <summary>
        /// Links between a report and the organizations (OrgID) that may use it; ReportLists reads
        /// them to decide organization visibility.
        /// </summary>
        protected DataRepository<HIFIS_Reports_SP> drReportSPs;
        /// <summary>
        /// Links between a report and its category types; rebuilt wholesale by Update and written
        /// by Insert.
        /// </summary>
        protected DataRepository<HIFIS_Report_ReportCategories> drReportCategories;
        /// <summary>
        /// Cached two-digit database version from GetDBVersionNumber; marketplace report versions
        /// with a higher DBVersion are filtered out everywhere it is used.
        /// </summary>
        protected int nHIFISDBVersionNumber;

        /// <summary>
        /// Sets up the repositories on the caller's unit of work and reads the database version
        /// immediately, so constructing this class performs a database read and fails if that read
        /// throws.
        /// </summary>
        public ReportsBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drReports = new DataRepository<HIFIS_Reports>(UnitOfWork);
            drReportSPs = new DataRepository<HIFIS_Reports_SP>(UnitOfWork);
            drReportCategories = new DataRepository<HIFIS_Report_ReportCategories>(UnitOfWork);
            LogServiceSource = "ReportService";
            nHIFISDBVersionNumber = GetDBVersionNumber(); 
        }

        /// <summary>
        /// Takes the two characters at positions 12 and 13 of the registration version string and
        /// parses them as an integer, e.g. "07" gives 7. A string shorter than 14 characters makes
        /// Substring throw; non-numeric characters leave TryParse's result at 0, which then rejects
        /// every marketplace report with a DBVersion above 0.
        /// </summary>
        public int GetDBVersionNumber()
        {

            RegistrationBusinessRules br = new RegistrationBusinessRules(UnitOfWork);

             // The TryParse return value is discarded, so a failed parse silently yields 0 instead
             // of an error.
             int.TryParse(br.GetDBVersion().Substring(12, 2), out int number);

            return number;

        }

        /// <summary>
        /// Returns a new, not yet existing path of the form
        /// &lt;BaseDirectory&gt;\reports\temp\&lt;guid&gt;.rpt, creating the temp folder on first
        /// use so that concurrent calls never share a file.
        /// </summary>
        private string GetTempFilePath()
        {

            System.Diagnostics.Debug.WriteLine("Responding to GetTempFilePath, Current AppDomain.CurrentDomain.BaseDirectory is:" + AppDomain.CurrentDomain.BaseDirectory);
            // Combining "reports" with "\temp" yields the subfolder reports\temp on Windows; the
            // folder is created lazily and reused afterwards.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"reports" + "\\temp");
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {

                    // Creation failures are rethrown with the folder path added, so callers see
                    // which directory could not be made rather than only the IO message.
                    throw new Exception("The requird folder " + path + " does not exist and HIFIS was unable to create it for the following reason: " + ex.Message);
                }
            }
            // A new GUID per call keeps parallel Build or GetParameters calls from overwriting
            // each other's temporary .rpt files.
            path = Path.Combine(path, String.Format("{0}.rpt", Guid.NewGuid()));
            return path;
        }

        /// <summary>
        /// Returns a list of human-readable problems; an empty list means the file was removed.
        /// Exceptions are captured into the list instead of propagating, so cleanup never masks the
        /// caller's own result.
        /// </summary>
        private List<string> DeleteTempFile(string tempFilePath)
        {

            var errorMessages = new List<string>();
            try
            {
               
                if (File.Exists(tempFilePath))
                {
                    // Resetting attributes to Normal clears a read-only flag, which would
                    // otherwise make File.Delete throw UnauthorizedAccessException.
                    File.SetAttributes(tempFilePath, FileAttributes.Normal);
                    File.Delete(tempFilePath);
                    // Re-checks existence after deleting and, if the file survives, logs its
                    // attributes and creation time to help diagnose a locked file.
                    if (File.Exists(tempFilePath))
                    {
                        errorMessages.Add("The report failed to be deleted from the temporary folder.");

                        WCFLog("Failed to delete temporary report file: " + tempFilePath);
                        WCFLog("File Attributes: " + File.GetAttributes(tempFilePath).ToString());
                        WCFLog("File Created: " + File.GetCreationTime(tempFilePath).ToString());

                    }
                }
                else
                {
                    // Reached when the write step never produced a file, e.g. after
                    // WriteReportToTempFolder failed, so callers receive this message in addition
                    // to the earlier error.
                    errorMessages.Add("File Could not be deleted because no file exists.");
                }
            }
            catch (Exception ex)
            {
                errorMessages.Add(ex.Message.ToString());
            }
            return errorMessages;

        }

        /// <summary>
        /// Copies the stored report body to tempFilePath and puts the report's Name into
        /// Result.Result; on any failure the result carries formatted error messages instead, which
        /// callers detect through a non-empty ValidationMessages.
        /// </summary>
        private WCFValidationResult WriteReportToTempFolder(int reportID, string tempFilePath, Authentication authentication)
        {

            var Result = new WCFValidationResult(false);
            // default failure result.
            // first we need to write the report to the temo folder
            try
            {
                // Download reads the report row by ID and converts it to a file contract holding
                // Name and ByteArray.
                HIFIS.CONTRACTS.WCFContracts.DataContracts.File wcf = Download(reportID, authentication);
                if (wcf != null && wcf.Name != null)
                {
                    // WriteAllBytes creates the file or overwrites it; because the path comes from
                    // GetTempFilePath it is always new.
                    System.IO.File.WriteAllBytes(tempFilePath, wcf.ByteArray);
                    // The report name travels back in Result.Result; Build and GetParameters later
                    // cast it to string for the outgoing contract.
                    Result.Result = wcf.Name;
                }
                else { throw new NullReferenceException(); }
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref Result, ex);
            }

            return Result;
        }

        /// <summary>
        /// Produces an executed report document for the requested ID and parameters. Steps run in a
        /// fixed order: write the .rpt to disk, let ReportManager load and run it from that path,
        /// stamp the version text, export the result to bytes, and finally delete the temp file
        /// whatever happened. On success Result.Result is a Report whose Document holds the
        /// exported bytes.
        /// </summary>
        public WCFValidationResult Build(Parameters wcf, Authentication authentication)
        {
            base.logMethodSource = "Build(HifisReportParameters,Authentication)";
            var Result = new WCFValidationResult(false);
            // default failure result.

            string tempFilePath = GetTempFilePath();
            
            // The temp path is created before the try block so the cleanup at the end of the
            // method can delete it even when an exception is thrown inside.
            WCFLog("Created temppath: " + tempFilePath);
            //first we need to write the report to the temo folder
            

            try
            {
                // ReportManager is disposed at the end of the using block, releasing the loaded
                // Crystal document before DeleteTempFile tries to remove the file it was loaded
                // from.
                using (var rm = new ReportManager())
                {
                    WCFLog("Created instance of ReportManager()");
                    // Result is replaced here, so its Result property now holds the report name on
                    // success; ValidationMessages being empty is the only success signal checked
                    // next.
                    Result = WriteReportToTempFolder(wcf.ReportID, tempFilePath, authentication);
                    WCFLog("Wrote report file to temp folder, result = " + Result.Result.ToString());
                    if (Result.ValidationMessages.Count() == 0)
                    {
                        WCFLog("No errors creating file, attempting to build report...");
                        // BuildReport reads the .rpt from tempFilePath and applies the caller's
                        // parameter values; problems are reported through rm.ReportErrors rather
                        // than exceptions, which is why that list is checked below.
                        rm.BuildReport(wcf, tempFilePath);
                        WCFLog("RMBuildReport completed...");

                        // db and rp hold the stored database and report version numbers, each read
                        // by ID.
                        int? db = drReports.GetByID(wcf.ReportID).DBVersion;
                        int? rp = drReports.GetByID(wcf.ReportID).VersionNumber;

                        string sumver = Labels.Version + ": " + (db != null && rp != null ? db.ToString() + "." + rp.ToString(): Labels.Unknown);
                         
                        // Writes "Version: <DBVersion>.<VersionNumber>" into the report's summary
                        // comments, e.g. DBVersion 7 and VersionNumber 3 give the label followed
                        // by "7.3"; if either value is null the Unknown label is used instead.
                        rm.Report.SummaryInfo.ReportComments = Labels.Version + ": " + (drReports.GetByID(wcf.ReportID).DBVersion != null && drReports.GetByID(wcf.ReportID).VersionNumber != null ? drReports.GetByID(wcf.ReportID).DBVersion.ToString() + "." + drReports.GetByID(wcf.ReportID).VersionNumber.ToString() : Labels.Unknown);  
                     WCFLog("Updated Report Page Footer with " + rm.Report.SummaryInfo.ReportComments);

                     // Any error from BuildReport turns the whole call into an error result
                     // carrying those messages, and no document is exported.
                     if (rm.ReportErrors.Count() > 0)
                     {
                        WCFLog("RMBuildReport completed... but there where errors.");
                     Result.ValidationMessages.AddRange(rm.ReportErrors);
                     Result.ValidationResultCode = ValidationResultCode.Error;
                     }
                        else
                        {
                        WCFLog("RMBuildReport completed... no errors.");
                        // There was no output from the BuildReport method indicating a critical error
                        var mr = new Report()
                            {
                                Name = (string) Result.Result,
                                ID = wcf.ReportID
                            };
                            WCFLog("Created instance of ReportDocument. Ready to execute report.");
                            // Exports the executed report in Crystal's native .rpt format and
                            // copies it into a MemoryStream so it can be returned as a byte array
                            // over the service contract.
                            using (var ms = new MemoryStream())
                            {
                                // ExportToStream returns a new stream; CopyTo moves its contents
                                // into ms before ToArray captures them.
                                rm.Report.ExportToStream(ExportFormatType.CrystalReport).CopyTo(ms);
                                WCFLog("Exported Report to data stream.");
                                mr.Document = ms.ToArray();
                                WCFLog("Converted stream to array for serialization.");
                            }
                            // HasParameters only records whether the caller supplied a parameter
                            // collection; it does not inspect the report's own parameter
                            // definitions.
                            if (wcf.ReportParameters != null)
                            {
                                WCFLog("Report has parameters - storing them for user so they can auto populate next time.");
                                mr.HasParameters = true;
                                var userId = HIFISUserCache.GetUserVitals(authentication).UserID;
                            }
                            else
                            {
                                WCFLog("This report had no parameters.");
                                mr.HasParameters = false;
                            }

                            WCFLog("Done - setting result to the ReportDocument.");
                            Result.Result = mr;
                        }  
                    }
                    else
                    {
                        // The message key "msgReportFailedLoad" is added alongside whatever
                        // messages WriteReportToTempFolder already put into Result.
                        WCFLog("Something has gone wrong writing the report file to the temp file location.");
                        Result.ValidationResultCode = ValidationResultCode.Error;
                        Result.ValidationMessages.Add("msgReportFailedLoad");
                    }
                }
            }
            catch (Exception ex)
            {
                WCFLog("An exception was thrown: " + ex.Message);
                Helper.FormatErrorMessageValidationResults(ref Result, ex);
            }

            WCFLog("Cleanup - attempting to delete the temporary Crysal Report rpt file...");
            // Cleanup runs on every path, success or failure; its messages are appended, so a
            // successful build still returns with an empty message list only when the temp file
            // was found and deleted.
            Result.ValidationMessages.AddRange(DeleteTempFile(tempFilePath));
            WCFLog("Returning Result - end of method.");
            return Result;
        }

        /// <summary>
        /// Returns the report contract for an ID and throws a plain Exception when no row matches,
        /// so callers must handle the missing case themselves.
        /// </summary>
        internal Report Get(int reportID, Authentication authentication)
        {
            var drReportEntity = drReports.GetByID(reportID);
            if (drReportEntity != null)
            {
                return drReportEntity.ToWCF(authentication, false);
            }
            else
            {
                throw new Exception("Report not found!");
            }
        }

        /// <summary>
        /// Lists the prompts a report file expects so a client can build an input form. It writes
        /// the report to a temp file, loads it without running it, walks every parameter field of
        /// the main report and its subreports, and returns a Parameters object naming the report
        /// and holding one Parameter per field that was kept. The temp file is always deleted at
        /// the end.
        /// </summary>
        public WCFValidationResult GetParameters(int reportID, Authentication authentication)
        {
            var Result = new WCFValidationResult(false);
            string tempFilePath = GetTempFilePath();
            
            // A non-empty ValidationMessages after this call means the file could not be written,
            // and the Crystal load is then skipped entirely.
            Result = WriteReportToTempFolder(reportID, tempFilePath, authentication);

            if (Result.ValidationMessages.Count() == 0)
            {
                try
                {
                    using (var rm = new ReportManager())
                    {
                        if (tempFilePath != null)
                        {
                            // The second argument to LoadReport is false here, whereas Build goes
                            // through BuildReport; the report is loaded only so its definitions
                            // can be read.
                            rm.LoadReport(tempFilePath,false);
                            // Informational messages from loading are copied into the result even
                            // when parameter extraction succeeds.
                            Result.ValidationMessages.AddRange(rm.ReportMessages);
                            if (rm.Report != null)
                            {
                                if (rm.ReportErrors.Count() == 0)
                                {
                                    var reporParameters = new Parameters();

                                    // Starts empty and grows by one slot per kept parameter
                                    // through Array.Resize below, so its final length equals the
                                    // number of kept fields.
                                    var reportParameters = new Parameter[0];

                                    reporParameters.ReportName = (string)Result.Result;

                                    reporParameters.ReportID = reportID;

                                    int param_num = 0;

                                    int userId = HIFISUserCache.GetUserVitals(authentication).UserID;

                                    // DataDefinition.ParameterFields covers both main-report and
                                    // subreport parameters; a field's ReportName is empty for the
                                    // main report and holds the subreport name otherwise.
                                    for (int i = 0; i < rm.Report.DataDefinition.ParameterFields.Count; i++)
                                    {

                                        var crystalRepParam = rm.Report.DataDefinition.ParameterFields[i];

                                        // Any field whose upper-cased name contains "PM-" is
                                        // skipped and never shown to the client.
                                        if (!crystalRepParam.Name.ToUpper().Contains("PM-"))
                                        {
                                            System.Diagnostics.Debug.WriteLine("Found a parameter - Report: " + crystalRepParam.ReportName + ", Parameter: " + crystalRepParam.Name);
                                            //must declare as interface because later we can be in a subreport after loadreport has changed the value from a report
                                            //to a subreport
                                            CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField crystalRepParamDef = null;

                                            var crystalRepParamForDisplay = new Parameter();
                                            var crParamData = new ParameterData();

                                            //parameters of the main report come from the report's own data definition,
                                            //parameters of a subreport come from the data definition of that subreport
                                            if (Helper.IsEmptyOrNull(crystalRepParam.ReportName))
                                            {
                                                // Searches the Report Application Server definition
                                                // of the main report for the field with the same
                                                // name, because that definition exposes Description,
                                                // Type and AllowMultiValue; if several share the
                                                // name, the last match wins.
                                                foreach (CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField test in ((CrystalDecisions.ReportAppServer.DataDefModel.ISCRDataDefinition)rm.Report.ReportClientDocument.DataDefinition).ParameterFields)
                                                {
                                                    crystalRepParam = rm.Report.DataDefinition.ParameterFields[i];
                                                    if (test.Name == crystalRepParam.Name)
                                                    {
                                                        crystalRepParamDef = test;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // For a subreport field, fetches that subreport
                                                // through the subreport controller and searches its
                                                // own data definition by name; a name that matches
                                                // nothing leaves crystalRepParamDef null and the
                                                // field is dropped.
                                                foreach (CrystalDecisions.ReportAppServer.DataDefModel.ISCRParameterField test in ((CrystalDecisions.ReportAppServer.DataDefModel.ISCRDataDefinition)((CrystalDecisions.ReportAppServer.ReportDefModel.ISCRReportDocument)((CrystalDecisions.ReportAppServer.Controllers.ISCRSubreportClientDocument)((CrystalDecisions.ReportAppServer.Controllers.ISCRSubreportController)rm.ISCDReport.SubreportController).GetSubreport(crystalRepParam.ReportName)).Document).DataDefinition).ParameterFields)
                                                {
                                                    crystalRepParam = rm.Report.DataDefinition.ParameterFields[i];
                                                    if (test.Name == crystalRepParam.Name)
                                                    {
                                                        crystalRepParamDef = test;
                                                    }
                                                }
                                            }




                                            // Only fields with a matching definition are returned;
                                            // the definition supplies the label, name, type and
                                            // multi-value flag.
                                            if (crystalRepParamDef != null)
                                            {

                                                crystalRepParamForDisplay.Label = crystalRepParamDef.Description;
                                                crystalRepParamForDisplay.Name = crystalRepParamDef.Name;
                                                crParamData.Type = crystalRepParamDef.Type.ToString();
                                                crParamData.AllowMultiple = crystalRepParamDef.AllowMultiValue;

                                                // Default values defined in the report become a
                                                // lookup list of description and value pairs, e.g. a
                                                // parameter with defaults 1 "Active" and 2 "Closed"
                                                // yields two ListItems; with none, CustomLookupList
                                                // stays unset.
                                                if (crystalRepParam.DefaultValues != null && ((ICollection)crystalRepParam.DefaultValues).Count > 0)
                                                {
                                                    crParamData.CustomLookupList = new List<ListItem>();
                                                    foreach (ParameterDiscreteValue discreteValue in (ICollection)crystalRepParam.DefaultValues)
                                                    {
                                                        
                                                        crParamData.CustomLookupList.Add(new ListItem(discreteValue.Description, discreteValue.Value));
                                                    }

                                                }

                                                crystalRepParamForDisplay.ParameterData = crParamData;

                                                // report parameters that are internal are those which are meta parameters for capture only
                                                // report parameters that start with PM- are the prompt text (HIFIS V3 backwards compatibility)
                                                // internal parameters should be handled on the service side to supply the correct values
                                                switch (crystalRepParamForDisplay.Name.ToUpper())
                                                {
                                                    // CURRENTUSERID and CURRENTORGANIZATIONID are
                                                    // flagged Internal, matched case-insensitively
                                                    // through ToUpper; all other names are flagged as
                                                    // user-entered.
                                                    case "CURRENTUSERID":
                                                        crystalRepParamForDisplay.ParameterData.Internal = true;
                                                        break;
                                                    case "CURRENTORGANIZATIONID":
                                                        crystalRepParamForDisplay.ParameterData.Internal = true;
                                                        break;
                                                    default:
                                                        crystalRepParamForDisplay.ParameterData.Internal = false;
                                                        break;
                                                }

                                                // Growing the array one element at a time, e.g.
                                                // after the third kept field param_num is 3 and the
                                                // field sits at index 2.
                                                param_num++;
                                                Array.Resize(ref reportParameters, param_num);
                                                reportParameters[param_num - 1] = crystalRepParamForDisplay;
                                            }
                                        }
                                    }
                                    
                                     
                                        // The null result depends on the report's total field
                                        // count, not the kept count: a report whose fields were
                                        // all skipped or unmatched returns an empty array, while a
                                        // report with no fields returns null.
                                        if (rm.Report.DataDefinition.ParameterFields.Count == 0)
                                        {
                                            reporParameters.ReportParameters = null;
                                        }
                                        else
                                        {
                                            reporParameters.ReportParameters = reportParameters;
                                        }
                                   

                                    Result.Result = reporParameters;
                                    Result.ValidationResultCode = ValidationResultCode.Success;

                                }
                                else
                                {   // we have errors
                                    Result.ValidationResultCode = ValidationResultCode.Error;
                                    Result.ValidationMessages.AddRange(rm.ReportErrors);
                                }
                            }
                        }
                        else
                        {
                            Result.ValidationResultCode = ValidationResultCode.Error;
                            // This branch is reached only if tempFilePath is null, which
                            // GetTempFilePath does not return.
                            Result.ValidationMessages.Add("The report document failed to load (and this error needs translation!): " + tempFilePath);
                            Result.ValidationMessages.Add("There should be a line (from Crystal Reports) indicating WHY the report file failed to load.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref Result, ex);
                }
            }
            else
            {
                Result.ValidationResultCode = ValidationResultCode.Error;
                // Describes the case where WriteReportToTempFolder failed; no Crystal objects
                // exist yet, so only the file write is at issue.
                Result.ValidationMessages.Add("Okay - this error indicates that the service could not write a copy of the Crystal Rerpots RPT file to the file system in the backend. This is not a Crystal Reports error, this is a file system error only - no Crystal Reports objects have been created yet.");
            }

            // Cleanup runs whether extraction succeeded or not and appends its messages, including
            // the "no file exists" message when the write step failed.
            Result.ValidationMessages.AddRange(DeleteTempFile(tempFilePath));
            return Result;

        }

        /// <summary>
        /// Builds the three report lists for the current user and organization. Installed reports
        /// are read by type code, then, when the NHIS marketplace answers the ping, installed HIFIS
        /// reports are marked with their next available update and uninstalled stratum 1
        /// marketplace reports are added as download candidates. Finally every list is filtered by
        /// the user's category and organization grants unless a bypass applies.
        /// IsReportMarketplaceAvailableYN tells the client whether the marketplace data was
        /// included.
        /// </summary>
        public ReportCollection ReportLists(Authentication authentication)
        {

            DataRepository<HIFIS_UserProfiles> drUserProfile = new DataRepository<HIFIS_UserProfiles>(UnitOfWork);
            HIFIS_UserProfiles userProfile;


            // Expects the authenticated user to have exactly one organization entry for
            // CurrentOrgID with at least one rights row; Single throws otherwise, and
            // FirstOrDefault returning null leads to a NullReferenceException.
            userProfile = drUserProfile.GetByID(authentication.userID);
            List<int> reportsInCategories = new List<int>();
            List<int> reportsInOrganizations = new List<int>();

            // A user without a rights template gets grants from their own report categories; a
            // user with a template gets them from the template's categories. Both branches fill
            // the same two ID lists the same way.
            if (userProfile.HIFIS_User_Organization.Single(o => o.OrganizationID == authentication.CurrentOrgID).HIFIS_User_Organization_Rights.FirstOrDefault().TemplateRightsID == null)
            {
                //collect each report ID in each user report category constraint       
                foreach (HIFIS_User_ReportCategories i in userProfile.HIFIS_User_ReportCategories)
                {
                    reportsInCategories.AddRange(i.HIFIS_ReportCategoriesTypes.HIFIS_Report_ReportCategories.Select(r => r.ReportID).ToList());
                    //from that list build another list of reports with the user's current organization
                    foreach (HIFIS_Report_ReportCategories re in i.HIFIS_ReportCategoriesTypes.HIFIS_Report_ReportCategories)
                    {
                        // A report counts for the organization only when one of its service
                        // provider links has OrgID equal to CurrentOrgID; the same ID can be added
                        // more than once, which is harmless for the Contains checks below.
                        if (re.HIFIS_Reports.HIFIS_Reports_SP.Any(o => o.OrgID == authentication.CurrentOrgID))
                        {
                            reportsInOrganizations.Add(re.ReportID);
                        }
                    }
                }
            }
            else
            {
                // Template path: the same expression used in the condition above supplies the
                // template's report categories.
                foreach (HIFIS_Template_ReportCategories i in userProfile.HIFIS_User_Organization.Single(o => o.OrganizationID == authentication.CurrentOrgID).HIFIS_User_Organization_Rights.FirstOrDefault().HIFIS_Template_Rights1.HIFIS_Template_ReportCategories)
                {
                    reportsInCategories.AddRange(i.HIFIS_ReportCategoriesTypes.HIFIS_Report_ReportCategories.Select(r => r.ReportID).ToList());
                    //from that list build another list of reports with the user's current organization
                    foreach (HIFIS_Report_ReportCategories re in i.HIFIS_ReportCategoriesTypes.HIFIS_Report_ReportCategories)
                    {
                        if (re.HIFIS_Reports.HIFIS_Reports_SP.Any(o => o.OrgID == authentication.CurrentOrgID))
                        {
                            reportsInOrganizations.Add(re.ReportID);
                        }
                    }
                }
            }


            // Each list projects to an anonymous type first so the query selects only metadata
            // columns and omits Body, keeping the report file bytes out of memory; the rows are
            // then rebuilt as entities only to reuse ToWCF.
            var reportCollection = new ReportCollection
            {

                HIFISReportList = drReports.DbContext().Select(r => new { r.ReportID, r.OwnerOrgID, r.ReportType, r.ConfidentialYN, r.Name, r.Description, r.MIMEType, r.FileSizeBytes, r.DateUploaded, r.CreatedBy, r.CreatedDate, r.LastUpdatedBy, r.LastUpdatedDate, r.DBVersion, r.VersionNumber, r.ReleaseNotes, r.GUID }).Where(r => r.ReportType == "H").ToList().Select(r => new HIFIS_Reports { ReportID = r.ReportID, OwnerOrgID = r.OwnerOrgID, ReportType = r.ReportType, ConfidentialYN = r.ConfidentialYN, Name = r.Name, Description = r.Description, MIMEType = r.MIMEType, FileSizeBytes = r.FileSizeBytes, DateUploaded = r.DateUploaded, CreatedBy = r.CreatedBy, CreatedDate = r.CreatedDate, LastUpdatedBy = r.LastUpdatedBy, LastUpdatedDate = r.LastUpdatedDate, DBVersion = r.DBVersion, VersionNumber = r.VersionNumber, ReleaseNotes = r.ReleaseNotes, GUID = r.GUID}).Select(r => r.ToWCF(authentication, false)).ToList(),

                CustomReportList = drReports.DbContext().Select(r => new { r.ReportID, r.OwnerOrgID, r.ReportType, r.ConfidentialYN, r.Name, r.Description, r.MIMEType, r.FileSizeBytes, r.DateUploaded, r.CreatedBy, r.CreatedDate, r.LastUpdatedBy, r.LastUpdatedDate, r.DBVersion, r.VersionNumber, r.ReleaseNotes, r.GUID}).Where(r => r.ReportType == "U").ToList().Select(r => new HIFIS_Reports { ReportID = r.ReportID, OwnerOrgID = r.OwnerOrgID, ReportType = r.ReportType, ConfidentialYN = r.ConfidentialYN, Name = r.Name, Description = r.Description, MIMEType = r.MIMEType, FileSizeBytes = r.FileSizeBytes, DateUploaded = r.DateUploaded, CreatedBy = r.CreatedBy, CreatedDate = r.CreatedDate, LastUpdatedBy = r.LastUpdatedBy, LastUpdatedDate = r.LastUpdatedDate, DBVersion = r.DBVersion, VersionNumber = r.VersionNumber, ReleaseNotes = r.ReleaseNotes, GUID = r.GUID }).Select(r => r.ToWCF(authentication, false)).ToList(),

            HIFISReportArchivedList = drReports.DbContext().Select(r => new { r.ReportID, r.OwnerOrgID, r.ReportType, r.ConfidentialYN, r.Name, r.Description, r.MIMEType, r.FileSizeBytes, r.DateUploaded, r.CreatedBy, r.CreatedDate, r.LastUpdatedBy, r.LastUpdatedDate, r.DBVersion, r.VersionNumber, r.ReleaseNotes, r.GUID}).Where(r => r.ReportType == "A").ToList().Select(r => new HIFIS_Reports { ReportID = r.ReportID, OwnerOrgID = r.OwnerOrgID, ReportType = r.ReportType, ConfidentialYN = r.ConfidentialYN, Name = r.Name, Description = r.Description, MIMEType = r.MIMEType, FileSizeBytes = r.FileSizeBytes, DateUploaded = r.DateUploaded, CreatedBy = r.CreatedBy, CreatedDate = r.CreatedDate, LastUpdatedBy = r.LastUpdatedBy, LastUpdatedDate = r.LastUpdatedDate, DBVersion = r.DBVersion, VersionNumber = r.VersionNumber, ReleaseNotes = r.ReleaseNotes, GUID = r.GUID }).Select(r => r.ToWCF(authentication, false)).ToList()

        };


            // get online reports list
            bool nhisavail = Helper.PingNHIS() == System.Net.HttpStatusCode.OK;
            // The ping decides whether any marketplace call is made; when it fails, the lists
            // contain installed reports only and the marketplace flag is false.
            var nhis = new NHISClient();

            // reportlist_all keeps only active ("Y") versions and drops resources left with no
            // active version, so later queries never see inactive entries.
            if (nhisavail)
            {
               

                //get all report stratum only for sorting
                List<ResourceContract> reportlist_all = nhis.GetReportsList()
                    .Select(r => new ResourceContract()
                    {
                        ID = r.ID,
                        Name = r.Name,
                        Number = r.Number,
                        Description = r.Description,
                        ForcedUpdateYN = r.ForcedUpdateYN,
                        Stratum = r.Stratum,
                        ResourceType = r.ResourceType,
                        Reports = r.Reports.Select(re =>new ReportContract()
                        {
                            ReportID = re.ReportID,
                            ResourceID = re.ResourceID,
                            VersionNumber = re.VersionNumber,
                            DBVersion = re.DBVersion,
                            ReleaseNotes = re.ReleaseNotes,
                            ActiveYN = re.ActiveYN,
                            GUID = re.GUID,
                            CreatedDate = re.CreatedDate,
                            DownloadCount = re.DownloadCount
                         }
                        ).Where(w => w.ActiveYN == "Y")
                        .ToList()
                    })
                    .Where(wp => wp.Reports.Count > 0)
                    .ToList();

                 
                // For each installed HIFIS report, finds type "R" resources holding an active
                // version with the same GUID that this database can take and that is newer than
                // the installed one. Versions compare as DBVersion + VersionNumber / 10: installed
                // 7.3 against remote DBVersion 7, VersionNumber 4 gives 7.4 > 7.3, so an update is
                // shown. A VersionNumber of 10 or more carries into the next whole number, e.g. 7
                // and 12 give 8.2.
                foreach (Report itemHIFISRep in reportCollection.HIFISReportList) { 

                        List<ResourceContract> reports = reportlist_all
                                                            .Select(r => new ResourceContract()
                                                                    {ID = r.ID,
                                                                     Name = r.Name,
                                                                     Number = r.Number,
                                                                     Description = r.Description,
                                                                     ForcedUpdateYN = r.ForcedUpdateYN,
                                                                     Stratum = r.Stratum,
                                                                     ResourceType = r.ResourceType,
                                                                     Reports = r.Reports
                                                                                    .Where(ro => ro.DBVersion <= nHIFISDBVersionNumber)
                                                                                    .OrderByDescending(ro => ro.DBVersion)
                                                                                    .ThenByDescending(ro => ro.VersionNumber)
                                                                                    .ToList(),
                                                                     CreatedDate = r.CreatedDate
                                                                     }
                                                                    ).Where(re => re.ResourceType == "R"
                                                                                && re.Reports.Any(ra =>   // all reports with this same guid
                                                                                                    ra.GUID == itemHIFISRep.GUID 
                                                                                                    // is this in db version 
                                                                                                    && ra.DBVersion <= nHIFISDBVersionNumber // only show updates -> report can be in same db version. [newer] 
                                                                                                    && Convert.ToDouble(ra.DBVersion) + Convert.ToDouble(ra.VersionNumber)/ 10 > 
                                                                                                        Convert.ToDouble(itemHIFISRep.DBVersion) + Convert.ToDouble(itemHIFISRep.VersionNumber) / 10
                                                                                                    && ra.ActiveYN == "Y")
                                                                                    ).ToList();

                    // Each resource's Reports list is sorted highest DBVersion then highest
                    // VersionNumber, so Reports[0] of the first matching resource supplies the
                    // offered version.
                    if (reports.Count > 0 && reports[0].Reports.Count > 0)
                    {
                        itemHIFISRep.UpdateAvailable = true;
                        // NextUpdReport describes the offered version for display; its ID of 0
                        // marks it as not stored locally.
                        itemHIFISRep.NextUpdReport = new Report()
                        {
                            Name = reports[0].Name,
                            LastUpdatedDate = DateTime.Now,
                            CreatedDate = reports[0].Reports[0].CreatedDate,
                            ID = 0,
                            Deleteable = itemHIFISRep.Deleteable,
                            Description = reports[0].Description,
                            ReleaseNotes = reports[0].Reports[0].ReleaseNotes,
                            DBVersion = reports[0].Reports[0].DBVersion,
                            VersionNumber = reports[0].Reports[0].VersionNumber,
                            UpdateAvailable = false

                        };
                    }
                }
                


                //get latest reports from stratum 1 - HIFIS reports
                List<ResourceContract> reportList = reportlist_all
                                                        .Select(r => new ResourceContract()
                                                        {
                                                            ID = 0,
                                                            Name = r.Name,
                                                            Number = r.Number,
                                                            Description = r.Description,
                                                            ForcedUpdateYN = r.ForcedUpdateYN,
                                                            Stratum = r.Stratum,
                                                            ResourceType = r.ResourceType,
                                                            Reports = r.Reports.Where(rro => rro.DBVersion <= nHIFISDBVersionNumber).OrderByDescending(rro => rro.DBVersion).ThenByDescending(rro => rro.VersionNumber).ToList(),
                                                            CreatedDate = r.CreatedDate
                                                        }
                                                    ).Where(re => re.ResourceType == "R"
                                                        && re.Stratum == 1
                                                        && re.Reports.Count > 0
                                                        && re.Reports.All(ra =>  !reportCollection.HIFISReportList
                                                                                    .Select(rc => rc.GUID ).Contains(ra.GUID))
                                                                                    ).ToList();

                // reportList holds type "R", stratum 1 resources whose compatible versions share
                // no GUID with any installed HIFIS report, i.e. reports not yet installed; each
                // becomes a download candidate built from its newest compatible version.
                foreach (ResourceContract itemNHISNewReport in reportList)
                {
                    // Builds a temporary entity only to run it through ToWCF; it is never added to
                    // a repository, and ReportType "H" with the current user and organization
                    // stamped in stands in for the missing local row.
                    Report repTest = itemNHISNewReport.Reports.Select( ir=> new HIFIS_Reports
                    {
                        ReportID = ir.ReportID,
                        OwnerOrgID = authentication.CurrentOrgID,
                        ReportType = "H",
                        ConfidentialYN = "N",
                        Name = itemNHISNewReport.Name,
                        Description = itemNHISNewReport.Description,
                        MIMEType = "application/octet-stream",
                        FileSizeBytes = 0,
                        DateUploaded = DateTime.Now,
                        CreatedBy = authentication.userID,
                        CreatedDate = ir.CreatedDate,
                        LastUpdatedBy = authentication.userID,
                        LastUpdatedDate = DateTime.Now,
                        DBVersion = ir.DBVersion,
                        VersionNumber = ir.VersionNumber,
                        ReleaseNotes = ir.ReleaseNotes,
                        GUID = ir.GUID,
                        
                        HIFIS_Reports_SP = null,
                        HIFIS_Report_ReportCategories = null
                    }).Select(r => r.ToWCF(authentication, false)).First();

                    // Candidates are flagged as updatable with ID 0, and NextUpdReport copies the
                    // remote version details before VersionNumber is cleared below.
                    repTest.UpdateAvailable = true;
                    repTest.ID = 0;
                    repTest.NextUpdReport = new Report()
                    {
                        Name = repTest.Name,
                        LastUpdatedDate = repTest.LastUpdatedDate,
                        CreatedDate = repTest.CreatedDate,
                        ID = 0,
                        Deleteable = repTest.Deleteable,
                        Description = repTest.Description,
                        ReleaseNotes = repTest.ReleaseNotes,
                        DBVersion = repTest.DBVersion,
                        VersionNumber = repTest.VersionNumber,
                        UpdateAvailable = false,
                        GUID = repTest.GUID
                    };
                    // Setting VersionNumber to 0 after copying lets the client tell the
                    // uninstalled row apart from its NextUpdReport, which keeps the real version.
                    repTest.VersionNumber = 0; //this report is for download not installed yet
                    // The candidate joins whichever list matches its Type; with ReportType "H"
                    // above it is expected to land in the HIFIS list.
                    if (repTest.Type == 'H') reportCollection.HIFISReportList.Add(repTest);
                    if (repTest.Type == 'U') reportCollection.CustomReportList.Add(repTest);
                    if (repTest.Type == 'A') reportCollection.HIFISReportArchivedList.Add(repTest);

                }
            }


            //if the user has rightNum 1127 then they can see all reports for the organization
            bool userHasRight = Helper.HasRight(authentication.CurrentOrgID, 1127, authentication);

            //remove any reports that do not fall within the user's permitted categories and organizations
            reportCollection.HIFISReportList = reportCollection.HIFISReportList.Select(r=>r).Where(x => (authentication.userID == 1 || (reportsInCategories.Contains(x.ID) && reportsInOrganizations.Contains(x.ID))) || userHasRight).ToList();
            // Same grant filter as for the HIFIS list: a report is kept if the user ID is 1, the
            // user holds right 1127 in the organization, or its ID is in both the category and
            // organization lists. Marketplace candidates carry ID 0, so they survive only through
            // the first two conditions unless 0 appears in both lists.
            reportCollection.CustomReportList = reportCollection.CustomReportList.Select(r => r).Where(x => (authentication.userID == 1 || (reportsInCategories.Contains(x.ID) && reportsInOrganizations.Contains(x.ID))) || userHasRight).ToList();
            reportCollection.HIFISReportArchivedList = reportCollection.HIFISReportArchivedList.Select(r => r).Where(x => (authentication.userID == 1 || (reportsInCategories.Contains(x.ID) && reportsInOrganizations.Contains(x.ID))) || userHasRight).ToList();
            // Reports the ping outcome so the client can tell an empty marketplace from an
            // unreachable one.
            reportCollection.IsReportMarketplaceAvailableYN = nhisavail;


            return reportCollection;
        }

        /// <summary>
        /// Returns a freshly constructed result without reading or writing any data.
        /// </summary>
        internal WCFValidationResult Delete(int documentID, Authentication authentication)
        {
            var Result = new WCFValidationResult(false);
         
            return Result;
        }

        /// <summary>
        /// Deletes a report with its dependent rows: service provider links and category links are
        /// removed first, then the report, all committed by one SaveChanges. An unknown ID returns
        /// the initial result with no changes and no error.
        /// </summary>
        public WCFValidationResult Remove(int reportID, Authentication authentication)
        {
            var Result = new WCFValidationResult(false);
            // Get with a predicate and FirstOrDefault yields null rather than throwing when the ID
            // is unknown.
            var report = drReports.Get(r => r.ReportID == reportID).FirstOrDefault();
            try
            {
                if (report != null)
                {
                    //first remove all SPs
                    report.HIFIS_Reports_SP.ToList().ForEach(sp => drReportSPs.Remove(sp));

                    //remove all categories
                    report.HIFIS_Report_ReportCategories.ToList().ForEach(c => drReportCategories.Remove(c));

                    // Removing the child rows before the parent in the same unit of work lets one
                    // SaveChanges delete everything without the report's links blocking its
                    // removal.
                    drReports.Remove(report);
                    UnitOfWork.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Result.ValidationResultCode = ValidationResultCode.Error;
                Helper.FormatErrorMessageValidationResults(ref Result, ex);
            }
            return Result;
        }

        /// <summary>
        /// Validates the incoming report, maps it onto the stored row, then replaces the report's
        /// category and service provider links: all existing links are removed and one is added per
        /// ID in the request, and a single SaveChanges commits the lot. On success ObjectID is the
        /// report ID; on failure the exception is formatted into the result.
        /// </summary>
        internal WCFValidationResult Update(Report report, Authentication authentication)
        {
            WCFValidationResult Result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(report, ref Result))
            {
                try
                {
                    // Loads the existing row so ReportsMapper.ToEF can copy the contract's values
                    // onto it.
                    HIFIS_Reports model = drReports.GetByID(report.ID);


                    model = ReportsMapper.ToEF(model, report, authentication);

                    //remove all categories and service providers regardless and add new ones
                    drReportCategories.RemoveAll(c => c.ReportID == model.ReportID);
                    // Removing every link first and re-adding makes the request's lists
                    // authoritative, e.g. stored categories {1,2} with request {2,3} end as {2,3};
                    // an empty request list clears all links.
                    drReportSPs.RemoveAll(r => r.ReportID == model.ReportID);


                    //change the categories
                    foreach (int catId in report.ReportCategories)
                    {
                        // Category IDs are narrowed to short to fit ReportCategoryTypeID; a value
                        // outside the short range would wrap under the default unchecked
                        // conversion.
                        drReportCategories.Add(new HIFIS_Report_ReportCategories { ReportID=model.ReportID, ReportCategoryTypeID = (short)catId});
                    }

                    // change the service properties of the report
                    foreach (int spId in report.ServiceProviders)
                    {
                        // New service provider links copy the report's audit fields rather than
                        // stamping their own.
                        drReportSPs.Add(new HIFIS_Reports_SP { ReportID=model.ReportID, OrgID = spId,  CreatedBy = model.CreatedBy,
                            CreatedDate = model.CreatedDate,
                            LastUpdatedBy = model.LastUpdatedBy,
                            LastUpdatedDate = model.LastUpdatedDate});
                    }
                    // The report update and the link changes are committed together by the
                    // SaveChanges that follows.
                    drReports.Update(model);

                    UnitOfWork.SaveChanges();
                    Result.ObjectID = model.ReportID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref Result, ex);
                }



            }
            return Result;
        }

        /// <summary>
        /// Returns the stored report body as a file contract; WriteReportToTempFolder relies on its
        /// Name and ByteArray.
        /// </summary>
        internal HIFIS.CONTRACTS.WCFContracts.DataContracts.File Download(int reportID, Authentication authentication)
        {
            HIFIS_Reports report = drReports.GetByID(reportID);
            return report.ToFile();
        }

        /// <summary>
        /// Validates the contract, maps it to a new entity owned by the caller's current
        /// organization, stages the category and service provider links and the report itself, and
        /// commits them with one SaveChanges. ObjectID is set from the saved report's ID.
        /// </summary>
        internal WCFValidationResult Insert(Report report, Authentication authentication)
        {

            WCFValidationResult Result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(report, ref Result))
            {
                HIFIS_Reports model = report.ToEF(authentication);
                // The owning organization always comes from the caller's session, overriding
                // whatever the contract carried.
                model.OwnerOrgID = authentication.CurrentOrgID;
                try
                {
                    foreach (int catId in report.ReportCategories)
                    {
                        drReportCategories.Add(new HIFIS_Report_ReportCategories { ReportID = model.ReportID, ReportCategoryTypeID = (short)catId});
                    }

                    foreach (int spId in report.ServiceProviders)
                    {
                        drReportSPs.Add(new HIFIS_Reports_SP { ReportID = model.ReportID, OrgID = spId, CreatedBy = model.CreatedBy, CreatedDate = model.CreatedDate, LastUpdatedBy = model.LastUpdatedBy, LastUpdatedDate = model.LastUpdatedDate });
                    }
                    // The report is added after its links are staged; all of them are written in
                    // the same SaveChanges.
                    drReports.Add(model);
                    UnitOfWork.SaveChanges();
                    Result.ObjectID = model.ReportID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref Result, ex);
                }
            }
            return Result;
        }

       
        /// <summary>
        /// Inserts the report through Insert; the extra try block catches exceptions Insert lets
        /// escape, such as those thrown by validation or ToEF before Insert's own try.
        /// </summary>
        public WCFValidationResult Upload(Report report, Authentication authentication)
        {
            WCFValidationResult Result = new WCFValidationResult(false);
            try
            {
                Result = Insert(report, authentication);
            }
            catch (Exception ex)
            {

                Helper.FormatErrorMessageValidationResults(ref Result, ex);
            }
            return Result;
        }

        /// <summary>
        /// Returns a freshly constructed result without reading or writing any data.
        /// </summary>
        internal WCFValidationResult Archive(Document wcf, Authentication authentication)
        {
            WCFValidationResult Result = new WCFValidationResult(false);
            
            return Result;
        }

        /// <summary>
        /// Returns a freshly constructed result without reading or writing any data.
        /// </summary>
        public WCFValidationResult UpdateFavorite(int reportID, bool value, Authentication authentication)
        {
            var Result = new WCFValidationResult(false);

            return Result;
        }

        /// <summary>
        /// Passes the marketplace resource list through unfiltered, including inactive versions and
        /// versions newer than this database.
        /// </summary>
        internal List<ResourceContract> GetReportsList(Authentication authentication)
        {
            NHISClient nhis = new NHISClient();
            return nhis.GetReportsList();
        }



        /// <summary>
        /// Downloads a marketplace report body as bytes. The remote file name is the GUID, an
        /// underscore, then the DB and report version digits run together, e.g. DBVersion 7 and
        /// VersionNumber 3 give "&lt;guid&gt;_73.rpt"; a null version contributes an empty string.
        /// </summary>
        public byte[] DownloadRepBodyFromResources(Guid? guid, int? dbver, int? repver)
        {
            NHISClient nhis = new NHISClient();
            Stream fileData;
            // The two version numbers are concatenated with no separator, so the file name alone
            // cannot tell 1 and 23 from 12 and 3.
            String fileName = guid.ToString() + "_" + dbver.ToString() + repver.ToString() + ".rpt";

            long a = nhis.DownloadFile(ref fileName, out fileData);
            MemoryStream memoryStream = new MemoryStream();
            // The downloaded stream is copied fully into memory before ToArray, so the whole
            // report body is held as one array.
            fileData.CopyTo(memoryStream);
            return memoryStream.ToArray();
        }

      
        /// <summary>
        /// Upgrades an installed report to the newest marketplace version this database can take.
        /// It looks up the report, checks that the marketplace offers a newer active version with
        /// the same GUID, copies the remote metadata and body onto the report and saves it, then
        /// sets ReportType "A" on the row loaded as oldmodel and saves again. Returns an error
        /// result without changes when the report or a newer version is missing.
        /// </summary>
        public WCFValidationResult UpdateFromResources(int reportID, Authentication authentication)
        {
            WCFValidationResult Result = new WCFValidationResult(false);

            // report is read by ID before the first save attempt, and oldmodel is read again by
            // the same ID after it.
            HIFIS_Reports report = drReports.GetByID(reportID);

            try
            {
                if (report != null)
                {
                    drReports.Add(report);
                    UnitOfWork.SaveChanges();
                }
            }
            catch (Exception Ex)
            {
                Result.ValidationResultCode = ValidationResultCode.Error;
                Helper.FormatErrorMessageValidationResults(ref Result, Ex);
            }

            // The version check below compares against oldmodel's GUID and versions; both lookups
            // must succeed or the method returns an error.
            HIFIS_Reports oldmodel = drReports.GetByID(reportID);
            if (report == null || oldmodel == null)
            {
                Result.ValidationResultCode = ValidationResultCode.Error;
                return Result;
            }

            // Take(1) keeps only each resource's newest compatible version, so a resource matches
            // only when that top version has the same GUID, is active and is newer than the
            // installed one by the DBVersion + VersionNumber / 10 comparison, e.g. installed 7.3
            // and top 7.5 match, while a top 7.3 does not.
            NHISClient nhis = new NHISClient();
            List<ResourceContract> reportList = nhis.GetReportsList()
                                                    .Select(r => new ResourceContract()
                                                        {
                                                            ID = r.ID,
                                                            Name = r.Name,
                                                            Number = r.Number,
                                                            Description = r.Description,
                                                            ForcedUpdateYN = r.ForcedUpdateYN,
                                                            Stratum = r.Stratum,
                                                            ResourceType = r.ResourceType,
                                                            Reports = r.Reports
                                                                         .Where(re => re.DBVersion <= nHIFISDBVersionNumber)   // the latest version this database can take
                                                                         .OrderByDescending(re => re.DBVersion)
                                                                         .ThenByDescending(re => re.VersionNumber)
                                                                         .Take(1).ToList(),
                                                            CreatedDate = r.CreatedDate
                                                        }
                                                        ).Where(re => re.Reports.Any(ra => ra.GUID == oldmodel.GUID 
                                                                            && ra.DBVersion <= nHIFISDBVersionNumber
                                                                            && Convert.ToDouble(ra.DBVersion) + Convert.ToDouble(ra.VersionNumber) / 10 > Convert.ToDouble(oldmodel.DBVersion) + Convert.ToDouble(oldmodel.VersionNumber) / 10
                                                                            && ra.ActiveYN == "Y")).ToList(); // not upgrade from itself, from higher version number

            // No resource with a qualifying top version means no update applies and the report is
            // left as it was.
            if (reportList.Count == 0 || reportList[0].Reports.Count == 0)
            {
                Result.ValidationResultCode = ValidationResultCode.Error;
                return Result;
            }

            // update report metadata
            report.CreatedDate = reportList[0].Reports[0].CreatedDate;
            // The remote creation date is kept as CreatedDate while LastUpdatedDate records the
            // local update time.
            report.LastUpdatedDate = DateTime.Now;
            report.Name = reportList[0].Name;
            report.Description = reportList[0].Description;
            // New release notes go first, followed by a line break and the earlier notes, so the
            // history reads newest first.
            report.ReleaseNotes = reportList[0].Reports[0].ReleaseNotes + Environment.NewLine + report.ReleaseNotes;   // previous notes got to new line too

            report.DBVersion = reportList[0].Reports[0].DBVersion;
            report.VersionNumber = reportList[0].Reports[0].VersionNumber;
            // The new body is fetched using the just-assigned remote versions, so the file name
            // matches the version being installed.
            report.Body = DownloadRepBodyFromResources(report.GUID, report.DBVersion, report.VersionNumber);


            try
            {
                if (report != null)
                {
                    // Saves the upgraded metadata and body; a failure here is recorded in the
                    // result but the archive step below still runs.
                    drReports.Update(report);
                    UnitOfWork.SaveChanges();
                }
            }
            catch (Exception Ex)
            {
                Result.ValidationResultCode = ValidationResultCode.Error;
                Helper.FormatErrorMessageValidationResults(ref Result, Ex);
            }

            // set old reort to archived 
            oldmodel.ReportType = "A";
            // Marks the row loaded as oldmodel with type "A", which ReportLists places in the
            // archived list; this save runs even if the previous one failed.
            try
            {
                if (oldmodel != null)
                {
                    drReports.Update(oldmodel);
                    UnitOfWork.SaveChanges();
                }
            }
            catch (Exception Ex)
            {
                Result.ValidationResultCode = ValidationResultCode.Error;
                Helper.FormatErrorMessageValidationResults(ref Result, Ex);
            }

            return Result;
        }

        /// <summary>
        /// Installs a marketplace report that is not yet local. It picks the resource whose newest
        /// compatible version has the given GUID and is active, copies that version's metadata and
        /// body into a new row owned by the caller's organization, and saves it. On success
        /// Result.Result holds the new ReportID.
        /// </summary>
        public WCFValidationResult InsertFromResources(Guid guid, Authentication authentication)
        {
            WCFValidationResult Result = new WCFValidationResult(false);

            HIFIS_Reports report = new HIFIS_Reports();

            NHISClient nhis = new NHISClient();
            // With Take(1) per resource, only the newest version at or below this database's
            // version is tested against the GUID; if an older version has the GUID but a newer one
            // does not, nothing matches and an error is returned.
            List<ResourceContract> reportList = nhis.GetReportsList()
                                                    .Select(r => new ResourceContract()
                                                    {
                                                        ID = r.ID,
                                                        Name = r.Name,
                                                        Number = r.Number,
                                                        Description = r.Description,
                                                        ForcedUpdateYN = r.ForcedUpdateYN,
                                                        Stratum = r.Stratum,
                                                        ResourceType = r.ResourceType,
                                                        Reports = r.Reports
                                                                     .Where(re => re.DBVersion <= nHIFISDBVersionNumber)   // the latest version this database can take
                                                                     .OrderByDescending(re => re.DBVersion)
                                                                     .ThenByDescending(re => re.VersionNumber)
                                                                     .Take(1).ToList(),
                                                        CreatedDate = r.CreatedDate
                                                    }
                                                    ).Where(re => re.Reports.Any(ra => ra.GUID == guid 
                                                                                    && ra.DBVersion <= nHIFISDBVersionNumber
                                                                                    && ra.ActiveYN == "Y")).ToList();

            // No qualifying resource means nothing is installed and no row is created.
            if (reportList.Count == 0 || reportList[0].Reports.Count == 0)
            {
                Result.ValidationResultCode = ValidationResultCode.Error;
                return Result;
            }

            report.GUID = guid;
            report.CreatedDate = reportList[0].Reports[0].CreatedDate;
            report.LastUpdatedDate = DateTime.Now;
            report.Name = reportList[0].Name;
            report.Description = reportList[0].Description;
            report.ReleaseNotes = reportList[0].Reports[0].ReleaseNotes;

            report.DBVersion = reportList[0].Reports[0].DBVersion;
            report.VersionNumber = reportList[0].Reports[0].VersionNumber;
            report.Body = DownloadRepBodyFromResources(report.GUID, report.DBVersion, report.VersionNumber);

            report.ConfidentialYN = "N";
            report.OwnerOrgID = authentication.CurrentOrgID;
            // Stratum maps to the list code: 1 gives "H", 2 gives "U", and any other stratum gives
            // "A".
            report.ReportType = reportList[0].Stratum == 1 ? "H" : 
                                reportList[0].Stratum == 2 ? "U" : "A" ;
            report.MIMEType = "application/octet-stream";
            // The file size is the downloaded body's byte count, e.g. a 48,000-byte body stores
            // 48000.
            report.FileSizeBytes = report.Body.Count();


            // NewEF runs before the add and receives the caller's authentication.
            BaseTableMapper.NewEF(report, authentication);

            try
            {
                if (report != null)
                {
                    // The first save inserts the row; CreatedDate is then set again to the remote
                    // creation date and saved a second time, so any creation stamp applied on the
                    // way in is replaced by the marketplace date.
                    drReports.Add(report);
                    UnitOfWork.SaveChanges();
                    report.CreatedDate = reportList[0].Reports[0].CreatedDate;
                    drReports.Update(report);
                    UnitOfWork.SaveChanges();
                }
            }
            catch (Exception Ex)
            {
                Result.ValidationResultCode = ValidationResultCode.Error;
                Helper.FormatErrorMessageValidationResults(ref Result, Ex);
            }

            // ReportID is read even after a failed save, so callers must check
            // ValidationResultCode and not rely on this value alone.
            Result.Result = report.ReportID;
            return Result;
        }
    }
}
