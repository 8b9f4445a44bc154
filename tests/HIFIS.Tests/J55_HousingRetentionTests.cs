/*
 * Checks the housing retention service on a client's existing housing. A housing history row is
 * added, its client house ID is read from the database, and a retention is inserted on it.
 * Inserting the same retention again is rejected with only the HousingRetentionExists label. The
 * retention is read through several queries, then updated. The notification list shows that a
 * follow-up three days away is listed with DaysPast 7, while one sixty days away is not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J55: housing retention (loss prevention) of a client's housing (HousingRetentionService).</summary>
    public class J55_HousingRetentionTests
    {
        /// <summary>A new service object for every call, as the host makes them (the class is internal: made the way WCF makes it).</summary>
        private static IHousingRetentionService Service => (IHousingRetentionService)Activator.CreateInstance(
            typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.HousingRetentionService", true));
        /// <summary>
        /// One sign-in per test, because xUnit makes a new instance of the class for each test.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        [Fact]
        public void RetentionOfAClientsHousingIsKept()
        {
            short houseType = J53_HousingUnitsTests.HouseType(auth, "J55 Rooming House");
            int clientID = TestClients.Create(auth, "Rita", "Jretention");
            Ok(new ClientService().InsertHousingHistory(new ClientHousingHistory { ClientID = clientID, DateStart = DateTime.Today.AddMonths(-6),
                HouseDetails = new HousingUnit { HousingTypeID = houseType, Address = new Address { AddressLn1 = "7 J55 Lane", CountryID = 1 } } }, auth));
            // The client house ID is read from the entity model; Single() assumes the new client
            // has one house.
            int clientHouseID = new HIFISEntities().HIFIS_Clients_Houses.Single(h => h.ClientID == clientID).ClientHouseID;

            var retention = new HousingRetention
            {
                ClientHouseID = clientHouseID, ServiceProviderID = 1, PrimaryClientID = clientID, DateStart = DateTime.Today, CaseWorkerID = 2,
                ReasonForServiceTypeID = 0, NextScheduledFollowUp = DateTime.Today.AddDays(3), NumberOfAdults = 1
            };
            WCFValidationResult inserted = Service.Insert(retention, auth);
            Ok(inserted);
            int retentionID = (int)inserted.ObjectID;
            // Comparing whole arrays requires the second insert to fail with exactly this one
            // message.
            Assert.Equal(new[] { HIFIS.ENUMS.Labels.Labels.HousingRetentionExists }, Service.Insert(retention, auth).ValidationMessages);

            HousingRetention read = Service.Get(retentionID, auth);
            Assert.Equal(clientHouseID, read.ClientHouseID);
            Assert.Equal(clientID, read.Client.ClientID);
            Assert.Equal("Administrator, HIFIS", read.CaseWorkerName);
            Assert.Equal(DateTime.Today.AddDays(3), read.NextScheduledFollowUp);
            Assert.Equal(clientHouseID, Service.GetFull(retentionID, auth).ClientHouseID);
            // The retention's family holds only the primary client.
            Assert.Equal(clientID, Service.GetVitals(retentionID, auth).ClientsFamily.Single().ClientID);
            Assert.Equal(retentionID, Service.GetList(auth, new HousingRetentionFilter { ClientIDs = new List<int> { clientID } }).Single().HouseRetentionID);
            // The list values are converted to int because they are compared with the client ID.
            Assert.Equal(new[] { clientID }, Service.GetClientsInHousingList(retentionID, auth).Select(c => Convert.ToInt32(c.Value)));
            Assert.Contains(Service.GetNotificationList(auth, new HousingRetentionFilter { DaysPast = 7 }), n => n.HouseRetentionID == retentionID);

            read.NextScheduledFollowUp = DateTime.Today.AddDays(60);
            // The start date is moved back a day to check that DateStart is updated along with the
            // follow-up.
            read.DateStart = DateTime.Today.AddDays(-1);
            Ok(Service.Update(read, auth));
            read = Service.Get(retentionID, auth);
            Assert.Equal(DateTime.Today.AddDays(60), read.NextScheduledFollowUp);
            Assert.Equal(DateTime.Today.AddDays(-1), read.DateStart);
            Assert.DoesNotContain(Service.GetNotificationList(auth, new HousingRetentionFilter { DaysPast = 7 }), n => n.HouseRetentionID == retentionID);
        }
    }
}
