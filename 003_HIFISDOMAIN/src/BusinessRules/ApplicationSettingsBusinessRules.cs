/*
 * Business rules for application settings, cluster settings, geo-region city links and clusters.
 * Each repository is built in the constructor on the unit of work that the base class holds. Reads
 * load entity rows and turn them into contract objects, either with inline copies or through
 * SettingsMapper. Writes stage changes on a repository and then commit them with
 * UnitOfWork.SaveChanges. Most write methods return a WCFValidationResult that Helper fills when
 * an exception is caught; ValidateAppSettings rethrows instead, and AcceptEULA has no handler.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class ApplicationSettingsBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Repositories for settings, geo-region city links, geo regions, clusters and
        /// registrations, all created once per instance.
        /// </summary>
        private DataRepository<HIFIS_Settings> drAppSettings;
        private DataRepository<HIFIS_GeoRegion_CityTypes> drGeoRegCity;
        private DataRepository<HIFIS_GeoRegionTypes> drGeoRegion;

        private DataRepository<HIFIS_Cluster> drCluster;
        private DataRepository<HIFIS_Registration> drRegistration;

        /// <summary>
        /// Every repository gets the same UnitOfWork from the base class, so a SaveChanges call in
        /// any method commits what that method staged through these repositories.
        /// </summary>
        public ApplicationSettingsBusinessRules(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
            drAppSettings = new DataRepository<HIFIS_Settings>(UnitOfWork);
            drGeoRegion = new DataRepository<HIFIS_GeoRegionTypes>(UnitOfWork);
            drGeoRegCity = new DataRepository<HIFIS_GeoRegion_CityTypes>(UnitOfWork);
            drCluster = new DataRepository<HIFIS_Cluster>(UnitOfWork);
            drRegistration = new DataRepository<HIFIS_Registration>(UnitOfWork);
        }

        // Cluster and application settings in one single method to reduce app start calls to the server.
        public ClusterAppSettings GetClusterApp(AppSettingFilter filter, Authentication authentication)
        {
            // The caller's CurrentClusterID must match a cluster row. FirstOrDefault gives null
            // otherwise, and every Add below reads a field of the result.
            short ClusterID  = authentication.CurrentClusterID;
            var clusterAppSettings = drCluster.Get().Where(s => s.ClusterID.Equals(ClusterID)).FirstOrDefault();
            var appObj = new ClusterAppSettings();
            appObj.ApplicationSettingsList = new List<AppSetting>();
            //Cluster Settings
            appObj.ClusterSettingsList = new Dictionary<string, Object>();
            // Keys are distinct, as Dictionary.Add requires. Numeric and text fields are stored as
            // raw values.
            appObj.ClusterSettingsList.Add("AttestationTextEng",clusterAppSettings.AttestationTextEng);
            appObj.ClusterSettingsList.Add("AttestationTextFr", clusterAppSettings.AttestationTextFr);
            appObj.ClusterSettingsList.Add("ClusterID_Key", clusterAppSettings.ClusterID);
            appObj.ClusterSettingsList.Add("ConsentExpiryDays_Key", clusterAppSettings.ConsentExpiryDays);
            
            // Y/N flags go through BaseTableMapper.YNBoolean and then bool.ToString, so these
            // entries hold the text "True" or "False" rather than a bool.
            appObj.ClusterSettingsList.Add("EnableAttestation_Key", BaseTableMapper.YNBoolean(clusterAppSettings.EnableAttestationYN).ToString());
            appObj.ClusterSettingsList.Add("EnableShare_Key", BaseTableMapper.YNBoolean(clusterAppSettings.EnableSharingYN).ToString());
            appObj.ClusterSettingsList.Add("EnforceConsent_Key", BaseTableMapper.YNBoolean(clusterAppSettings.EnforceConsentYN).ToString());
            appObj.ClusterSettingsList.Add("RestrictClientSearch_Key", BaseTableMapper.YNBoolean(clusterAppSettings.RestrictClientSearchYN).ToString());
            appObj.ClusterSettingsList.Add("MinTriggerConsentAge_Key", clusterAppSettings.TriggerMinAgeConsent);
            appObj.ClusterSettingsList.Add("InactivityThreshold_Key", clusterAppSettings.InactivityThreshold);
            appObj.ClusterSettingsList.Add("HousingInactivityThreshold_Key", clusterAppSettings.HousingInactivityThreshold);
            appObj.ClusterSettingsList.Add("ShelterStaysInHousingHistory_Key", BaseTableMapper.YNBoolean(clusterAppSettings.ShelterStaysInHousingYN).ToString());
            appObj.ClusterSettingsList.Add("DiversionFollowUpDays_Key", clusterAppSettings.DiversionFollowUpDays);

            //ApplicationSettings
            var appsettings = drAppSettings.Get();
            // The filters stack: with both flags set, a row needs ActiveYN and EditableYN both
            // exactly "Y". With neither flag set, every settings row is returned.
            if (filter.GetActive)
                appsettings = appsettings.Where(s => s.ActiveYN.Equals("Y"));
            if (filter.GetEditable)
                appsettings = appsettings.Where(s => s.EditableYN.Equals("Y"));

            // The query runs once here, and the loop copies from the loaded rows.
            List<HIFIS_Settings> appSettings = appsettings.ToList();
            // Each row is copied field by field into an AppSetting, with SettingTypeID narrowed to
            // short; this is the same copy that Get performs.
            foreach(var appSetting in appSettings)
            {
                AppSetting apsetting = new AppSetting();
                apsetting.SettingID = appSetting.SettingID;
                apsetting.SettingTypeID = (short)appSetting.SettingTypeID;
                apsetting.SettingValue = appSetting.SettingValue;
                apsetting.SettingKey = appSetting.SettingKey;
                apsetting.NameE = appSetting.NameE;
                apsetting.NameF = appSetting.NameF;
                apsetting.ActiveYN = appSetting.ActiveYN;
                apsetting.EditableYN = appSetting.EditableYN;
                appObj.ApplicationSettingsList.Add(apsetting);
            }
            return appObj;
        }

        // Get all Application Settings
        public List<AppSetting> Get(AppSettingFilter filter, Authentication authentication)
        {
            // Same Active/Editable filtering and copying as the application part of GetClusterApp,
            // without the cluster dictionary.
            var appsettings = drAppSettings.Get();
            if (filter.GetActive)
                appsettings = appsettings.Where(s => s.ActiveYN.Equals("Y"));
            if (filter.GetEditable)
                appsettings = appsettings.Where(s => s.EditableYN.Equals("Y"));

            List<HIFIS_Settings> appSettings = appsettings.ToList();
            List<AppSetting> AppSettings = new List<AppSetting>();
            foreach(var appSetting in appSettings)
            {
                AppSetting appset = new AppSetting();
                appset.SettingID = appSetting.SettingID;
                appset.SettingTypeID = (short)appSetting.SettingTypeID;
                appset.SettingValue = appSetting.SettingValue;
                appset.SettingKey = appSetting.SettingKey;
                appset.NameE = appSetting.NameE;
                appset.NameF = appSetting.NameF;
                appset.ActiveYN = appSetting.ActiveYN;
                appset.EditableYN = appSetting.EditableYN;
                AppSettings.Add(appset);
            }
            return AppSettings;
        }

        public List<AppSetting> GetSettingsUnauthenticated(AppSettingFilter filter)
        {
            // Only a fixed set of six keys is returned, matched exactly, whatever their ActiveYN
            // or EditableYN values are.
            var filteredSettings = drAppSettings.Get().Where(setting => setting.SettingKey == "TwoFactorAuth_key" || setting.SettingKey == "PasswordAgeLimit" || setting.SettingKey == "PasswordComplexityHelp" || setting.SettingKey == "InstanceInfo_Key" || setting.SettingKey == "DatabaseGUID_Key" || setting.SettingKey == "EULAAcceptance_Key");
            // The projection builds AppSetting objects directly, and ToList runs the query.
            var AppSettings = filteredSettings.Select(setting =>
                new AppSetting()
                {
                    SettingID = setting.SettingID,
                    SettingTypeID = (short)setting.SettingTypeID,
                    SettingValue = setting.SettingValue,
                    SettingKey = setting.SettingKey,
                    NameE = setting.NameE,
                    NameF = setting.NameF,
                    ActiveYN = setting.ActiveYN,
                    EditableYN = setting.EditableYN
                }).ToList();
            return AppSettings;
        }

        /// <summary>
        /// Only SettingValue is written back. Entries whose SettingID is not among the editable
        /// rows are skipped without any error, and all matched changes are committed by one
        /// SaveChanges.
        /// </summary>
        public WCFValidationResult Update(List<AppSetting> AppSettings, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            try
            {
                // Update Applicaton Settings where key and values exist
                var currentSettings = drAppSettings.Get(aps => aps.EditableYN.Equals("Y")).ToList();

                foreach (var setting in AppSettings)
                {
                    // The match is by SettingID in the loaded list. If the input holds SettingID 5
                    // twice with values "A" then "B", the same row is updated twice and ends with
                    // "B".
                    var appSetting = currentSettings.Where(efas => efas.SettingID == setting.SettingID).FirstOrDefault();
                    //Only save if the setting is found. 
                    if (appSetting != null)
                    {
                        appSetting.SettingValue = setting.SettingValue;
                        drAppSettings.Update(appSetting);
                    }
                }

                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        /// <summary>
        /// Brings the store in line with the supplied settings by SettingKey. It returns true when
        /// nothing differed, and false after it has added or changed rows.
        /// </summary>
        public bool ValidateAppSettings(List<AppSetting> AppSettings)
        {
            try
            {
                List<HIFIS_Settings> currentAppSettings = drAppSettings.Get().ToList();
                // Keys missing from the store count as new. A key given twice in the input passes
                // this filter twice and is added twice.
                List<AppSetting> newAppSettings = AppSettings.Where(x => !currentAppSettings.Any(y => y.SettingKey == x.SettingKey)).ToList();
                // Existing keys are selected only when ActiveYN differs. Differences in value,
                // names or type do not trigger an update.
                List<AppSetting> updatedAppSettings = AppSettings.Where(x => currentAppSettings.Any(y => y.SettingKey == x.SettingKey && y.ActiveYN != x.ActiveYN)).ToList();

                // Example: incoming key X is absent and key Y is stored with ActiveYN "Y" but
                // arrives as "N". X is inserted, Y is set to "N", and the method returns false.
                if (newAppSettings.Count > 0 || updatedAppSettings.Count > 0)
                {
                    foreach (AppSetting appsetting in newAppSettings)
                    {
                        drAppSettings.Add(new HIFIS_Settings()
                        {
                            SettingID = appsetting.SettingID,
                            SettingValue = appsetting.SettingValue,
                            SettingKey = appsetting.SettingKey,
                            NameE = appsetting.NameE,
                            NameF = appsetting.NameF,
                            ActiveYN = appsetting.ActiveYN,
                            EditableYN = appsetting.EditableYN,
                            SettingTypeID = appsetting.SettingTypeID
                        });
                    }

                    // Each row is fetched again from the repository by key. A row exists for every
                    // entry here, because the filter above kept only entries whose keys are
                    // stored.
                    foreach (var apset in updatedAppSettings)
                    {
                        var appSettings = drAppSettings.Get(x => x.SettingKey == apset.SettingKey).FirstOrDefault();
                        appSettings.ActiveYN = apset.ActiveYN;
                        drAppSettings.Update(appSettings);
                    }

                    UnitOfWork.SaveChanges();

                    // False tells the caller that the store was changed during this call.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Stored rows that are absent from the input are left untouched.
                throw ex;
            }
            return true;
        }

        internal void AcceptEULA(Authentication authentication)
        {
            // Single throws unless exactly one row has this key.
            HIFIS_Settings EULAAcceptanceSetting = drAppSettings.Get(a => a.SettingKey == "EULAAcceptance_Key").Single();
            // The value is the literal text "True", and the timestamp uses local time.
            EULAAcceptanceSetting.SettingValue = "True";
            EULAAcceptanceSetting.LastUpdatedDate = DateTime.Now;
            // The entity is marked Modified on the data context directly, not through the
            // repository, before the commit.
            UnitOfWork.GetDataContext().Entry(EULAAcceptanceSetting).State = System.Data.Entity.EntityState.Modified;
            UnitOfWork.SaveChanges();
        }


        #region GeoRegions

        /// <summary>
        /// Replaces a region's city links wholesale. All existing links for the region are removed
        /// and the mapped ones are added. When Cities is null the region is only cleared. Removals
        /// and additions share one SaveChanges.
        /// </summary>
        public WCFValidationResult UpdateGeoRegionCities(GeoRegion wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            try
            {
                // The mapping runs before the branch, but its city collection is used only when
                // the incoming Cities is not null.
                var geoRegion = SettingsMapper.ToEF(wcf, authentication);

                if (wcf.Cities != null)
                {
                    drGeoRegCity.RemoveAll(g => g.GeoRegion == wcf.GeoRegionID);
                    foreach (HIFIS_GeoRegion_CityTypes regionCity in geoRegion.HIFIS_GeoRegion_CityTypes)
                    {
                        drGeoRegCity.Add(regionCity);
                    }
                }
                else
                {
                    drGeoRegCity.RemoveAll(g => g.GeoRegion == wcf.GeoRegionID);
                }

                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
            Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        public GeoRegion GetGeoRegion(short GeoRegionID, Authentication authentication)
        {
            // The row is found by primary key, and SettingsMapper turns it into the contract
            // object.
            var region = drGeoRegion.GetByID(GeoRegionID);
            return SettingsMapper.ToWCF(region, authentication);
        }

        internal List<GeoRegion> GetListGeoRegions(Authentication authentication)
        {
            // Only regions with ActiveYN "Y" are listed. ToList loads the rows first, so the
            // mapper runs on loaded entities.
            return drGeoRegion.Get(g => g.ActiveYN == "Y").ToList().Select(r => SettingsMapper.ToWCF(r, authentication)).ToList();
        }

        internal List<Cluster> GetClusterList(Authentication authentication)
        {
            // Every cluster is returned, with no active filter.
            return drCluster.Get().ToList().Select(r => SettingsMapper.ToWCF(r, authentication)).ToList();
        }

        internal List<ListItem> GetClusterListItems(Authentication authentication)
        {
            // Clusters are sorted by Name in memory after loading, then mapped to list items.
            var clusters = drCluster.Get().ToList().OrderBy(f => f.Name);

            var items = new List<ListItem>();
            items.AddRange(clusters.Select(ef => SettingsMapper.ToWCFitem(ef, authentication)));

            return items;
        }

        internal Cluster SelectCluster(short ClusterID, Authentication authentication)
        {
            var cluster = drCluster.GetByID(ClusterID);
            return SettingsMapper.ToWCF(cluster, authentication);
        }

        /// <summary>
        /// When validation fails, the store is not touched and the filled result is returned.
        /// </summary>
        internal WCFValidationResult InsertCluster(Cluster wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
                try
                {
                    var clust = SettingsMapper.ToEF(wcf, authentication);
                    // The new cluster takes the ID of the first registration row. If no
                    // registration row exists, the .ID access throws and the catch puts the error
                    // in the result.
                    clust.RegistrationID = drRegistration.Get().FirstOrDefault().ID;
                    drCluster.Add(clust);
                    UnitOfWork.SaveChanges();
                    // ObjectID is read after SaveChanges, so it carries the ClusterID the entity
                    // holds once saved.
                    validationResult.ObjectID = clust.ClusterID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            return validationResult;
        }

        internal WCFValidationResult UpdateCluster(Cluster wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
                try
                {
                    // The existing row is loaded by ClusterID, and the mapper applies the incoming
                    // values to it before it is marked updated.
                    var clust = SettingsMapper.ToEF(wcf, drCluster.GetByID(wcf.ClusterID), authentication);
                    drCluster.Update(clust);
                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = clust.ClusterID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            return validationResult;
        }
        #endregion

    }
}
