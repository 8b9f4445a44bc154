/*
 * Runs a data export from start to finish and also answers read-only queries over export data.
 * SendExport claims an in-progress record and regenerates stale data, which only auto exports may
 * do. It then writes the data as XML, gzips it, AES-encrypts it and uploads the encrypted file
 * through NHISClient when a site ID exists. Afterwards it records history and notifies users by
 * email and in-app message. The stage is stored by the business rules, while the upload percent,
 * error flag and generate-only flag are static fields, so GetExportProgress on any instance sees
 * them.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.DOMAIN.NHISService;
using HIFIS.DOMAIN.Utilities;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.IO;
using File = System.IO.File;
using System.IO.Compression;
using System.Net.Configuration;
using System.Net.Mail;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Xml;

namespace HIFIS.DOMAIN.BusinessServices
{
    internal class DataExportService : BaseService, IDataExportService
    {
        /// <summary>
        /// Last upload percentage from the progress event, 0 to 100; null until the first event,
        /// which GetExportProgress reports as 0.
        /// </summary>
        private static short? UploadPercent = null;
        private DataExportBusinessRules dataExportBR;
        private MessageBusinessRules messageBR;
        private RegistrationBusinessRules registrationBR;
        /// <summary>
        /// Set when SendExport fails; GetExportProgress reports Error and clears it, so only the
        /// first poll after a failure sees the error.
        /// </summary>
        private static bool ErrorOccured = false;
        /// <summary>
        /// True while the last operation started was GenerateExportData alone rather than a full
        /// send; copied into every progress result.
        /// </summary>
        private static bool isOnlyGenerate = true;

        public DataExportService()
        {
            // All three business-rule objects share the base UnitOfWork, which SendExport disposes
            // at its end.
            dataExportBR = new DataExportBusinessRules(UnitOfWork);
            messageBR = new MessageBusinessRules(UnitOfWork);
            registrationBR = new RegistrationBusinessRules(UnitOfWork);
        }

        /// <summary>
        /// The token is not used; passing null authentication makes SendExport treat the run as an
        /// auto export with no user email.
        /// </summary>
        public void SendAutoExport(UnAuthenticatedAppToken key)
        {
            SendExport(null, null);
        }

        public void SendExport(string userEmail, Authentication authentication)
        {
            var info = new DataExportInfo();
            var attempt = new ExportAttempt();
            //check to see if an export is already in progress.  If true then return
            if (!dataExportBR.InsertExportinProgress(ExportStatus.InProgress)) return;
            // Everything below runs only after the in-progress record was inserted, and the
            // finally block deletes it again on success or failure.
            try
            {
                // Resets the shared progress state left by any earlier run before this run starts
                // reporting.
                ErrorOccured = false;
                UploadPercent = null;
                isOnlyGenerate = false;
                var nhisModelsVersion = System.Reflection.Assembly.GetAssembly(typeof(NHIS.Models.Export.DataExport)).GetName().Version;

                // Computed before any status update; stale data makes manual sends fail and auto
                // exports regenerate.
                var needToGenerate = dataExportBR.IsGeneratedDataValid() != ExportDataStatus.Valid;
                var siteID = dataExportBR.GetSiteID();
                info.UserId = authentication?.userID;
                // A null authentication marks an auto export; UserId then stays null.
                info.AutoExport = (authentication == null);
                // Starts as a test export and becomes a real export only if AuthorizeInstance
                // returns true.
                info.ExportType = DataExportTypes.TestExport;
                info.ExportDateTimeStart = DateTime.Now;
                info.Success = true;
                // This attempt record reaches the NHIS service either with the upload or, on
                // failure, through LogExportAttempt.
                attempt.GUID = new ApplicationSettingsService().GetGUID();
                attempt.Date = info.ExportDateTimeStart;
                attempt.Success = true;
                attempt.ExportType = (int)info.ExportType;
                if (nhisModelsVersion.Major != 4 || nhisModelsVersion.Minor != 58) throw new Exception(string.Format("The assembly NHIS.Models, Version={0} does not match the expected assembly NHIS.Models, Version=4.58.0.0", nhisModelsVersion.ToString()));
                //check validation rules to see if this is a real export
                if (registrationBR.AuthorizeInstance())
                {
                    info.ExportType = DataExportTypes.RealExport;
                }
                if (info.ExportType == DataExportTypes.RealExport)
                {
                    // Test exports may go on without a site ID; they then skip the upload below.
                    if (String.IsNullOrEmpty(siteID)) throw new Exception("Invalid SiteID! A valid SiteID is required to export.");
                }
                Directory.CreateDirectory(EXPORT_FOLDER);
                // Stem is the prefix, the site ID and DateTime.Now as yyyy-MM-dd with no
                // separator; the .xml, .xml.gz and .h4e files all share it.
                var fileId = (info.ExportType == DataExportTypes.TestExport ? "H4TestExport_" : "H4Export_") + siteID + DateTime.Now.ToString("yyyy-MM-dd");
                var xml_path = Path.Combine(EXPORT_FOLDER, fileId + ".xml");
                var gz_path = Path.Combine(EXPORT_FOLDER, fileId + ".xml.gz");
                var enc_path = Path.Combine(EXPORT_FOLDER, fileId + ".h4e");

                // Manual sends need data that was already generated and valid; only auto exports
                // generate it here.
                if (needToGenerate)
                {
                    if (info.AutoExport)
                    {
                        //if this is an auto export then we need cutoff the mutliple operations threads that are executing concurrecntly
                        dataExportBR.UpdateExportInProgressStatus(ExportStatus.OperationsCompleting);
                        // true marks generation as part of an export, unlike GenerateExportData
                        // below, which passes false.
                        dataExportBR.GenerateExportData(true, authentication);
                    }
                    else
                    {
                        // Caught below, so the failure is logged, stored in history and notified
                        // instead of reaching the caller.
                        throw new Exception("Generated Export Data is invalid");
                    }
                }

                var enc_file_info = new FileInfo(enc_path);
                // If an encrypted file with this stem already exists, the build steps are skipped
                // and that file is uploaded as it is.
                enc_file_info.Refresh();
                if (!enc_file_info.Exists)
                {
                    var dataExport = dataExportBR.GetDataExport();
                    dataExport.SiteID = siteID;
                    dataExport.IsTestExport = info.ExportType == DataExportTypes.TestExport;
                    dataExportBR.LogMethodSource = "Send";

                    // Each UpdateExportInProgressStatus call advances the stage that
                    // GetExportProgress reports to pollers.
                    dataExportBR.UpdateExportInProgressStatus(ExportStatus.BuildXMLDocument);

                    // write xml file
                    var xmlDocument = new XmlDocument();
                    var serializer = XmlSerializerCache.GetSerializer(dataExport.GetType());
                    // Serializes to memory first, then reloads into an XmlDocument so the file on
                    // disk is written by XmlDocument.Save.
                    using (MemoryStream xmlStream = new MemoryStream())
                    {
                        serializer.Serialize(xmlStream, dataExport);
                        // Rewinds so Load reads what Serialize just wrote from its start.
                        xmlStream.Position = 0;
                        xmlDocument.Load(xmlStream);
                        xmlDocument.Save(xml_path);
                        xmlStream.Close();
                    }

                    dataExportBR.UpdateExportInProgressStatus(ExportStatus.BuildCompressedData);

                    // The GZipStream is innermost so it is disposed first, writing its trailer
                    // into the .gz file before that file closes.
                    using (FileStream compressed = File.Create(gz_path))
                    {
                        using (FileStream original = File.OpenRead(xml_path))
                        {
                            using (GZipStream gzip = new GZipStream(compressed, CompressionMode.Compress))
                            {
                                // Copies in 2048-byte chunks; Read returning 0 marks the end of
                                // the XML file.
                                var buffer = new byte[2048];
                                int bytesRead;
                                while ((bytesRead = original.Read(buffer, 0, buffer.Length)) != 0)
                                {
                                    gzip.Write(buffer, 0, bytesRead);
                                }
                            }
                        }
                    }

                    dataExportBR.UpdateExportInProgressStatus(ExportStatus.BuildEncryptedData);

                    // Encrypts the gzip file into the .h4e file, which is the only file uploaded.
                    EncryptFile(gz_path, enc_path, "EXPORT_PASSWORD_PLACEHOLDER", salt, iterations);
                }

                //only share the export with real export instances
                if (!String.IsNullOrEmpty(siteID))
                {
                    dataExportBR.UpdateExportInProgressStatus(ExportStatus.UploadingExport);

                    // send file bytes to NHIS Service
                    var nhisClient = new NHISClient();
                    FileInfo fi = new FileInfo(enc_path);
                    using (FileStream originalFileStream = fi.Open(FileMode.Open, FileAccess.Read))
                    {
                        // The wrapper raises ProgressChanged as the client reads it, and the
                        // handler updates the static UploadPercent.
                        using (StreamWithProgress uploadStreamWithProgress = new StreamWithProgress(originalFileStream))
                        {
                            uploadStreamWithProgress.ProgressChanged += uploadStreamWithProgress_ProgressChanged;

                            // The attempt record goes along with the file name, length and the
                            // progress-reporting stream.
                            nhisClient.UploadExportFile(attempt, fi.Name, fi.Length, uploadStreamWithProgress);
                        }
                    }
                }
                // Refreshes again because the file may have been created after the first check;
                // Size stays null if it does not exist.
                enc_file_info.Refresh();
                info.Size = enc_file_info.Exists ? enc_file_info.Length : (long?)null;
                dataExportBR.UpdateExportInProgressStatus(ExportStatus.Completed);
            }
            catch (Exception ex)
            {
                // Every failure above lands here, including the version and site ID checks.
                dataExportBR.WCFLog("Error sending export: " + ex.Message);
                ErrorOccured = true;
                try
                {
                    // Deleting the whole folder removes partial xml, gz and h4e files; the finally
                    // block tries the same delete again.
                    new DirectoryInfo(EXPORT_FOLDER).Delete(true);
                }
                catch (Exception)
                {
                    // unable to delete or nothing to try to delete
                    // just be consumed...there is nothing more to do
                }

                // Reads the stage reached at failure before the finally block deletes the
                // in-progress record.
                info.LastExportProgress = dataExportBR.GetExportProgress().Status;
                info.Success = false;
                info.Error = ex.ToString().Trim();
                attempt.Success = false;
                attempt.Error = new System.ServiceModel.ExceptionDetail(ex);

                // Failures are reported to the NHIS service here; successful attempts reach it
                // only with the upload.
                var nhisClient = new NHISClient();
                nhisClient.LogExportAttempt(attempt);
            }
            finally
            {
                // Runs on success and failure so that a later SendExport can claim the in-progress
                // record again.
                dataExportBR.DeleteExportInProgress();

                info.ExportDateTimeEnd = DateTime.Now;
                dataExportBR.InsertExportHistory(info, authentication);

                try
                {
                    new DirectoryInfo(EXPORT_FOLDER).Delete(true);
                }
                catch (Exception)
                {
                    // unable to delete or nothing to try to delete
                    // just be consumed...there is nothing more to do
                }
            }

            // Recipients are the admin email plus the user email when it differs, joined by a
            // comma, or else the user email alone; empty if there is neither.
            string toAddress = "";
            string adminUserEmail = dataExportBR.getAdminProfile().EmailAddress;
            if (!String.IsNullOrEmpty(adminUserEmail))
            {
                toAddress = adminUserEmail;
                if (!String.IsNullOrEmpty(userEmail) && !String.Equals(adminUserEmail, userEmail))
                {
                    toAddress = toAddress + "," + userEmail;
                }
            }
            else if (!String.IsNullOrEmpty(userEmail))
            {
                toAddress = userEmail;
            }

            string exportType = info.ExportType == DataExportTypes.TestExport ? "(Test Export) " : "";
            string autoExportPrefix = info.AutoExport ? "Auto " : "";
            // Subject and body depend on success, test or real export, and auto or manual run; the
            // same text feeds both email and in-app message.
            string subject = info.Success ? exportType + "HIFIS " + autoExportPrefix + "Data Export Complete" : exportType + "HIFIS " + autoExportPrefix + "Data Export Failed";
            string body = info.Success ? exportType + "We have successfully received the Data Export! \n \n Sincerely \n HIFIS" : exportType + "Looks like an error occurred during the Data Export! \n \n Sincerely \n HIFIS";
            try
            {
                // Mail is attempted only when the mailSettings section has a from address and host
                // that are set and differ from the template values, and the username and password
                // also differ from theirs.
                System.Configuration.Configuration webConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                MailSettingsSectionGroup settings = (MailSettingsSectionGroup)webConfig.GetSectionGroup("system.net/mailSettings");
                if (!String.IsNullOrEmpty(toAddress) && settings != null && settings.Smtp != null && settings.Smtp.Network != null && !String.IsNullOrEmpty(settings.Smtp.From) && settings.Smtp.From != "SMTP_FROM" && !String.IsNullOrEmpty(settings.Smtp.Network.Host) && settings.Smtp.Network.Host != "SMTP_HOST" && settings.Smtp.Network.Password != "SMTP_PASSWORD" && settings.Smtp.Network.UserName != "SMTP_USERNAME")
                {
                    MailMessage message = new MailMessage();
                    // The combined string goes into Bcc; MailAddressCollection.Add splits
                    // comma-separated addresses.
                    message.Bcc.Add(toAddress);
                    message.Body = body;
                    // A parameterless SmtpClient reads host and credentials from that same
                    // mailSettings configuration.
                    SmtpClient smtp = new SmtpClient();
                    smtp.Send(message);
                }
            }
            catch
            {
                // Any mail failure is only logged, so the in-app message below is still sent.
                dataExportBR.WCFLog("Failed to send confirmation Email.");
                // skip sending of the email message if anything fails!
            }
            //send an application message to the server administration and the sysadmin
            Message messageHeader = new Message();
            messageHeader.MessageSubject = subject;
            messageHeader.MessageBody = body;
            messageHeader.MessagePriorityTypeID = 3;
            messageHeader.DeliverOn = DateTime.Now;
            messageHeader.Recipients = new System.Collections.Generic.List<UserProfile>();
            messageHeader.Recipients.Add(new UserProfile() { PersonID = dataExportBR.getAdminProfile().PersonID });
            // Adds the requesting user as a second recipient unless their user ID is 1.
            if (authentication != null && authentication.userID != 1)
                messageHeader.Recipients.Add(new UserProfile() { PersonID = HIFISUserCache.GetUserVitals(authentication).PersonID });
            // Authenticated sends go through the caller's credentials; auto exports use the path
            // that needs none.
            if (authentication != null)
                messageBR.SendMessage(messageHeader, authentication);
            else
                messageBR.AutoExportSendMessage(messageHeader);
            // Disposes the UnitOfWork shared by this instance's business-rule objects.
            UnitOfWork.Dispose();
        }
        public void GenerateExportData(Authentication authentication)
        {
            // Flags progress as generate-only so pollers can tell it from a full send; false tells
            // the rules this run is not part of an export.
            isOnlyGenerate = true;
             dataExportBR.GenerateExportData(false, authentication);
        }
        public System.Collections.Generic.List<DataExportInfo> GetExportHistory(UnAuthenticatedAppToken token)
        {
            return dataExportBR.GetExportHistory();
        }
        public ExportDataStatus IsGeneratedDataValid(Authentication authentication)
        {
            return dataExportBR.IsGeneratedDataValid();
        }
        public DataExportProgress GetExportProgress(Authentication authentication)
        {
            // Merges the stored stage with live counters: the upload percent while uploading, and
            // the client hashing counters from DataExport's static properties while generating.
            var result = dataExportBR.GetExportProgress();

            if (result.Status == ExportStatus.UploadingExport)
                result.UploadPercent = UploadPercent ?? 0;
            else if (result.Status == ExportStatus.GeneratingExportData)
            {
                result.ClientsHashed = NHIS.Models.Export.DataExport.GetClientsHashedProgress;
                result.TotalClientsToBeHashed = NHIS.Models.Export.DataExport.GetTotalClientsToBeHashed;
            }
            result.isOnlyGenerate = isOnlyGenerate;              
            // The error flag overrides the stored stage and is cleared when read.
            if(ErrorOccured)
            {
                result.Status = ExportStatus.Error;
                ErrorOccured = false;
            }

            return result;
        }
        public bool CheckAdminEmail(Authentication authentication)
        {
            // True when the admin profile has a non-empty email address.
            string emailAddress = dataExportBR.getAdminProfile().EmailAddress;
            return !String.IsNullOrEmpty(emailAddress);
        }
        public DataExportTableViewData GetOrganizationsTableViewData(int skip, int take, Authentication authentication)
        {
            // Each table view method passes skip and take straight to the business rules;
            // authentication is not used.
            return dataExportBR.GetOrganizationsTableViewData(skip, take);
        }
        public DataExportTableViewData GetClientsTableViewData(int skip, int take, Authentication authentication)
        {
            return dataExportBR.GetClientsTableViewData(skip, take);
        }
        public DataExportTableViewData GetAdmissionsTableViewData(int skip, int take, Authentication authentication)
        {
            return dataExportBR.GetAdmissionsTableViewData(skip, take);
        }
        public DataExportTableViewData GetTurnawaysTableViewData(int skip, int take, Authentication authentication)
        {
            return dataExportBR.GetTurnawaysTableViewData(skip, take);
        }
        public DataExportTableViewData GetIndicatorsTableViewData(int skip, int take, Authentication authentication)
        {
            return dataExportBR.GetIndicatorsTableViewData(skip, take);
        }
        public DataExportTableViewData GetCustomIndicatorsTableViewData(Authentication authentication)
        {
            return dataExportBR.GetCustomIndicatorsTableViewData();
        }
        public DataExportTableViewData GetBedCountHistoryTableViewData(int skip, int take, Authentication authentication)
        {
            return dataExportBR.GetBedCountHistoryTableViewData(skip, take);
        }


        /// <summary>
        /// Temporary working folder under the application base directory; SendExport creates it and
        /// tries to delete it with all its contents after each run.
        /// </summary>
        public string EXPORT_FOLDER = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"reports\temp\Data Exports");
        public readonly byte[] salt = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        public const int iterations = 1042;
        /// <summary>
        /// Reverses EncryptFile with the same key and IV derivation; FileMode.CreateNew makes it
        /// fail if the destination already exists.
        /// </summary>
        private void DecryptFile(string sourceFilename, string destinationFilename, string password, byte[] salt, int iterations)
        {
            var aes = new AesManaged();
            // For AesManaged these give 128-bit blocks and 256-bit keys.
            aes.BlockSize = aes.LegalBlockSizes[0].MaxSize;
            aes.KeySize = aes.LegalKeySizes[0].MaxSize;
            var key = new PasswordDeriveBytes(password, salt);

            // Key and IV come from one PasswordDeriveBytes stream: the first 32 bytes become the
            // key and the next 16 the IV, so both methods must ask in this order to match.
            aes.Key = key.GetBytes(aes.KeySize / 8);
            aes.IV = key.GetBytes(aes.BlockSize / 8);
            aes.Mode = CipherMode.CBC;
            ICryptoTransform transform = aes.CreateDecryptor(aes.Key, aes.IV);

            using (var destination = new FileStream(destinationFilename, FileMode.CreateNew, FileAccess.Write, FileShare.None))
            using (var cryptoStream = new CryptoStream(destination, transform, CryptoStreamMode.Write))
            {
                try
                {
                    using (var source = new FileStream(sourceFilename, FileMode.Open, FileAccess.Read, FileShare.Read))
                        source.CopyTo(cryptoStream);
                }
                catch (CryptographicException exception)
                {
                    // A padding error, typical of a wrong password or salt, is wrapped in an
                    // ApplicationException; other crypto errors are rethrown unchanged.
                    if (exception.Message == "Padding is invalid and cannot be removed.")
                        throw new ApplicationException("Universal Microsoft Cryptographic Exception (Not to be believed!)", exception);
                    else
                        throw;
                }
            }
        }

        /// <summary>
        /// Writes raw CBC ciphertext with no header; FileMode.Create overwrites an existing
        /// destination.
        /// </summary>
        public void EncryptFile(string sourceFilename, string destinationFilename, string password, byte[] salt, int iterations)
        {
            var aes = new AesManaged();
            aes.BlockSize = aes.LegalBlockSizes[0].MaxSize;
            aes.KeySize = aes.LegalKeySizes[0].MaxSize;
            var key = new PasswordDeriveBytes(password, salt);
            aes.Key = key.GetBytes(aes.KeySize / 8);
            aes.IV = key.GetBytes(aes.BlockSize / 8);
            aes.Mode = CipherMode.CBC;
            var transform = aes.CreateEncryptor(aes.Key, aes.IV);

            using (var destination = new FileStream(destinationFilename, FileMode.Create, FileAccess.Write, FileShare.None))
            using (var cryptoStream = new CryptoStream(destination, transform, CryptoStreamMode.Write))
            using (var source = new FileStream(sourceFilename, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                source.CopyTo(cryptoStream);
                // Writes the last padded block before the streams close.
                cryptoStream.FlushFinalBlock();
                source.Flush();
            }
        }

        private void uploadStreamWithProgress_ProgressChanged(object sender, StreamWithProgress.ProgressChangedEventArgs e)
        {
            // Skips zero-length reports so the division below never divides by zero.
            if (e.Length == 0)
                return;

            // Integer math before the cast: 512 of 2048 bytes gives 512*100/2048 = 25.
            UploadPercent = (short)(e.BytesRead * 100 / e.Length);


        }
    }
}
