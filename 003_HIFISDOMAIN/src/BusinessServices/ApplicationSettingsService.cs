/*
 * Exposes application settings, geographic regions, clusters, EULA acceptance and a GUID lookup
 * through one ApplicationSettingsBusinessRules instance. Unlike services that build rules per
 * call, this instance is created in the constructor and kept for the service object's lifetime.
 * Every method therefore works against the UnitOfWork that existed when the service was
 * constructed. Each method forwards its arguments and returns the rules' result unchanged.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.ENUMS;
using HIFIS.VERSION;
using System;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class ApplicationSettingsService : BaseService, IAppSettingService
    {
        ApplicationSettingsBusinessRules AppSettingsBR;
        public ApplicationSettingsService()
        {
            // The base constructor has already run by this point, so UnitOfWork is read from it
            // once here and captured by the rules object.
            this.AppSettingsBR = new ApplicationSettingsBusinessRules(UnitOfWork);
        }

        public List<AppSetting> Get(AppSettingFilter filter, Authentication authentication)
        {
            return AppSettingsBR.Get(filter, authentication);
        }

        public ClusterAppSettings GetClusterApp(AppSettingFilter filter, Authentication authentication)
        {
            return AppSettingsBR.GetClusterApp(filter, authentication);
        }

        /// <summary>
        /// This is the only settings read that takes no Authentication; the filter alone is passed
        /// to the rules.
        /// </summary>
        public List<AppSetting> GetSettingsUnauthenticated(AppSettingFilter filter)
        {
            return AppSettingsBR.GetSettingsUnauthenticated(filter);
        }

        public HIFIS.CONTRACTS.WCFContracts.DataContracts.WCFValidationResult Update(List<AppSetting> AppSettings, Authentication authentication)
        {
            return AppSettingsBR.Update(AppSettings, authentication);
        }

        public bool ValidateAppSettings(List<AppSetting> AppSettings, UnAuthenticatedAppToken token)
        {
            return AppSettingsBR.ValidateAppSettings(AppSettings);
        }

        /// <summary>
        /// Updating a region's cities goes through the settings rules along with the other region
        /// and cluster calls below.
        /// </summary>
        public WCFValidationResult UpdateGeoRegionCities(GeoRegion wcf, Authentication authentication)
        {
            return AppSettingsBR.UpdateGeoRegionCities(wcf, authentication);
        }

        public GeoRegion GetGeoRegion(short GeoRegionID, Authentication authentication)
        {
            return AppSettingsBR.GetGeoRegion(GeoRegionID, authentication);
        }

        public List<GeoRegion> GetListGeoRegions(Authentication authentication)
        {
            return AppSettingsBR.GetListGeoRegions(authentication);
        }

        public List<Cluster> GetClusterList(Authentication authentication)
        {
            return AppSettingsBR.GetClusterList(authentication);
        }

        public List<ListItem> GetClusterListItems(Authentication authentication)
        {
            return AppSettingsBR.GetClusterListItems(authentication);
        }

        public Cluster SelectCluster(short clusterID, Authentication authentication)
        {
            return AppSettingsBR.SelectCluster(clusterID, authentication);
        }

        public WCFValidationResult InsertCluster(Cluster cluster, Authentication authentication)
        {
            return AppSettingsBR.InsertCluster(cluster, authentication);
        }

        public WCFValidationResult UpdateCluster(Cluster cluster, Authentication authentication)
        {
            return AppSettingsBR.UpdateCluster(cluster, authentication);
        }

        /// <summary>
        /// Takes no arguments and no credentials; the value comes entirely from the rules.
        /// </summary>
        public Guid GetGUID()
        {
            return AppSettingsBR.GetGUID();
        }

        public void AcceptEULA(Authentication authentication)
        {
            AppSettingsBR.AcceptEULA(authentication);
        }
    }
}
