/*
 * Declares WCF operations for application settings, geographic regions and clusters. They read
 * settings by filter, save a batch, edit region cities, and list, fetch, add and change clusters.
 * Two operations take no Authentication: GetSettingsUnauthenticated takes only a filter, and
 * ValidateAppSettings takes an UnAuthenticatedAppToken.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Web;
using System.ServiceModel.Web;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IAppSettingService
    {
        /// <summary>
        /// Returns one combined ClusterAppSettings object for the filter instead of a list.
        /// </summary>
        [OperationContract]
        ClusterAppSettings GetClusterApp(
            AppSettingFilter filter,
            Authentication authentication);

        [OperationContract]
        List<AppSetting> Get(
            AppSettingFilter filter,
            Authentication authentication);

        /// <summary>
        /// Saves a whole list of settings and answers with one WCFValidationResult.
        /// </summary>
        [OperationContract]
        WCFValidationResult Update(
            List<AppSetting> AppSettings,
            Authentication authentication);

        [OperationContract]
        GeoRegion GetGeoRegion(
            short GeoRegionID,
            Authentication authentication);

        [OperationContract]
        List<GeoRegion> GetListGeoRegions(
            Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateGeoRegionCities(
            GeoRegion wcf,
            Authentication authentication);

        [OperationContract]
        List<Cluster> GetClusterList(
            Authentication authentication);

        [OperationContract]
        List<ListItem> GetClusterListItems(
            Authentication authentication);

        [OperationContract]
        Cluster SelectCluster(
            short clusterID,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertCluster(
            Cluster cluster,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateCluster(
            Cluster cluster,
            Authentication authentication);

        [OperationContract]
        List<AppSetting> GetSettingsUnauthenticated(
            AppSettingFilter filter);


        [OperationContract]
        bool ValidateAppSettings(
            List<AppSetting> AppSettings,
            UnAuthenticatedAppToken token);

        /// <summary>
        /// Returns void but is not marked IsOneWay, so the call is still request-reply and a
        /// failure in the service reaches the caller as a fault.
        /// </summary>
        [OperationContract]
        void AcceptEULA(
            Authentication authentication);

    }
}
