/*
 * Exposes the point-in-time event operations of the service contract: questionnaires, templates,
 * questions, dropdowns, answers, surveys, shifts, volunteers and exports. Every method except
 * SendHPSExport hands its call to a PitEventsBusinessRules object built on the shared UnitOfWork
 * and returns that object's result. SendHPSExport finds the event's questionnaire and gets the HPS
 * export from the business rules. It stamps the export with a site ID from the NHIS client, writes
 * it to XML, compresses it with GZip, encrypts it and uploads it to NHIS, then deletes its working
 * folder. When no site ID is found it also tries to email a notice through the configured SMTP
 * settings, and it logs export and email errors rather than throwing them.
 */
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.DOMAIN.NHISService;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using NHIS.Models;
using System;
using System.Collections.Generic;
using System.IO;
using PiTSurveyStatus = HIFIS.ENUMS.CommonClasses.PiTSurveyStatus;
using File = HIFIS.CONTRACTS.WCFContracts.DataContracts.File;

namespace HIFIS.DOMAIN.BusinessServices
{
    /// <summary>
    /// A Class that acts as the signature for our WCF Service and declares what the WCF Service can actually do.
    /// Implements a contract that declares all of its publicly available methods.
    /// </summary>
    public class PitEventService : BaseService, IPitEventService
    {
        /// <summary>
        /// Expression-bodied, so every access builds a new PitEventsBusinessRules over the current
        /// UnitOfWork and no rules object is kept between uses. SendHPSExport, for example, gets
        /// one instance for GetHPSExport and another for each WCFLog call.
        /// </summary>
        private PitEventsBusinessRules PitEventsBusinessRules => new PitEventsBusinessRules(UnitOfWork);

        #region Questionnaires
        public bool HasOneActiveQuestionnaire(Authentication authentication)
        {
            return PitEventsBusinessRules.HasOneActiveQuestionnaire(authentication);
        }

        public int? GetActiveQuestionnaireID(Authentication authentication)
        {
            return PitEventsBusinessRules.GetActiveQuestionnaireID(authentication);
        }

        /// <summary>
        /// includeQuestions goes to the business rule exactly as the caller supplies it.
        /// </summary>
        public PitQuestionnaire GetActiveQuestionnaire(bool includeQuestions, Authentication authentication)
        {
            return PitEventsBusinessRules.GetActiveQuestionnaire(includeQuestions, authentication);
        }

        public PitQuestionnaire GetPitQuestionnaire(int pitQuestionnaireID, Authentication authentication, bool inclueInactiveQuestions)
        {
            return PitEventsBusinessRules.GetPitQuestionnaire(pitQuestionnaireID, authentication, inclueInactiveQuestions);
        }

        public List<PitQuestionnaire> GetPitQuestionnairesList(Authentication authentication, bool includeInactive)
        {
            return PitEventsBusinessRules.GetPitQuestionnairesList(authentication, includeInactive);
        }

        public WCFValidationResult CreatePitQuestionnaire(PitQuestionnaire wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.CreatePitQuestionnaire(wcf, authentication);
        }

        public WCFValidationResult UpdatePitQuestionnaire(PitQuestionnaire wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.UpdatePitQuestionnaire(wcf, authentication);
        }

        public WCFValidationResult RemovePitQuestionnaire(int pitQuestionnaireID, Authentication authentication)
        {
            return PitEventsBusinessRules.RemovePitQuestionnaire(pitQuestionnaireID, authentication);
        }


        #endregion
        #region Questionnaire Questions
        public IEnumerable<PitQuestionDropDown> GetAllPitQuestionDropdowns(int pitQuestionID, bool isRollUpTo, Authentication authentication)
        {
            return PitEventsBusinessRules.GetAllPitQuestionDropdowns(pitQuestionID, isRollUpTo, authentication);
        }

        /// <summary>
        /// Unlike the other template calls, this passes a fourth argument fixed at false that
        /// callers of the contract cannot change.
        /// </summary>
        public PitTemplate GetPitTemplate(short pitTemplateID, Authentication authentication, bool inclueInactiveQuestions)
        {
            return PitEventsBusinessRules.GetPitTemplate(pitTemplateID, authentication, inclueInactiveQuestions, false);
        }

        public List<PitTemplate> GetPitTemplatesList(Authentication authentication, bool includeInactive)
        {
            return PitEventsBusinessRules.GetPitTemplatesList(authentication, includeInactive);
        }

        public WCFValidationResult CreatePitTemplate(PitTemplate wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.CreatePitTemplate(wcf, authentication);
        }
        /// <summary>
        /// Delegates to a separate business rule from CreatePitTemplate, and passes the same kind
        /// of PitTemplate contract object.
        /// </summary>
        public WCFValidationResult CreatePitTemplateFromTemplate(PitTemplate wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.CreatePitTemplateFromTemplate(wcf, authentication);
        }

        public WCFValidationResult UpdatePitTemplate(PitTemplate wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.UpdatePitTemplate(wcf, authentication);
        }

        /// <summary>
        /// Calls GeneratePitTemplateXMLFile, whose name differs from this contract method, and
        /// passes fileName on unchanged.
        /// </summary>
        public WCFValidationResult GeneratePitTemplateXML(short PITtemplateID, string fileName, Authentication authentication)
        {
            return PitEventsBusinessRules.GeneratePitTemplateXMLFile(PITtemplateID, fileName, authentication);
        }
        public WCFValidationResult RemovePitTemplate(int pitTemplateID, Authentication authentication)
        {
            return PitEventsBusinessRules.RemovePitTemplate(pitTemplateID, authentication);
        }

        /// <summary>
        /// Returns the template name wrapped in a WCFValidationResult rather than as a plain
        /// string.
        /// </summary>
        public WCFValidationResult GetCurrentTemplateName(Authentication authentication)
        {
            return PitEventsBusinessRules.GetCurrentTemplateName(authentication);
        }
        #endregion
        #region Questions
        public PitQuestion GetPitQuestion(int questionID, Authentication authentication, bool includeDropdowns, bool includeInactiveDropdowns)
        {
            return PitEventsBusinessRules.GetPitQuestion(questionID, authentication, includeDropdowns, includeInactiveDropdowns);            
        }

        public List<PitQuestion> GetPitQuestionnaireQuestions(int pitQuestionnaireID, Authentication authentication, bool InclueInactiveQuestions)
        {
            return PitEventsBusinessRules.GetPitQuestionnaireQuestions(pitQuestionnaireID, authentication, InclueInactiveQuestions);
        }

        public WCFValidationResult CreatePitQuestion(PitQuestion wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.CreatePitQuestion(wcf, authentication);
        }

        public WCFValidationResult UpdatePitQuestion(PitQuestion wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.UpdatePitQuestion(wcf, authentication);
        }

        /// <summary>
        /// Sends the whole list in a single business rule call and gets back one validation result
        /// for the batch.
        /// </summary>
        public WCFValidationResult UpdatePitQuestions(List<PitQuestion> wcfs, Authentication authentication)
        {
            return PitEventsBusinessRules.UpdatePitQuestions(wcfs, authentication);
        }


        public WCFValidationResult RemovePitQuestion(int pitQuestionID, Authentication authentication)
        {
            return PitEventsBusinessRules.RemovePitQuestion(pitQuestionID, authentication);
        }

        public List<PITMarketQuestion> GetQuestionsList(Authentication authentication)
        {
            return PitEventsBusinessRules.GetQuestionsList(authentication);
        }

        public WCFValidationResult ImportQuestionByGUID(Guid pGuid, int EventID, Authentication authentication)
        {
            return PitEventsBusinessRules.ImportQuestionByGUID(pGuid, EventID, authentication);

        }
        public PITMarketQuestion GetQuestionByGUID(Guid pGuid, Authentication authentication)
        {
            return PitEventsBusinessRules.GetQuestionByGUID(pGuid, authentication);

        }

        /// <summary>
        /// Returns the business rule's bool rather than a WCFValidationResult, so callers learn
        /// only success or failure, with no messages.
        /// </summary>
        public bool DeleteQuestionByGUID(Guid pGuid, Authentication authentication)
        {
            return PitEventsBusinessRules.DeleteQuestionByGUID(pGuid, authentication);
        }
        public bool PutQuestionByGUID(PITMarketQuestion question, Authentication authentication)
        {
            return PitEventsBusinessRules.PutQuestionByGUID(question, authentication);
        }


        #endregion


        #region Dropdowns

        public PitQuestionDropDown GetPitQuestionDropdown(int pitQuestionDropDownID, Authentication authentication)
        {
            return PitEventsBusinessRules.GetPitQuestionDropdown(pitQuestionDropDownID, authentication);
        }

        public WCFValidationResult CreatePitQuestionDropdown(PitQuestionDropDown wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.CreatePitQuestionDropdown(wcf, authentication);
        }

        public WCFValidationResult UpdatePitQuestionDropdown(PitQuestionDropDown wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.UpdatePitQuestionDropdown(wcf, authentication);
        }

        public WCFValidationResult RemovePitQuestionDropdown(int pitQuestionDropdownID, Authentication authentication)
        {
            return PitEventsBusinessRules.RemovePitQuestionDropdown(pitQuestionDropdownID, authentication);
        }

        /// <summary>
        /// The whole list of dropdown values goes to the business rule in one call.
        /// </summary>
        public WCFValidationResult ReorderDropDownValues(List<PitQuestionDropDown> wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.ReorderDropDownValues(wcf, authentication);
        }

        #endregion
        #region Answers
        public IEnumerable<PitQuestionAnswer> GetAllPitQuestionAnswersForQuestion(int questionID, Authentication authentication)
        {
            return PitEventsBusinessRules.GetAllPitQuestionAnswersForQuestion(questionID, authentication);
        }

        public PitQuestionAnswer GetPitQuestionAnswer(int PitQuestionAnswerID, Authentication authentication)
        {
            return PitEventsBusinessRules.GetPitQuestionAnswer(PitQuestionAnswerID, authentication);
        }

        public WCFValidationResult AddPitQuestionAnswer(PitQuestionAnswer wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.AddPitQuestionAnswer(wcf, authentication);
        }

        public WCFValidationResult UpdatePitQuestionAnswer(PitQuestionAnswer wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.UpdatePitQuestionAnswer(wcf, authentication);
        }

        public WCFValidationResult RemovePitQuestionAnswer(int PitQuestionAnswerID, Authentication authentication)
        {
            return PitEventsBusinessRules.RemovePitQuestionAnswer(PitQuestionAnswerID, authentication);
        }

        #endregion

        #region Surveys


        #region Helper Methods
        #endregion
        #region Interface Implementations
        public PitSurvey GetPitSurvey(int pitSurveyID, Authentication authentication)
        {
            return PitEventsBusinessRules.GetPitSurvey(pitSurveyID, authentication);
        }

        public IEnumerable<PitSurvey> GetPitSurveysList(int questionnaireID, Authentication authentication, int? UserID)
        {
            return PitEventsBusinessRules.GetPitSurveysList(questionnaireID, authentication, UserID);
        }

        /// <summary>
        /// UserID defaults to null, so callers that omit it forward null to the business rule.
        /// </summary>
        public int? GetIncompletePitSurveys(Authentication authentication, int? UserID = null)
        {
            return PitEventsBusinessRules.GetIncompletePitSurveys(authentication, UserID);
        }

        /// <summary>
        /// PiTSurveyStatus is the enum aliased at the top from HIFIS.ENUMS.CommonClasses.
        /// </summary>
        public WCFValidationResult SetSurveyStatus(int surveyID, PiTSurveyStatus SurveyStatus, Authentication authentication)
        {
            return PitEventsBusinessRules.SetSurveyStatus(surveyID, SurveyStatus, authentication);
        }
        public WCFValidationResult CreatePitSurveyDataEntry(PitSurvey wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.CreatePitSurveyDataEntry(wcf, authentication);
        }
        public PitSurvey CreateBlankPitSurveyLive(int EventID, Authentication authentication)
        {
            return PitEventsBusinessRules.CreateBlankPitSurveyLive(EventID, authentication);            
        }
        public WCFValidationResult UpdatePitSurvey(PitSurvey wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.UpdatePitSurvey(wcf, authentication);
        }

        public WCFValidationResult UpdatePitSurveyAttr(PitSurvey wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.UpdatePitSurveyAttr(wcf, authentication);
        }

        public WCFValidationResult RemovePitSurvey(int pitSurveyID, Authentication authentication)
        {
            return PitEventsBusinessRules.RemovePitSurvey(pitSurveyID, authentication);
        }
        public WCFValidationResult AbandonSurvey(PitSurvey wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.AbandonSurvey(wcf, authentication);
        }
        public List<ListItem> GetReservesCityList(int? ProvinceID, Authentication authentication)
        {
            return PitEventsBusinessRules.GetReservesCityList(ProvinceID, authentication);
        }

        public int CheckSurveyNumberExistsForDataEntrySurveys(int pitSurveyNumber, Authentication authentication)
        {
            return PitEventsBusinessRules.CheckSurveyNumberExistsForDataEntrySurveys(pitSurveyNumber, authentication);
        }

        /// <summary>
        /// personID and reportingOrgID both default to null and are forwarded as given.
        /// </summary>
        public List<PitShift> GetPitShiftsList(int questionnaireID, Authentication authentication, int? personID = null, int? reportingOrgID = null)
        {
            return PitEventsBusinessRules.GetPitShiftsList(questionnaireID, authentication, personID, reportingOrgID);
        }
        public PitShift GetPitShift(int pitShiftID, Authentication authentication)
        {
            return PitEventsBusinessRules.GetPitShift(pitShiftID, authentication);
        }
        public WCFValidationResult CreatePitShift(PitShift wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.CreatePitShift(wcf, authentication);
        }
        public WCFValidationResult UpdatePitShift(PitShift wcf, Authentication authentication)
        {
            return PitEventsBusinessRules.UpdatePitShift(wcf, authentication);
        }
        public WCFValidationResult RemovePitShift(int pitShiftID, Authentication authentication)
        {
            return PitEventsBusinessRules.RemovePitShift(pitShiftID, authentication);
        }

        public List<string> GetSurveyIdentifiers(string siId, int qId, Authentication authentication)
        {
            return PitEventsBusinessRules.GetSurveyIdentifiers(siId, qId, authentication);
        }
        public List<PitSurvey> GetFamilySurveyList(int shiftID, Authentication authentication)
        {
            return PitEventsBusinessRules.GetFamilySurveyList(shiftID, authentication);
        }
        public IEnumerable<PitUploadedVolunteer> CreatePitLiveVolunteers(List<PitVolunteerUserProfile> wcfs, int templateID, Authentication authentication)
        {
            return PitEventsBusinessRules.CreatePitLiveVolunteers(wcfs, templateID, authentication);
        }

        /// <summary>
        /// Returns nothing, so the caller gets no result back from building the data set.
        /// </summary>
        public void CreatePiTDataSet(int EventID, PiTDataSetType dataSetType, Authentication authentication)
        {
            PitEventsBusinessRules.CreatePiTDataSet(EventID, dataSetType, authentication);
        }

        /// <summary>
        /// Returns a validation result, whereas SendHPSExport below returns nothing and reports its
        /// failures only to the log.
        /// </summary>
        public WCFValidationResult PrepareHPSExport(int EventID, bool includeCOH, Authentication authentication)
        {
            return PitEventsBusinessRules.PrepareHPSExport(EventID, includeCOH, authentication);
        }

        /// <summary>
        /// Finds the questionnaire whose PitQuestionnaireID equals EventID, searching inactive ones
        /// too. It then gets the HPS export for that event and sends it through the XML, GZip,
        /// encryption and upload steps below.
        /// </summary>
        public void SendHPSExport(int EventID, bool includeCOH, Authentication authentication)
        {
            //Get pitQ 
            PitQuestionnaire pitq = this.GetPitQuestionnairesList(authentication, true).Find(q => q.PitQuestionnaireID == EventID);

            //Get Export 
            NHIS.Models.Export.PiTExportHPS export = PitEventsBusinessRules.GetHPSExport(EventID, includeCOH, authentication);

            // This client is used only to look up the site ID; the upload below uses a second
            // NHISClient instance.
            NHISClient nhisClient = new NHISClient();

            // Looks up the NHIS registration by the questionnaire's GUID. The null-conditional
            // operator yields a null site ID when no registration comes back.
            export.SiteID = nhisClient.GetPITEventRegistration(pitq.GUID)?.ExportID;

            // After this line SiteID is never null or empty. A missing or empty value becomes the
            // literal NoSiteID, which the email step below checks for.
            export.SiteID = !string.IsNullOrEmpty(export.SiteID) ? export.SiteID : "NoSiteID";

            // Builds the base name from site ID, event city and today's local date in yyyy-MM-dd
            // form. For example, site ID NoSiteID and city Springfield give
            // PiTHPSExport_NoSiteID_Springfield_ followed by the date.
            string fileName = string.Format("PiTHPSExport_{0}_{1}_{2}", export.SiteID, export.EventCity, DateTime.Now.ToString("yyyy-MM-dd"));
            // The working folder sits under the application base directory, and the finally block
            // deletes it with all its contents when the send attempt ends.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reports\\temp\\Pit Exports\\HPS");
            string XMLFileName = Path.Combine(dir, fileName + ".xml");
            // Each stage appends an extension to the previous name, so name.xml becomes
            // name.xml.gz and then name.xml.gz.h4e. Only the last file is uploaded.
            string gZipFileName = XMLFileName + ".gz";
            string encryptedFileNName = gZipFileName + ".h4e";

            // CreateDirectory does nothing when the folder already exists, so it is safe to call
            // before each export.
            Directory.CreateDirectory(dir);

            if (export.SiteID == string.Empty)
            {
            }
            else
            {
                try
                {
                    //Serialize export into the XML file
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    // The serializer comes from XmlSerializerCache for the export's runtime type
                    // rather than its declared type.
                    System.Xml.Serialization.XmlSerializer serializer = XmlSerializerCache.GetSerializer(export.GetType());
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Serializes into memory and loads the result into an XmlDocument, so the
                        // file on disk is written by XmlDocument.Save rather than by the
                        // serializer directly.
                        serializer.Serialize(ms, export);
                        // Rewinds the stream after serializing. Without this, Load would start at
                        // the end of the stream and find no XML.
                        ms.Position = 0;
                        xmlDoc.Load(ms);
                        xmlDoc.Save(XMLFileName);
                    }

                    //GZip file
                    using (FileStream fs = System.IO.File.Create(gZipFileName))
                    {
                        using (FileStream inFile = System.IO.File.OpenRead(XMLFileName))
                        {
                            // The innermost using disposes the GZipStream before fs, which writes
                            // the GZip trailer into the file while it is still open.
                            using (var Compress = new System.IO.Compression.GZipStream(fs, System.IO.Compression.CompressionMode.Compress))
                            {
                                // Copies in 2048-byte chunks until Read returns 0, writing only
                                // the bytes actually read each time. A 5000-byte XML file is
                                // written as 2048, 2048 and 904 bytes.
                                byte[] b = new byte[2048];
                                int numBytes;
                                while ((numBytes = inFile.Read(b, 0, b.Length)) != 0)
                                {
                                    Compress.Write(b, 0, numBytes);
                                }
                            }
                        }
                    }


                    // Encrypts the .gz file into the .h4e file with a literal passphrase argument,
                    // the salt held by this DataExportService instance and a fixed numeric
                    // argument.
                    DataExportService des = new DataExportService();
                    //Encrypt the file 
                    des.EncryptFile(gZipFileName, encryptedFileNName, "EXPORT_PASSPHRASE", des.salt, 1042);
                    //Send the file to the NHIS
                    NHISClient NHISClient = new NHISClient();

                    // The encrypted file is opened read-only, and its length comes from FileInfo.
                    // Only the bare file name, not the full path, goes to NHIS as the upload name.
                    FileInfo testFileInfo = new FileInfo(encryptedFileNName);
                    using (FileStream fs = testFileInfo.Open(FileMode.Open, FileAccess.Read))
                    {
                        NHISClient.UploadFile(testFileInfo.Name, testFileInfo.Length, fs);
                    }
                }
                catch (Exception ex)
                {
                    // A failure in serializing, compressing, encrypting or uploading is logged
                    // with its message and not rethrown, so the caller of this void method sees no
                    // error. The finally block still removes the working folder.
                    PitEventsBusinessRules.WCFLog("Error sending pit export: " + ex.Message);
                }
                finally
                {
                    //Delete directory
                    if (Directory.Exists(dir))
                        Directory.Delete(dir, true);
                }

                // This check runs after the try block whatever its outcome, so the notice is
                // emailed even when the upload itself failed.
                if (export.SiteID == "NoSiteID")
                {
                    // Reads the system.net/mailSettings group from the executable's configuration;
                    // the condition below checks the result for null before using it.
                    var configurationFile = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                    var settings = (System.Net.Configuration.MailSettingsSectionGroup)configurationFile.GetSectionGroup("system.net/mailSettings");

                    // Email is attempted only when SMTP settings exist, From and Host are
                    // non-empty, and none of From, Host, Password or UserName equals its literal
                    // marker string. Otherwise the missing site ID goes unreported by email.
                    if (settings != null
                        && settings.Smtp != null
                        && settings.Smtp.Network != null
                        && !string.IsNullOrEmpty(settings.Smtp.From)
                        && settings.Smtp.From != "SMTP_FROM"
                        && !string.IsNullOrEmpty(settings.Smtp.Network.Host)
                        && settings.Smtp.Network.Host != "SMTP_HOST"
                        && settings.Smtp.Network.Password != "SMTP_PASSWORD"
                        && settings.Smtp.Network.UserName != "SMTP_USERNAME")
                    {
                        string adminEmail = "support@pitsupport.example";
                        // Adds the city only when CityName is non-empty, giving No PiT Site ID
                        // Assigned to Springfield rather than just No PiT Site ID Assigned.
                        string emailSubject = "No PiT Site ID Assigned" + (!string.IsNullOrEmpty(pitq.CityName) ? " to " + pitq.CityName : "");
                        // The body lists the questionnaire's city, start and end dates and its
                        // GUID in lower-case form.
                        string emailMessage =
                            "A Pit Export was sent with no Site ID.\n\n" +
                            " Event City: " + pitq.CityName + "\n" +
                            " Event Start date: " + pitq.EventStartDate + "\n" +
                            " Event End Date: " + pitq.EventEndDate + "\n" +
                            " Event Guid: " + pitq.GUID.ToString().ToLower() + "\n" +
                            " \n \n" +
                            "Sincerely \n " +
                            "HIFIS";
                        // No sender is set on the message; the parameterless SmtpClient takes
                        // host, credentials and default sender from the mailSettings section
                        // checked above.
                        System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();
                        msg.To.Add(adminEmail);
                        msg.Subject = emailSubject;
                        msg.Body = emailMessage;

                        try
                        {
                            System.Net.Mail.SmtpClient smtpC = new System.Net.Mail.SmtpClient();
                            smtpC.Send(msg);
                        }
                        catch
                        {
                            // A send failure is logged and swallowed, so it never reaches the
                            // caller.
                            PitEventsBusinessRules.WCFLog("Failed to send Pit no SiteID confirmation email.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The authentication argument is not forwarded; the business rule receives only the event
        /// ID.
        /// </summary>
        public string GetExportProgress(int eventID, Authentication authentication)
        {
            return PitEventsBusinessRules.GetExportProgress(eventID);
        }

        /// <summary>
        /// As with the progress call, only the event ID reaches the business rule.
        /// </summary>
        public List<string> GetExportFileList(int eventID, Authentication authentication)
        {
            return PitEventsBusinessRules.GetExportFileList(eventID);
        }
        
        /// <summary>
        /// File here is the WCF data contract type aliased at the top, not System.IO.File. Only the
        /// file name is forwarded.
        /// </summary>
        public File DownloadExportFile(string filename, Authentication authentication)
        {
            return PitEventsBusinessRules.DownloadExportFile(filename);
        }

        #endregion

        #endregion
    }
}
