/*
 * Manages the local site registration record and keeps it in step with a remote registration
 * service reached through NHISClient. The constructor seeds two settings rows, a site GUID and an
 * encrypted day stamp, and retries a site-info push if an earlier one failed, using a static flag
 * shared by all instances. Remote calls identify this install by the stored GUID and by an
 * instance key hashed from parts of the connection string, so GetGUID and GenerateInstanceKey feed
 * most methods. Get, JoinRegistration and UpdateInstanceInfo pull remote state and rewrite the
 * local registration, its cluster links and settings, saving through the shared UnitOfWork.
 */
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.NHISService;
using HIFIS.DOMAIN.Utilities;
using HIFIS.VERSION;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace HIFIS.DOMAIN.BusinessRules
{
    using CONTRACTS.WCFContracts.DataContracts;
    using ENUMS.CommonClasses;
    using System.Globalization;

    /// <summary>
    /// All four repositories are built on the same UnitOfWork, so one SaveChanges call commits
    /// pending changes from every one of them together.
    /// </summary>
    internal class RegistrationBusinessRules : BaseBusinessRules
    {
        private DataRepository<HIFIS_Registration> drRegistrations;
        private DataRepository<HIFIS_Settings> drAppSettings;
        private DataRepository<HIFIS_Cluster> drCluster;
        private DataRepository<HIFIS_Organizations> drOrganizations;
        /// <summary>
        /// Keys of rows in the settings table; each lookup dereferences the FirstOrDefault result
        /// directly, so the rows are expected to already exist.
        /// </summary>
        private const string SiteID_AppSettingKey = "DatabaseSiteID_Key";
        // ReSharper disable once InconsistentNaming
        private const string InstanceInfo_AppSettingKey = "InstanceInfo_Key";
        private const string GUID_AppSettingKey = "DatabaseGUID_Key";
        /// <summary>
        /// The row under this key holds a day/month/year stamp, run through Encrypt, that is
        /// written the first time it is found empty.
        /// </summary>
        private const string TimeOut_Key = "RegHash_Key";
        /// <summary>
        /// Static, so a failure recorded by one instance makes the next constructed instance retry
        /// UpdateSiteInfo; a successful push clears it again.
        /// </summary>
        private static bool UpdateSiteInfoFailed = false;
        private static bool HIFISDBVersionFailed = false;



        // Constructor - Pass in the database entities object (which has already been instanced)
        public RegistrationBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drRegistrations = new DataRepository<HIFIS_Registration>(UnitOfWork);
            drAppSettings = new DataRepository<HIFIS_Settings>(UnitOfWork);
            drCluster = new DataRepository<HIFIS_Cluster>(UnitOfWork);
            drOrganizations = new DataRepository<HIFIS_Organizations>(UnitOfWork);
            // The GUID is created only when the stored value is empty or null, and it is saved at
            // once so later GetGUID calls and remote calls see the same value.
            var guidKey = drAppSettings.Get().FirstOrDefault(a => a.SettingKey == GUID_AppSettingKey);
            if (guidKey.SettingValue.IsEmptyOrNull())
            {
                guidKey.SettingValue = Guid.NewGuid().ToString();
                drAppSettings.Update(guidKey);
                UnitOfWork.SaveChanges();
            }

            var timeoutKey = drAppSettings.Get().FirstOrDefault(a => a.SettingKey == TimeOut_Key);
            if (timeoutKey.SettingValue.IsEmptyOrNull())
            {
                // Invariant culture keeps the stored text independent of the machine's locale
                // before it is passed to Encrypt.
                string time = DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                timeoutKey.SettingValue = Encrypt(time);
                drAppSettings.Update(timeoutKey);
                UnitOfWork.SaveChanges();
            }

            // Retries a push that failed during an earlier request.
            if (UpdateSiteInfoFailed)
                UpdateSiteInfo();
        }



        #region Interface methods

        /// <summary>
        /// The local row is saved before any remote call, so a remote failure still leaves the row
        /// in place and ObjectID set, while the error goes into the result's messages.
        /// </summary>
        internal WCFValidationResult Insert(RegistrationInfo wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
                    HIFIS_Registration new_registration = RegistrationMapper.ToEF(wcf, authentication);
                    // Local_Registration marks a record the remote side may not know yet; Get
                    // creates the remote header later if it is still missing.
                    new_registration.RegistrationStatusTypeID = (int)RegistrationStatusTypes.Local_Registration;

                    // Every existing cluster is attached to the new registration, whatever its
                    // current link.
                    IQueryable<HIFIS_Cluster> clusterList = drCluster.Get();
                    foreach (HIFIS_Cluster c in clusterList)
                        new_registration.HIFIS_Cluster.Add(c);

                    drRegistrations.Add(new_registration);
                    // SaveChanges must run before reading ID because the key is assigned by the
                    // database on insert.
                    UnitOfWork.SaveChanges();
                    result.ObjectID = new_registration.ID;

                    try
                    {
                        NHISClient NHIS = new NHISClient();
                        UpdateSiteInfo();
                        bool sendResult = NHIS.CreateRegistrationHeader(GetGUID(), new_registration.ID, new_registration.ServiceProviderName, GenerateInstanceKey());
                    }
                    catch(Exception x)
                    {
                        // Rethrowing sends remote failures to the outer catch, where they become
                        // validation messages instead of escaping to the caller.
                        throw x;
                    }
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Loads the local record, then reconciles it with the remote header; any exception in that
        /// step is swallowed, so the caller still gets the local data mapped as it stands.
        /// </summary>
        internal RegistrationInfo Get(int id, Authentication authentication)
        {
            HIFIS_Registration entity = drRegistrations.GetByID(id);
            RegistrationInfo wcf;

            try
            {
                NHISClient NHIS = new NHISClient();
                Guid guid = GetGUID();
                var remoteHeader = NHIS.GetRegistrationHeader(guid, entity.ID);

                // A local-only registration with no remote header gets one created, then the
                // header is read back for the sync step below.
                if(remoteHeader == null && entity.RegistrationStatusTypeID == (int)RegistrationStatusTypes.Local_Registration)
                {
                    if (NHIS.CreateRegistrationHeader(guid, entity.ID, entity.ServiceProviderName, GenerateInstanceKey()))
                    {
                        remoteHeader = NHIS.GetRegistrationHeader(guid, entity.ID);
                    }                   
                }

                bool updateLocalRecord = false;

                // Unregistered_Registration is the state JoinRegistration leaves behind; this
                // instance's entry in the remote instance list decides whether the join was
                // approved or denied.
                if (entity.RegistrationStatusTypeID == (int)RegistrationStatusTypes.Unregistered_Registration)
                {
                    InstanceInfo inst = NHIS.GetInstances(GetGUID(), GenerateInstanceKey()).FirstOrDefault(i => i.IsMe);
                    updateLocalRecord = inst.Approved;
                    if (updateLocalRecord)
                        UpdateSiteInfo();
                    else if (inst.Denied)
                    {
                        // On denial the site gets a new GUID, its site ID is cleared, clusters are
                        // detached and the registration is deleted, then Insert builds a fresh
                        // local registration that reattaches all clusters.
                        var guidKey = drAppSettings.Get().FirstOrDefault(a => a.SettingKey == GUID_AppSettingKey);
                        guidKey.SettingValue = Guid.NewGuid().ToString();
                        drAppSettings.Update(guidKey);

                        var appSetting = drAppSettings.Get().FirstOrDefault(a => a.SettingKey == SiteID_AppSettingKey);
                        appSetting.SettingValue = "";
                        drAppSettings.Update(appSetting);

                        IQueryable<HIFIS_Cluster> clusterList = drCluster.Get();
                        foreach (HIFIS_Cluster c in clusterList)
                        {
                            c.RegistrationID = null;
                            drCluster.Update(c);
                        }

                        drRegistrations.Remove(entity);

                        UnitOfWork.SaveChanges();

                        var result = Insert(new RegistrationInfo() { Status = RegistrationStatusTypes.Local_Registration }, authentication);

                        entity = drRegistrations.GetByID((int)result.ObjectID);

                        // Nulling the header skips the sync below, since the new registration has
                        // no remote counterpart yet.
                        remoteHeader = null;
                    }
                }

                // Sync runs when a header exists and the record is either not awaiting approval or
                // was just approved. Example: Unregistered and approved copies; Unregistered,
                // neither approved nor denied, skips; Local with a header copies.
                if (remoteHeader != null && (entity.RegistrationStatusTypeID != (int)RegistrationStatusTypes.Unregistered_Registration || updateLocalRecord))
                {
                    // Remote status, provider name and site ID overwrite local values; ClearSynch
                    // is called only after the local save succeeds.
                    entity.RegistrationStatusTypeID = (int)remoteHeader.Status;
                    entity.LastSynchedDate = DateTime.Now;
                    entity.ServiceProviderName = remoteHeader.ServiceProviderName;

                    var appSetting = drAppSettings.Get().FirstOrDefault(a => a.SettingKey == SiteID_AppSettingKey);
                    appSetting.SettingValue = remoteHeader.SiteID;
                    drAppSettings.Update(appSetting);

                    drRegistrations.Update(entity);

                    UnitOfWork.SaveChanges();
                    NHIS.ClearSynch(guid, entity.ID, "HIFIS");
                }
            }
            catch (Exception)
            {
                //Could not connect to NHIS
            }
            wcf = RegistrationMapper.ToWCF(entity, authentication);
            return wcf;
        }

        internal RegistrationInfo GetCurrentClusterRegistration(Authentication authentication)
        {
            // Returns the registration linked to the caller's current cluster, or null when that
            // cluster has no registration.
            HIFIS_Registration entity = drCluster.Get(c => c.ClusterID == authentication.CurrentClusterID && c.RegistrationID != null)
                                .Select(c => c.HIFIS_Registration).FirstOrDefault();
            if (entity == null)
                return null;
            else
                return RegistrationMapper.ToWCF(entity, authentication);
        }

        internal List<RegistrationInfo> GetList(Authentication authentication)
        {
            // ToList runs before Select so the mapper executes in memory rather than being
            // translated into SQL by the LINQ provider.
            var RegList = drRegistrations.Get().ToList()
                .Select(reg => RegistrationMapper.ToWCF(reg, authentication)).ToList();

            return RegList;
        }

        /// <summary>
        /// Called from the constructor retry, Insert, Get and PrepareHandShakeWithNHIS; the flag
        /// becomes true when the remote call returns false or throws, and false when it succeeds.
        /// </summary>
        internal void UpdateSiteInfo()
        {
            //Send Site Info to NHIS: called on init and version check
            try
            {
                NHISClient NHIS = new NHISClient();
                string ver = HifisVersion.TempBuild();
                string db = GetDBVersion();
                Guid Guid = GetGUID();
                bool sentResult = NHIS.UpdateSiteInfo(Guid, ver, db, GenerateInstanceKey());
                UpdateSiteInfoFailed = !sentResult;
            }
            catch (Exception e)
            {
                UpdateSiteInfoFailed = true; //HifisSecure reported error (firewall issue maybe)
                WCFLog("Failed to update site:" + e.Message);
            }
        }

    public string GetDBVersion()
        {
            // Reads a SQL Server extended property; FirstOrDefault yields null when the property
            // is absent.
            return UnitOfWork.GetDataContext()
                            .Database.SqlQuery<string>("SELECT value FROM sys.extended_properties WHERE name = 'HIFIS_DB_VERSION'")
                            .FirstOrDefault();
        }

        /// <summary>
        /// Takes characters 12-13 as the year and 15-18 as the version; TryParse leaves 0 on
        /// failure and both parse and ToString use the current culture. Example: substrings "21"
        /// and "3.10" give "21.3.1", since the double drops the trailing zero.
        /// </summary>
        internal string GetDBVersionShort()
        {
            string db = GetDBVersion();
            int year;
            int.TryParse(db.Substring(12, 2), out year);
            double ver;
            double.TryParse(db.Substring(15, 4), out ver);
            return year.ToString() + "." + ver.ToString();
        }

        /// <summary>
        /// Compares the database (year, version) pair with the allowed minimum and maximum, each
        /// written as a two-digit year, one separator, then the version. A database version string
        /// that is null or too short throws in Substring and ends in the catch, returning false.
        /// </summary>
        internal bool ValidateHIFISVersion()
        {
            //Check DB version to NHIS min and max version
            try
            {
                string db = GetDBVersion();
                int year;
                int.TryParse(db.Substring(12, 2), out year);
                double ver;
                double.TryParse(db.Substring(15, 5), out ver);

                int min_year;
                double min_ver;
                string min = HifisVersion.MinDBVersion();
                int.TryParse(min.Substring(0, 2), out min_year);
                double.TryParse(min.Substring(3, (min.Length - 3)), out min_ver);

                int max_year;
                double max_ver;
                string max = HifisVersion.MaxDBVersion();
                int.TryParse(max.Substring(0, 2), out max_year);
                double.TryParse(max.Substring(3, (max.Length - 3)), out max_ver);

                // The version is compared only at a boundary year. Example: min 20/1.5, max
                // 22/2.0; database 20/1.4 fails, 21/0.1 passes, 22/2.1 fails.
                if (year < min_year || year > max_year)
                {
                    HIFISDBVersionFailed = true;
                }
                else if (year == min_year && ver < min_ver)
                {
                    HIFISDBVersionFailed = true;
                }
                else if (year == max_year && ver > max_ver)
                {
                    HIFISDBVersionFailed = true;
                }
                // The flag is static and only ever set to true here, so once one check fails this
                // and later calls return false.
                return !HIFISDBVersionFailed;
            }
            catch (Exception h)
            {
                WCFLog("Failed to validate HIFIS version: " + h.Message);
                return false;
            }

        }

        /// <summary>
        /// Pushes site info, asks the remote side for an encrypted token, decrypts it, and appends
        /// a lowercase hex SHA-512 digest of GUID, build, action, a fixed key, id, UTC day and
        /// database version. The response is the token text followed by 128 hex characters.
        /// </summary>
        internal string PrepareHandShakeWithNHIS(int id, string action)
        {
            UpdateSiteInfo();

            Guid guid = GetGUID();
            string ver = HifisVersion.TempBuild();
            string db = GetDBVersion();
            //Before getting token from NHIS - need to make local check to see Site has not be tampered with
            string key = "HANDSHAKE_SECRET_PLACEHOLDER";
            // The UTC day stamp makes the digest change once per day for the same inputs.
            string timeStamp = DateTime.UtcNow.ToString("ddMMyyyy");
            NHISClient NHIS = new NHISClient();
            string encrypedToken = NHIS.GenerateSecurityToken(guid, id, action);

            string input = guid.ToString() + ver + action + key + id.ToString() + timeStamp + db;//with ver + actiontype + time

            // SHA-512 gives 64 bytes; two hex characters per byte give the 128-character suffix.
            var hash = SHA512.Create().ComputeHash(Encoding.GetEncoding("windows-1252").GetBytes(input));
            var sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
                sb.Append(hash[i].ToString("x2"));

            //Create response and:

            //1. Decrypt NHIS token

            byte[] Key = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] IV = { 8, 7, 6, 5, 4, 3, 2, 1 };
            // DES with the reverse of Encrypt's key and IV, so values written by Encrypt cannot be
            // read back with it; output bytes are read as UTF-16 to match how Encrypt encodes
            // text.
            SymmetricAlgorithm algo = System.Security.Cryptography.DES.Create();
            var decryptor = algo.CreateDecryptor(Key, IV);
            // Invalid Base64 or bad padding throws here; nothing in this method catches it, so it
            // reaches the caller.
            byte[] tkn = Convert.FromBase64String(encrypedToken);

            byte[] outputBytes = decryptor.TransformFinalBlock(tkn, 0, tkn.Length);
            string response = Encoding.Unicode.GetString(outputBytes);

            //2. Add Guid and ver and hashed string to token to create response
            response += sb.ToString();

            return response;
        }

        /// <summary>
        /// With RegID, returns clusters of that registration plus unassigned ones; without it,
        /// unassigned clusters only.
        /// </summary>
        internal List<ListItem> GetClusterList(int? RegID)
        {
            IQueryable<HIFIS_Cluster> cl = drCluster.Get();
            if (RegID.HasValue)
                cl = cl.Where(c => c.RegistrationID == RegID || c.RegistrationID == null);
            else
                cl = cl.Where(c => c.RegistrationID == null);

            var clReturn = cl.ToList().Select(c =>
                new ListItem { Label = c.Name, Value = c.ClusterID }).ToList();

            return clReturn;
        }

        /// <summary>
        /// Joins this install to an existing remote site. A registration still in
        /// Local_Registration becomes Unregistered_Registration, the state Get treats as awaiting
        /// approval, and the stored GUID is replaced by the one from the remote header.
        /// </summary>
        internal WCFValidationResult JoinRegistration(JoinRegistration wcf)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            HIFIS_Registration currentReg = drRegistrations.GetByID(wcf.RegID);
            if (currentReg.RegistrationStatusTypeID != (int)RegistrationStatusTypes.Local_Registration)
            {
                result.ValidationResultCode = ValidationResultCode.Failed;
                result.ValidationMessages.Add("Registration must be in unregistered state.");
                return result;
            }
            try
            {
                NHISClient NHIS = new NHISClient();

                RegistrationHeader regHeader = NHIS.JoinRegistrationRequest(wcf.SiteID, GenerateInstanceKey(), wcf.InstanceType);

                // When the remote side assigns a different registration ID, the local row is
                // replaced so its key matches the remote one.
                if (regHeader.H4RegID != currentReg.ID)
                {
                    //Remove current registration in local DB
                    IQueryable<HIFIS_Cluster> clusterList = drCluster.Get();
                    foreach (HIFIS_Cluster c in clusterList)
                    {
                        c.RegistrationID = null;
                        drCluster.Update(c);
                    }

                    drRegistrations.Remove(currentReg);

                    // ExecuteSqlCommand runs at once, outside change tracking, so the new row with
                    // the explicit ID is inserted before the pending removal and cluster updates
                    // are saved below; values go in as parameters {0}-{2}.
                    UnitOfWork.GetDataContext().Database
                        .ExecuteSqlCommand(
                            "SET IDENTITY_INSERT [dbo].[HIFIS_Registration] ON;" +
                            "INSERT INTO [dbo].[HIFIS_Registration]([ID],[ServiceProviderName],[RegistrationStatusTypeID]) VALUES({0}, {1}, {2});" +
                            "SET IDENTITY_INSERT [dbo].[HIFIS_Registration] OFF;",
                            regHeader.H4RegID, regHeader.ServiceProviderName, (int)RegistrationStatusTypes.Unregistered_Registration
                        );

                    UnitOfWork.SaveChanges();
                    // Reading through the repository makes the new row tracked by the context.
                    HIFIS_Registration newReg = drRegistrations.GetByID(regHeader.H4RegID);

                    // Enumerating the query again re-reads every cluster, now unlinked, and
                    // attaches all of them to the new registration.
                    foreach (HIFIS_Cluster c in clusterList)
                    {
                        c.RegistrationID = newReg.ID;
                        drCluster.Update(c);
                    }
                    drRegistrations.Update(newReg);
                }
                else
                {
                    currentReg.RegistrationStatusTypeID = (int)RegistrationStatusTypes.Unregistered_Registration;
                    currentReg.ServiceProviderName = regHeader.ServiceProviderName;
                    drRegistrations.Update(currentReg);
                }

                var guidKey = drAppSettings.Get().FirstOrDefault(a => a.SettingKey == GUID_AppSettingKey);
                guidKey.SettingValue = regHeader.GUID.ToString();
                drAppSettings.Update(guidKey);

                UnitOfWork.SaveChanges();
                // Both branches return the remote registration ID; in the else branch it equals
                // the current ID.
                result.ObjectID = regHeader.H4RegID;
            }
            catch (Exception f)
            {
                Helper.FormatErrorMessageValidationResults(ref result, f);
                return result;
            }

            return result;

        }

        /// <summary>
        /// Three gates must pass in order: the token derived from the GUID must match, the remote
        /// header must report Removed or Unrecognised, and the user ID must be 1. The remote call
        /// is made before the user check; only then does the stored procedure reset the tables.
        /// </summary>
        internal bool FactoryReset(UnAuthenticatedAppToken key, Authentication authentication)
        {
            UnAuthenticatedAppToken value = HIFISSecurity.CreateToken(GetGUID().ToString());
            if (value.Key != key.Key)
            {
                return false;
            }

            RegistrationInfo reg = GetCurrentClusterRegistration(authentication);

            NHISClient NHIS = new NHISClient();
            Guid guid = GetGUID();
            int HIFISId = reg.ID;
            RegistrationHeader regHeader = NHIS.GetRegistrationHeader(guid, HIFISId);
            if ((regHeader.Status != (int)RegistrationStatusTypes.Removed_Registration) && (regHeader.Status != (int)RegistrationStatusTypes.Unrecognised_Instance))
                return false;
            //But first must remove registration from NHIS -- Admin only!
            if (authentication.userID == 1)
            {
                UnitOfWork.GetDataContext().sp_FactoryResetHIFISTables();
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Asks the remote side to mark this instance as production and passes its answer through.
        /// </summary>
        internal bool SetInstanceAsProd()
        {
            NHISClient NHIS = new NHISClient();
            Guid guid = GetGUID();
            string ikey = GenerateInstanceKey();
            return NHIS.SetInstanceAsProd(guid, ikey);
        }

        /// <summary>
        /// Needs a local registration pending approval; returns true only when the remote header is
        /// also pending and the authorize call succeeds.
        /// </summary>
        internal bool AuthorizeInstance()
        {
            NHISClient NHIS = new NHISClient();
            Guid guid = GetGUID();
            string ikey = GenerateInstanceKey();
            var currentReg = drRegistrations.Get().FirstOrDefault(r => r.RegistrationStatusTypeID == (int)RegistrationStatusTypes.Pending_Registration_Approval);
            if (currentReg == null)
                return false;

            RegistrationHeader regHeader = NHIS.GetRegistrationHeader(guid, currentReg.ID);
            bool checkStatus = regHeader.Status == (int)RegistrationStatusTypes.Pending_Registration_Approval;
            // The authorize request is sent even when the status check has already failed, since
            // both values are computed before being combined.
            bool authorize = NHIS.AuthorizeInstance(guid, ikey);
            return authorize & checkStatus;
        }

        /// <summary>
        /// Returns the instance key only when the argument equals a fixed string; any other value
        /// gets null.
        /// </summary>
        internal string GetIK(string lk)
        {
            if (lk != "INSTANCE_KEY_PASSPHRASE_PLACEHOLDER")
                return null;

            return GenerateInstanceKey();
        }

        /// <summary>
        /// Refreshes the encrypted local copy of this instance's remote entry. When the remote list
        /// comes back null, the copy is cleared and, if a site ID is stored and the remote side
        /// still has a header for the first local registration, a new join request is sent and the
        /// record is set to await approval again.
        /// </summary>
        internal void UpdateInstanceInfo()
        {
            //Update local copy of instanceinfo
            NHISClient NHIS = new NHISClient();
            string ikey = GenerateInstanceKey();

            List<InstanceInfo> InstList = NHIS.GetInstances(GetGUID(), ikey);
            if (InstList != null)
            {
                var Inst = InstList.FirstOrDefault(i => i.IsMe);

                // The serializer is built from the runtime type of the found entry; the XML is
                // passed through Encrypt before storage.
                XmlSerializer serializer = new XmlSerializer(Inst.GetType());

                using (StringWriter writer = new StringWriter())
                {
                    serializer.Serialize(writer, Inst);
                    string data = writer.ToString();
                    //DES encrypt data
                    string encryptedAppSetting = Encrypt(data);
                    //Write to local instance vars...
                    var appSetting = drAppSettings.Get().FirstOrDefault(a => a.SettingKey == InstanceInfo_AppSettingKey);
                    appSetting.SettingValue = encryptedAppSetting;
                    drAppSettings.Update(appSetting);
                    UnitOfWork.SaveChanges();
                }
                // Returning here skips the clear-and-rejoin path that runs only when the list is
                // null.
                return;
            }
            var setting = drAppSettings.Get().FirstOrDefault(a => a.SettingKey == InstanceInfo_AppSettingKey);
            setting.SettingValue = "";
            drAppSettings.Update(setting);

            UnitOfWork.SaveChanges();
            var siteId = drAppSettings.Get().FirstOrDefault(a => a.SettingKey == SiteID_AppSettingKey);
            if (!siteId.SettingValue.IsEmptyOrNull())
            {
                var reg = drRegistrations.Get().FirstOrDefault();
                var header = NHIS.GetRegistrationHeader(GetGUID(), reg.ID);
                if (header != null)
                {
                    // Rejoins the stored site with a fixed instance type label.
                    RegistrationHeader newHeader = NHIS.JoinRegistrationRequest(siteId.SettingValue, GenerateInstanceKey(), "Unknown Instance");
                    if (newHeader != null)
                    {
                        reg.RegistrationStatusTypeID = (int)RegistrationStatusTypes.Unregistered_Registration;
                        reg.ServiceProviderName = newHeader.ServiceProviderName;
                        drRegistrations.Update(reg);
                        UnitOfWork.SaveChanges();
                    }
                }
            }
        }

        internal void SetOrgNameOnActivation(int id)
        {
            var localReg = drRegistrations.GetByID(id);
            var localOrg = drOrganizations.Get().FirstOrDefault();
            // The status test relies on the numeric order of RegistrationStatusTypes; the first
            // organization is renamed only while it still carries the default unregistered name.
            if ((localReg.RegistrationStatusTypeID >= (int)RegistrationStatusTypes.Removed_Registration) && localOrg.Name == "Organisme non inscrit / Unregistered Organization")
            {
                localOrg.Name = localReg.ServiceProviderName;
                drOrganizations.Update(localOrg);
                UnitOfWork.SaveChanges();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Hashes the user, source and catalog parts of the HIFISEntities connection string into
        /// 128 hex characters. Matching is case-sensitive: "Data Source=" matches neither test,
        /// leaving source null, which concatenates as empty. Each part keeps its key name and
        /// spacing, so reformatting the connection string changes the key even when it points at
        /// the same database.
        /// </summary>
        private string GenerateInstanceKey()
        {//Using the DB connection string and host name to created a key that is unique on the computer where HIFIS is installed
         //--avoids guid tampering or move to another computer
            var connSet = ConfigurationManager.ConnectionStrings["HIFISEntities"].ToString();
            string[] connParts = connSet.Split(';');
            var source = connParts.FirstOrDefault(s => s.Contains("data source") || s.StartsWith("Host="));
            var cat = connParts.FirstOrDefault(s => s.Contains("initial catalog") || s.StartsWith("Database="));
            var user = connParts.FirstOrDefault(s => s.Contains("user id") || s.StartsWith("Username="));

            if (user == null)
                user = "defualtuser";

            string input = user + source + cat;

            var hash = SHA512.Create().ComputeHash(Encoding.GetEncoding("windows-1252").GetBytes(input));
            var sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
                sb.Append(hash[i].ToString("x2"));
            string ik = sb.ToString();
            return ik;
        }

        /// <summary>
        /// Encodes text as UTF-16, encrypts it with DES using a fixed key and IV and the default
        /// mode and padding, and returns Base64. Example: 10 characters give 20 bytes, padded to
        /// 24, giving 32 Base64 characters.
        /// </summary>
        private string Encrypt(string input)
        {
            byte[] Key = { 8, 7, 6, 5, 4, 3, 2, 1 };
            byte[] IV = { 1, 2, 3, 4, 5, 6, 7, 8 };
            SymmetricAlgorithm algo = System.Security.Cryptography.DES.Create();
            var encryptor = algo.CreateEncryptor(Key, IV);
            byte[] inputBytes = Encoding.Unicode.GetBytes(input);
            byte[] outputBytes = encryptor.TransformFinalBlock(inputBytes, 0, inputBytes.Length);
            string encrypted = Convert.ToBase64String(outputBytes);
            return encrypted;
        }
        #endregion
    }
}
