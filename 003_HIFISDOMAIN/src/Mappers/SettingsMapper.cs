/*
 * Maps geo regions and cluster settings between entity and contract form. Each list overload
 * projects its elements through the matching single-item overload, keeping their order. Geo
 * regions carry their cities as a list of IDs and take their province from the first city. Cluster
 * Y/N columns pass through BaseTableMapper.YNBoolean in both directions. Nullable day counts read
 * back as 0 when missing. Two cluster ToEF overloads set the same fields: one builds a new entity
 * and the other fills an existing one.
 */
using System.Collections.Generic;
using System.Linq;
using WCFContracts = HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Mapper for settings
    /// </summary>
    public class SettingsMapper
    {
        /// <summary>
        /// An empty input list gives an empty result list.
        /// </summary>
        public static List<WCFContracts.GeoRegion> ToWCF(List<DATA.EntityDataModel.HIFIS_GeoRegionTypes> pEF, WCFContracts.Authentication authentication)
        {
            return pEF.Select(ef => ToWCF(ef, authentication)).ToList();
        }

        public static WCFContracts.GeoRegion ToWCF(DATA.EntityDataModel.HIFIS_GeoRegionTypes pEF, WCFContracts.Authentication authentication)
        {
            WCFContracts.GeoRegion wcf = new WCFContracts.GeoRegion();
            wcf.GeoRegionID = pEF.ID;
            wcf.NameE = pEF.NameE;
            wcf.NameF = pEF.NameF;
            // With no cities, Cities is an empty list rather than null and ProvinceID keeps its
            // default.
            if(pEF.HIFIS_GeoRegion_CityTypes.Count > 0)
            {
                // City IDs keep the order of the entity's city collection.
                wcf.Cities = pEF.HIFIS_GeoRegion_CityTypes.Select(c => c.CityID).ToList();
                // Province is taken from the first city.
                wcf.ProvinceID = pEF.HIFIS_GeoRegion_CityTypes.First().HIFIS_CityTypes.HIFIS_ProvinceTypes.ID;
            }
            else
            {
                wcf.Cities = new List<int>();
            }
            BaseTableMapper.ToWCF(wcf, pEF);
            return wcf;
        }

        /// <summary>
        /// Builds a new entity from the ID and the city links before the BaseTableMapper call.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_GeoRegionTypes ToEF(WCFContracts.GeoRegion wcf, WCFContracts.Authentication authentication)
        {
            DATA.EntityDataModel.HIFIS_GeoRegionTypes ef = new DATA.EntityDataModel.HIFIS_GeoRegionTypes();
            ef.ID = wcf.GeoRegionID;
            // A null Cities gives a null collection, while an empty one gives an empty list.
            // Cities [4, 7] on region 12 produce two link rows, (4, 12) and (7, 12).
            ef.HIFIS_GeoRegion_CityTypes = wcf.Cities == null ? null : wcf.Cities.Select(gc => 
                                              new DATA.EntityDataModel.HIFIS_GeoRegion_CityTypes 
                                              { 
                                                CityID = gc,
                                                GeoRegion = wcf.GeoRegionID
                                              })
                                               .ToList();
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Maps list of Cluster settings EF Objects to WCF Objects
        /// </summary>
        /// <param name="pEF">List of Cluster settings EF Objects</param>
        /// <param name="authentication"></param>
        /// <returns>list of WCF Objects</returns>
        public static List<WCFContracts.Cluster> ToWCF(List<DATA.EntityDataModel.HIFIS_Cluster> pEF, WCFContracts.Authentication authentication)
        {
            return pEF.Select(ef => ToWCF(ef, authentication)).ToList();
        }

        /// <summary>
        /// Maps Cluster settings EF Objects to WCF Objects
        /// </summary>
        /// <param name="pEF">Cluster settings EF Object</param>
        /// <param name="authentication"></param>
        /// <returns>WCF Object</returns>
        public static WCFContracts.Cluster ToWCF(DATA.EntityDataModel.HIFIS_Cluster pEF, WCFContracts.Authentication authentication)
        {
            WCFContracts.Cluster wcf = new WCFContracts.Cluster();
            wcf.ClusterID = pEF.ClusterID;
            wcf.Name = pEF.Name;
            // The organization count is narrowed to short.
            wcf.SPClusterCount = (short)pEF.HIFIS_Organizations.Count();
            // BaseTableMapper.OrgNames receives the cluster's organizations and the
            // authentication.
            wcf.SPs = BaseTableMapper.OrgNames(pEF.HIFIS_Organizations, authentication);
            wcf.EnforceConsent = BaseTableMapper.YNBoolean(pEF.EnforceConsentYN);
            wcf.ConsentExpiryDays = pEF.ConsentExpiryDays;
            wcf.EnableSharing = BaseTableMapper.YNBoolean(pEF.EnableSharingYN);
            wcf.RestrictClientSearch = BaseTableMapper.YNBoolean(pEF.RestrictClientSearchYN);
            wcf.TriggerMinAgeConsent = pEF.TriggerMinAgeConsent;
            wcf.EnableAttestation = BaseTableMapper.YNBoolean(pEF.EnableAttestationYN);
            wcf.AttestationTextEng = pEF.AttestationTextEng;
            wcf.AttestationTextFr = pEF.AttestationTextFr;
            // A null RegistrationID comes out as 0.
            wcf.RegistrationID = pEF.RegistrationID == null ? 0 : pEF.RegistrationID.GetValueOrDefault();
            wcf.InactivityThreshold = pEF.InactivityThreshold;
            wcf.HousingInactivityThreshold = pEF.HousingInactivityThreshold;
            wcf.ShelterStaysInHousing = BaseTableMapper.YNBoolean(pEF.ShelterStaysInHousingYN);
            // A null DiversionFollowUpDays comes out as 0 instead of passing null through.
            wcf.DiversionFollowUpDays = pEF.DiversionFollowUpDays == null ? 0 : pEF.DiversionFollowUpDays.Value;
            BaseTableMapper.ToWCF(wcf, pEF);
            return wcf;
        }

        /// <summary>
        /// Maps Cluster settings EF Objects to WCF ListItems
        /// </summary>
        /// <param name="ef">Cluster settings EF Object</param>
        /// <param name="authentication"></param>
        /// <returns>WCF ListItem</returns>
        public static WCFContracts.ListItem ToWCFitem(DATA.EntityDataModel.HIFIS_Cluster ef, WCFContracts.Authentication authentication)
        {
            // Value is the cluster ID and Label the stored Name, with no language choice applied.
            WCFContracts.ListItem item = new WCFContracts.ListItem()
            {
                Value = ef.ClusterID,
                Label = ef.Name
            };

            return item;
        }

        /// <summary>
        /// Maps Cluster settings WCF Object to EF Objects
        /// </summary>
        /// <param name="wcf">Cluster settings WCF Object</param>
        /// <param name="authentication"></param>
        /// <returns>EF Objects</returns>
        public static DATA.EntityDataModel.HIFIS_Cluster ToEF(WCFContracts.Cluster wcf, WCFContracts.Authentication authentication)
        {

            // Creates a fresh entity; the overload below fills one the caller already holds with
            // the same fields.
            DATA.EntityDataModel.HIFIS_Cluster ef = new DATA.EntityDataModel.HIFIS_Cluster();
            ef.ClusterID = wcf.ClusterID;
            ef.Name = wcf.Name;
            // Here YNBoolean is called with the contract's flag, the opposite direction to ToWCF.
            ef.EnforceConsentYN = BaseTableMapper.YNBoolean(wcf.EnforceConsent);
            ef.ConsentExpiryDays = wcf.ConsentExpiryDays;
            ef.EnableSharingYN = BaseTableMapper.YNBoolean(wcf.EnableSharing);
            ef.RestrictClientSearchYN = BaseTableMapper.YNBoolean(wcf.RestrictClientSearch);
            ef.TriggerMinAgeConsent = wcf.TriggerMinAgeConsent;
            ef.EnableAttestationYN = BaseTableMapper.YNBoolean(wcf.EnableAttestation);
            ef.AttestationTextEng = wcf.AttestationTextEng;
            ef.AttestationTextFr = wcf.AttestationTextFr;
            ef.RegistrationID = wcf.RegistrationID;
            ef.ShelterStaysInHousingYN = BaseTableMapper.YNBoolean(wcf.ShelterStaysInHousing);
            ef.InactivityThreshold = wcf.InactivityThreshold;
            ef.HousingInactivityThreshold = wcf.HousingInactivityThreshold;
            ef.DiversionFollowUpDays = wcf.DiversionFollowUpDays;
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        /// <summary>
        /// Sets the same fields as the ToEF above, in a slightly different order. A field added to
        /// one overload needs adding to the other, or the two paths will save different data.
        /// </summary>
        public static DATA.EntityDataModel.HIFIS_Cluster ToEF(WCFContracts.Cluster wcf, DATA.EntityDataModel.HIFIS_Cluster ef, WCFContracts.Authentication authentication)
        {
            ef.ClusterID = wcf.ClusterID;
            ef.Name = wcf.Name;
            ef.EnforceConsentYN = BaseTableMapper.YNBoolean(wcf.EnforceConsent);
            ef.ConsentExpiryDays = wcf.ConsentExpiryDays;
            ef.EnableSharingYN = BaseTableMapper.YNBoolean(wcf.EnableSharing);
            ef.RestrictClientSearchYN = BaseTableMapper.YNBoolean(wcf.RestrictClientSearch);
            ef.TriggerMinAgeConsent = wcf.TriggerMinAgeConsent;
            ef.EnableAttestationYN = BaseTableMapper.YNBoolean(wcf.EnableAttestation);
            ef.AttestationTextEng = wcf.AttestationTextEng;
            ef.AttestationTextFr = wcf.AttestationTextFr;
            ef.RegistrationID = wcf.RegistrationID;
            ef.InactivityThreshold = wcf.InactivityThreshold;
            ef.ShelterStaysInHousingYN = BaseTableMapper.YNBoolean(wcf.ShelterStaysInHousing);
            ef.HousingInactivityThreshold = wcf.HousingInactivityThreshold;
            ef.DiversionFollowUpDays = wcf.DiversionFollowUpDays;
            // Runs after every field is set, as in the other overload.
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }
    }
}
