/*
 * xUnit tests for ApplicationSettingsService. They cover updating editable settings and reading
 * them back through the cluster view, inserting and updating clusters, and assigning cities to a
 * geo region. Clusters need a registration to exist, so EnsureRegistered creates one by reflection
 * when none is present. Each test signs in as the administrator, and each call makes a new service
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J3: application settings, clusters, geo regions (ApplicationSettingsService).</summary>
    public class J03_ApplicationSettingsTests
    {
        /// <summary>A new service object for every call, as the host makes them.</summary>
        private static ApplicationSettingsService service => new ApplicationSettingsService();

        [Fact]
        public void EditableSettingsAreUpdated()
        {
            Authentication auth = TestSession.SignIn();
            // Asking for active and editable settings returns only rows whose EditableYN is "Y",
            // as the first assertion below checks.
            List<AppSetting> settings = service.Get(new AppSettingFilter { GetActive = true, GetEditable = true }, auth);
            AppSetting age = settings.Single(s => s.SettingKey == "PasswordAgeLimit");
            // An empty filter reads every setting, so the GUID is captured from the full list.
            string guid = service.Get(new AppSettingFilter(), auth).Single(s => s.SettingKey == "DatabaseGUID_Key").SettingValue;

            // The second entry's value calls it not editable, yet the test still expects the
            // update as a whole to succeed.
            WCFValidationResult result = service.Update(new List<AppSetting>
            {
                new AppSetting { SettingID = age.SettingID, SettingValue = "60" },
                new AppSetting { SettingID = 10, SettingValue = "not editable" }
            }, auth);
            // This is read while PasswordAgeLimit is 60, before the restore on the next line.
            ClusterAppSettings clusterApp = service.GetClusterApp(new AppSettingFilter { GetActive = true }, auth);
            // The original age is restored before any assertion, so a failed assertion can't leave
            // 60 in place for other tests.
            service.Update(new List<AppSetting> { new AppSetting { SettingID = age.SettingID, SettingValue = age.SettingValue } }, auth);

            Assert.True(result.Success, string.Join("; ", result.ValidationMessages));
            Assert.DoesNotContain(settings, s => s.EditableYN != "Y");
            Assert.Equal("60", clusterApp.ApplicationSettingsList.Single(s => s.SettingKey == "PasswordAgeLimit").SettingValue);
            Assert.Equal(guid, clusterApp.ApplicationSettingsList.Single(s => s.SettingKey == "DatabaseGUID_Key").SettingValue);
            // ClusterSettingsList holds objects: the cluster ID comes back as a short and the
            // consent flag as the string "False".
            Assert.Equal((short)1, clusterApp.ClusterSettingsList["ClusterID_Key"]);
            Assert.Equal("False", clusterApp.ClusterSettingsList["EnforceConsent_Key"]);
            // This read takes no Authentication and still returns the two-factor setting.
            Assert.Contains(service.GetSettingsUnauthenticated(new AppSettingFilter()), s => s.SettingKey == "TwoFactorAuth_key");
        }

        [Fact]
        public void ClustersAreInsertedAndUpdated()
        {
            Authentication auth = TestSession.SignIn();
            EnsureRegistered(auth);

            WCFValidationResult inserted = service.InsertCluster(new Cluster { Name = "J3 North Cluster", EnforceConsent = true, ConsentExpiryDays = 180,
                InactivityThreshold = 60, HousingInactivityThreshold = 45, TriggerMinAgeConsent = 14, DiversionFollowUpDays = 10 }, auth);
            // Convert.ToInt16 works whatever integer type the boxed ObjectID holds, where a direct
            // cast would need it to be a short.
            short id = Convert.ToInt16(inserted.ObjectID);
            Cluster cluster = service.SelectCluster(id, auth);
            cluster.Name = "J3 Northern Cluster";
            cluster.EnableSharing = true;
            WCFValidationResult updated = service.UpdateCluster(cluster, auth);

            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            // These values come from SelectCluster, read before the update, so they check what
            // InsertCluster stored.
            Assert.Equal((short)180, cluster.ConsentExpiryDays);
            Assert.True(cluster.EnforceConsent);
            // A nonzero RegistrationID shows the cluster was tied to the registration that
            // EnsureRegistered ensures.
            Assert.NotEqual(0, cluster.RegistrationID);
            Cluster read = service.GetClusterList(auth).Single(c => c.ClusterID == id);
            Assert.Equal("J3 Northern Cluster", read.Name);
            Assert.True(read.EnableSharing);
            // A newly made cluster has no service providers counted in it.
            Assert.Equal(0, read.SPClusterCount);
            Assert.Contains(service.GetClusterListItems(auth), i => Convert.ToInt32(i.Value) == 1 && i.Label == "HIFIS");

        }

        [Fact]
        public void GeoRegionsGroupCities()
        {
            Authentication auth = TestSession.SignIn();
            // The region is created as a value in lookup table 205, and then found by its English
            // name.
            new GenericTableLookupService().InsertLookupTableValue(205, new GenericTableLookUp { NameE = "J3 Capital Region", NameF = "J3 Région de la capitale" }, true, auth);
            short id = service.GetListGeoRegions(auth).Single(g => g.NameE == "J3 Capital Region").GeoRegionID;

            // Cities 9 and 10 are assigned, and the read that follows is expected to report
            // province 9.
            WCFValidationResult result = service.UpdateGeoRegionCities(new GeoRegion { GeoRegionID = id, Cities = new List<int> { 9, 10 } }, auth);
            GeoRegion region = service.GetGeoRegion(id, auth);

            Assert.True(result.Success, string.Join("; ", result.ValidationMessages));
            Assert.Equal(new[] { 9, 10 }, region.Cities.OrderBy(c => c).ToArray());
            Assert.Equal((short)9, region.ProvinceID);
            Assert.Equal("J3 Région de la capitale", region.NameF);

            // Sending the region with no city list clears all its cities.
            service.UpdateGeoRegionCities(new GeoRegion { GeoRegionID = id }, auth);
            Assert.Empty(service.GetGeoRegion(id, auth).Cities);
        }

        /// <summary>Clusters belong to the installation's registration (InsertCluster takes the first one): register once.</summary>
        private static void EnsureRegistered(Authentication auth)
        {
            // Passing true to CreateInstance allows a non-public constructor; the object is then
            // used through IRegistrationService.
            var registration = (IRegistrationService)Activator.CreateInstance(
                typeof(UsersService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.RegistrationService", true), true);
            // It inserts only when no registration exists, so repeated runs don't pile up
            // registrations.
            if (!registration.GetList(auth).Any())
                registration.Insert(new RegistrationInfo { ServiceProviderName = "HIFIS Service Provider" }, auth);
        }
    }
}
