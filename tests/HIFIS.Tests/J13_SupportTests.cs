/*
 * Exercises the support service against seeded and test-made data. It covers province, city and
 * geo-region city lists, merging a duplicate client into the kept one, refusing a merge when both
 * clients head families, and merging one cluster into another. Each test builds its data through
 * other business services (lookup tables, settings, bulletins, clients, organizations) and reads
 * the results back through them. RegistrationService is internal, so it is created by reflection.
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
    /// <summary>J13: support: merging duplicate clients and clusters, the merge conflict lists, city and province lists (SupportService).</summary>
    public class J13_SupportTests
    {
        // a new service object per call, as the host makes one per call
        private static SupportService service => new SupportService();
        /// <summary>
        /// xUnit makes a new instance of the test class for each test, so every test signs in once
        /// through this field.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        [Fact]
        public void ProvincesCitiesAndGeoRegionCitiesAreListed()
        {
            // Value is unboxed as short, so the list must carry province IDs boxed as short;
            // seeded province 9 is Ontario.
            Assert.Contains(service.GetProvinceList(1, auth), p => (short)p.Value == 9 && p.Label == "Ontario");
            // Array equality also checks order, so province 9's cities must come back as Ottawa,
            // then Toronto.
            Assert.Equal(new[] { "Ottawa", "Toronto" }, service.GetCityList(9, auth).Select(c => c.Label).ToArray());

            // Inserts into lookup table 205 a value that the settings service then lists as a geo
            // region, found below by its English name.
            new GenericTableLookupService().InsertLookupTableValue(205, new GenericTableLookUp { NameE = "J13 East", NameF = "J13 Est" }, true, auth);
            var settings = new ApplicationSettingsService();
            short east = settings.GetListGeoRegions(auth).Single(g => g.NameE == "J13 East").GeoRegionID;
            // Assigns city 10 to the new region; the next assertion shows city 10 is Ottawa in the
            // seeded data.
            Assert.True(settings.UpdateGeoRegionCities(new GeoRegion { GeoRegionID = east, Cities = new List<int> { 10 } }, auth).Success);

            Assert.Equal(new[] { "Ottawa" }, service.GetGeoCityList(east, auth).Select(c => c.Label).ToArray());
            // With region East given, the available list holds East's own Ottawa plus the
            // unassigned Toronto; with region 0, only Toronto is left because Ottawa now belongs
            // to East.
            Assert.Equal(new[] { "Ottawa", "Toronto" }, service.GetAvailableGeoCityList(9, east, auth).Select(c => c.Label).ToArray());
            Assert.Equal(new[] { "Toronto" }, service.GetAvailableGeoCityList(9, 0, auth).Select(c => c.Label).ToArray());
        }

        [Fact]
        public void DuplicateClientIsMergedIntoTheOther()
        {
            int keep = TestClients.Create(auth, "Mara", "J13Keep");
            int duplicate = TestClients.Create(auth, "Mara", "J13Duplicate");
            // The bulletin is tied only to the duplicate, so the final assertion can show that the
            // merge moved it to the kept client.
            WCFValidationResult bulletin = new BulletinsService().Insert(new Bulletin { BulletinPriorityTypeID = 2, Subject = "J13 about the duplicate",
                DateStart = DateTime.Today, DateEnd = DateTime.Today.AddDays(1), ServiceProviders = new List<int> { 1 }, ClientIDs = new List<int> { duplicate } }, auth);
            Assert.True(bulletin.Success, string.Join("; ", bulletin.ValidationMessages));

            // Two fresh clients with no bookings, families or stays must show no conflict of any
            // kind before the merge.
            Assert.False(service.GetBookinConflicts(keep, duplicate, auth));
            Assert.False(service.GetFamilyConflicts(keep, duplicate, auth));
            Assert.Empty(service.GetStayHistoryConflicts(keep, duplicate, auth).toClientDates);

            WCFValidationResult merged = service.MergeDuplicateClients(new MergeClients { ToClientID = keep, FromClientID = duplicate }, auth);
            Assert.True(merged.Success, string.Join("; ", merged.ValidationMessages));

            // After the merge, the duplicate is still readable and carries state type 4, while an
            // unmerged client keeps the state 1 it was created with.
            Assert.Equal(4, new ClientService().GetReadOnlyVitals(duplicate, auth).ClientStateTypeID);
            // Single also proves the kept client has exactly one bulletin: the one moved from the
            // duplicate.
            Assert.Equal("J13 about the duplicate", new BulletinsService().GetList(auth, new BulletinFilter { ClientID = keep }).Single().Subject);
        }

        [Fact]
        public void ClientsHeadingFamiliesAreNotMerged()
        {
            int first = TestClients.Create(auth, "Lena", "J13Family");
            int second = TestClients.Create(auth, "Lena", "J13OtherFamily");
            // Each client is made the head of its own family, which is what produces the family
            // conflict.
            Assert.True(new ClientService().CreateFamily(first, "client", auth).Success);
            Assert.True(new ClientService().CreateFamily(second, "client", auth).Success);

            Assert.True(service.GetFamilyConflicts(first, second, auth));
            WCFValidationResult merged = service.MergeDuplicateClients(new MergeClients { ToClientID = first, FromClientID = second }, auth);
            Assert.False(merged.Success);
            // The merge is refused with exactly one message, the active family conflict label, and
            // the source client keeps state 1.
            Assert.Equal(new[] { HIFIS.ENUMS.Labels.Labels.ActiveFamilyConflict }, merged.ValidationMessages);
            Assert.Equal(1, new ClientService().GetReadOnlyVitals(second, auth).ClientStateTypeID);
        }

        [Fact]
        public void ClusterIsMergedIntoAnother()
        {
            // Activator.CreateInstance with true allows a non-public constructor; GetType with
            // true throws if the type name is not found.
            var registration = (IRegistrationService)Activator.CreateInstance(
                typeof(SupportService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.RegistrationService", true), true);
            // Inserts a registration only when none exists, so repeated runs against the same
            // database do not add more.
            if (!registration.GetList(auth).Any())
                registration.Insert(new RegistrationInfo { ServiceProviderName = "HIFIS Service Provider" }, auth);
            // JoinCluster false together with a ClusterName gives the new organization a new
            // cluster named "J13 North" instead of an existing one.
            WCFValidationResult org = new OrganizationService().UpdateOrganization(new OrganizationTombstone
            {
                Name = "J13 Northern Shelter", JoinCluster = false, ClusterName = "J13 North", Active = "Y", AllowConcurrentStays = "N", ServiceProviderTypeID = 40,
                ChildhoodAge = 15, YouthAge = 24, SeniorAge = 65, FamilyHeadAgeMin = 16,
                GendersServed = new List<short>(), OrgAttributes = new List<short>(), ServicesOffered = new List<short>()
            }, auth);
            Assert.True(org.Success, string.Join("; ", org.ValidationMessages));
            short north = new OrganizationService().GetOrganization((int)org.ObjectID, auth).ClusterID;
            Assert.NotEqual(1, north);

            // Merging cluster 1 into North is refused, while merging North into 1 succeeds, moves
            // the organization to cluster 1 and removes North from the cluster list.
            Assert.False(service.MergeClusters(1, north, false, auth).Success);
            WCFValidationResult merged = service.MergeClusters(north, 1, false, auth);
            Assert.True(merged.Success, string.Join("; ", merged.ValidationMessages));
            Assert.Equal(1, new OrganizationService().GetOrganization((int)org.ObjectID, auth).ClusterID);
            Assert.DoesNotContain(new ApplicationSettingsService().GetClusterList(auth), c => c.ClusterID == north);
        }
    }
}
