/*
 * Tests the outreach service. One test creates an encampment with an address, updates it, finds it
 * through filters and on the map, adds clients, tracks who is still present, and keeps anonymous
 * counts and demographics. The other puts a goods-and-services visit and a group activity, both
 * with outreach addresses, on the service map and in the outreach list. The outreach and
 * group-activity services are created with new, the goods service by reflection. Filters on
 * location type, minimum population, service types and dates decide which records the map and list
 * calls return.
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
    /// <summary>J51: outreach: encampments, their clients and demographics, map info of encampments and outreach services (OutreachService).</summary>
    public class J51_OutreachTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private OutreachService service => new OutreachService();
        private readonly Authentication auth = TestSession.SignIn();

        [Fact]
        public void EncampmentWithClientsAndDemographicsIsKept()
        {
            short riverbank = 1, downtown = 1;  // seeded encampment location and geo region
            int man = TestClients.Create(auth, "Eli", "Encamped", genderTypeID: 1, age: 45);
            int girl = TestClients.Create(auth, "Eve", "Encamped", genderTypeID: 2, age: 17);

            // The anonymous count of 2 is the only population the encampment has when it is
            // filtered with MinPopulation 2 below.
            WCFValidationResult created = service.CreateEncampment(new Encampment
            {
                EncampmentName = "River camp", EncampmentLocationTypeID = riverbank, ClusterID = 1, DateStart = DateTime.Today.AddDays(-10),
                Description = "under the bridge", AnonymousCount = 2, Address = new Address { CountryID = 1, Latitude = 45.42m, Longitude = -75.69m }
            }, auth);
            Assert.True(created.Success, string.Join("; ", created.ValidationMessages));
            int encampmentID = (int)created.ObjectID;

            Encampment read = service.GetEncampment(encampmentID, auth);
            Assert.Equal("River camp", read.EncampmentName);
            Assert.Equal("Riverbank", read.EncampmentLocationTypeName);
            Assert.Equal(45.42m, read.Address.Latitude);

            read.Description = "under the east bridge";
            // The address is changed in place on the read object and saved with the encampment
            // update.
            read.Address.Longitude = -75.70m;
            // Geo regions ride on the address and come back as the same list.
            read.Address.GeoRegionIDs = new List<short> { downtown };
            WCFValidationResult updated = service.UpdateEncampment(read, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            read = service.GetEncampment(encampmentID, auth);
            Assert.Equal("under the east bridge", read.Description);
            Assert.Equal(-75.70m, read.Address.Longitude);
            Assert.Equal(new List<short> { downtown }, read.Address.GeoRegionIDs);

            // No clients are added yet, and the encampment still passes MinPopulation 2 on its
            // anonymous count alone.
            var filter = new EncampmentFilter { EncampmentLocationTypeIDs = new List<short> { riverbank }, MinPopulation = 2 };
            Assert.Equal(encampmentID, Assert.Single(service.GetEncampmentList(filter, new Pagination { Take = 10 }, auth).List).EncampmentID);
            // The map pin reflects the updated longitude.
            EncampmentsMapInfo pin = Assert.Single(service.GetMapInfoList(filter, auth));
            Assert.Equal(-75.70m, pin.Longitude);
            Assert.True(pin.IsActive);

            // Clients take the ID list before the encampment ID.
            Assert.True(service.InsertEncClients(new List<int> { man, girl }, encampmentID, auth).Success);
            Assert.True(service.IsClientInEnc(girl, encampmentID, auth));
            // Toggling Eli marks him as no longer present, while Eve keeps Y.
            Assert.True(service.ToggleIsClientStillPresent(man, encampmentID, auth).Success);
            PagedList<EncampmentClient> clients = service.GetEncampmentClients(new EncampmentFilter { EncampmentID = encampmentID, OrderColumn = "ClientID", OrderDescending = false },
                new Pagination { Take = 10 }, auth);
            // Ordered by ClientID ascending, Eli, created first, comes first with N.
            Assert.Equal(new[] { "N", "Y" }, clients.List.Select(c => c.StillPresentYN).ToArray());
            Assert.Equal("Eli", clients.List[0].FirstName);

            // Both clients are counted, including Eli, who is no longer present. That gives one
            // male (45, adult) and one female (17, child/youth).
            EncampmentClientDemographics demographics = service.GetClientEncDemos(encampmentID, auth);
            Assert.Equal(1, demographics.ClientDemoMaleCount);
            Assert.Equal(1, demographics.ClientDemoFemaleCount);
            Assert.Equal(1, demographics.ClientDemoChildYouthCount);
            Assert.Equal(1, demographics.ClientDemoAdultCount);

            // A bare encampment carrying only the ID and the new count is enough for the update.
            Assert.True(service.UpdateEncAnonCount(new Encampment { EncampmentID = encampmentID, AnonymousCount = 4 }, auth).Success);
            Assert.True(service.UpdateEncDemos(new Encampment { EncampmentID = encampmentID, AnonymousCount = 4, AnonDemoMaleCount = 3, AnonDemoFemaleCount = 1 }, auth).Success);
            Encampment info = service.GetPinInfo(encampmentID, auth);
            Assert.Equal((short)4, info.AnonymousCount);
            // ClientCount is 2 although Eli is marked not present.
            Assert.Equal((short)2, info.ClientCount);
            EncampmentAnonDemographics anonymous = service.GetAnonEncDemos(encampmentID, auth);
            Assert.Equal(3, anonymous.AnonDemoMaleCount);
            Assert.Equal(1, anonymous.AnonDemoFemaleCount);

            // Removal takes the encampment ID first, the reverse of IsClientInEnc.
            Assert.True(service.RemoveEncClient(encampmentID, girl, auth).Success);
            Assert.False(service.IsClientInEnc(girl, encampmentID, auth));
        }

        [Fact]
        public void OutreachServicesAreShownOnTheMap()
        {
            short reason = 4, walk = 3;  // seeded: Outreach, Street Walk
            int client = TestClients.Create(auth, "Omar", "Outreach");
            // Each call of this delegate makes a new goods service object, matching one object per
            // call.
            Func<IGoodsAndServices_Service> goods = () => (IGoodsAndServices_Service)Activator.CreateInstance(typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.GoodsAndServices_Service", true));
            // The goods visit's outreach coordinates are what the map pin must show.
            long goodsID = (long)goods().Insert(client, new GoodsAndServices
            {
                OrganizationID = 1, ServiceTypeID = 31, DateStart = DateTime.Today, ReasonForGoodsActivityTypeID = reason,
                OutReachAddress = new Address { CountryID = 1, Latitude = 45.40m, Longitude = -75.70m }
            }, auth).ObjectID;
            // This activity gets an outreach address, an anonymous count of 3 and no clients.
            int activityID = (int)new GroupActivitiesService().InsertGroupActivity(new GroupActivity
            {
                OrganizationID = 1, OwnerOrgID = 1, DateStart = DateTime.Today, DateEnd = DateTime.Today.AddDays(1), GroupActivityTypeID = walk,
                AnonymousCount = 3, OutReachAddress = new Address { CountryID = 1, Latitude = 45.41m, Longitude = -75.71m }
            }, auth).ObjectID;
            // The map and list identify the activity by its service ID, not the group activity ID.
            long activityServiceID = new GroupActivitiesService().GetGroupActivity(activityID, auth).ServiceID;

            // 31 and 42 are the service types the goods visit and the group activity carry in
            // these tests. The date range is today only.
            var filter = new OutreachServiceFilter { ServiceTypeIDs = new List<short> { 31, 42 }, GetInactive = true, FromDate = DateTime.Today, ToDate = DateTime.Today };
            List<OutreachServiceMapInfo> pins = service.GetSvcMapInfoList(filter, auth);
            Assert.Contains(pins, p => p.ServiceID == goodsID && p.Latitude == 45.40m && p.ServiceTypeID == 31);
            Assert.Contains(pins, p => p.ServiceID == activityServiceID && p.IsActive);

            // The pin call takes an int, so the long visit ID is cast.
            OutreachServices goodsPin = service.GetSvcPinInfo((int)goodsID, auth);
            Assert.Equal(client, goodsPin.PrimaryClientID);
            // For a goods visit, ProvidedServiceID is its GoodsActivitiesID. For the walk below,
            // it is the group activity ID.
            Assert.Equal(goods().Get(goodsID, auth).GoodsActivitiesID, goodsPin.ProvidedServiceID);

            List<OutreachServices> listed = service.GetOutreachServicesList(filter, new Pagination { Take = 50 }, auth).List;
            Assert.Equal("Outreach", listed.Single(s => s.ServiceID == goodsID).PrimaryClientLastName);
            OutreachServices walkListed = listed.Single(s => s.ServiceID == activityServiceID);
            Assert.Equal(activityID, walkListed.ProvidedServiceID);
            Assert.Equal(walk, walkListed.GroupActivityTypeID);
            // GAClientCount equals the anonymous count of 3, as no clients were added.
            Assert.Equal(3, walkListed.GAClientCount);
        }
    }
}
