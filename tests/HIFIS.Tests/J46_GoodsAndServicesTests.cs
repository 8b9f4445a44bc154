/*
 * Tests the goods-and-services service end to end against seeded lookup data. One test builds a
 * visit for a new client, then adds, updates and removes its goods, updates the visit and finds it
 * again through the filtered list. The other keeps an organization goods item and gives it to two
 * clients at once through the express insert. Each call goes to a fresh service object made by
 * reflection, with the test's own signed-in authentication. Later steps use IDs returned by
 * earlier inserts, so the order of calls within a test matters.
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
    /// <summary>J46: goods and services: the service, its goods, the goods items of the organization (GoodsAndServices_Service).</summary>
    public class J46_GoodsAndServicesTests
    {
        /// <summary>A new service object for every call, as the host makes them (the class is internal: made the way WCF makes it).</summary>
        private IGoodsAndServices_Service service => (IGoodsAndServices_Service)Activator.CreateInstance(
            typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.GoodsAndServices_Service", true));
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test signs in once and reuses
        /// that session for every call.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        [Fact]
        public void ServiceWithGoodsIsInsertedReadUpdatedAndListed()
        {
            short reason = 1, blanket = 1, socks = 2, each = 1;  // seeded: Need, Blanket, Socks, Each
            // A new client per test lets the filtered GetList at the end expect exactly one visit
            // with Single().
            int clientID = TestClients.Create(auth, "Gus", "J46Goods");

            // Insert takes the client ID apart from the visit. The outreach address stored here is
            // checked again after the update.
            WCFValidationResult inserted = service.Insert(clientID, new GoodsAndServices
            {
                OrganizationID = 1, ServiceTypeID = 31, DateStart = DateTime.Today, ReasonForGoodsActivityTypeID = reason,
                UnitOfMeasureTypeID = each, Comments = "winter kit", OutReachAddress = new Address { CountryID = 1, Latitude = 45.42m, Longitude = -75.69m }
            }, auth);
            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
            // Visit IDs come back as long, while the goods item ID in the other test is cast to
            // int.
            long serviceID = (long)inserted.ObjectID;

            // The read supplies GoodsActivitiesID, the key every goods call below uses, and the
            // client the visit was inserted for.
            GoodsAndServices read = service.Get(serviceID, auth);
            Assert.Equal("winter kit", read.Comments);
            Assert.Equal(reason, read.ReasonForGoodsActivityTypeID);
            Assert.Equal(clientID, read.Client.ClientID);

            foreach (short type in new[] { blanket, socks })
            {
                // Each good names both the visit's ServiceID and its GoodsActivitiesID. Both goods
                // are 2 units at 3.5 each.
                WCFValidationResult good = service.InsertGood(new Good
                {
                    ServiceID = serviceID, GoodsActivitiesID = read.GoodsActivitiesID, GoodTypeID = type, NoOfUnits = 2,
                    UnitOfMeasureTypeID = each, UnitPrice = 3.5m
                }, auth);
                Assert.True(good.Success, string.Join("; ", good.ValidationMessages));
            }
            List<Good> goods = service.GetListGood(read.GoodsActivitiesID, auth);
            // Names are sorted before comparing because the test does not rely on the list's
            // order.
            Assert.Equal(new[] { "Blanket", "Socks" }, goods.Select(g => g.GoodName).OrderBy(n => n).ToArray());

            Good socksGood = service.GetGood(goods.Single(g => g.GoodTypeID == socks).GoodsID, auth);
            // ServiceID is assigned before UpdateGood rather than taken from what GetGood
            // returned.
            socksGood.ServiceID = serviceID;
            socksGood.NoOfUnits = 5;
            Assert.True(service.UpdateGood(socksGood, auth).Success);
            Assert.Equal((short)5, service.GetGood(socksGood.GoodsID, auth).NoOfUnits);
            Assert.True(service.RemoveGood(goods.Single(g => g.GoodTypeID == blanket).GoodsID, auth).Success);
            // Of the two goods, only socks is left after the blanket is removed.
            Assert.Single(service.GetListGood(read.GoodsActivitiesID, auth));

            read.Comments = "winter kit, second visit";
            // One day back still falls inside the 30-day window of the list filter below.
            read.DateStart = DateTime.Today.AddDays(-1);
            read.OutReachAddress = null;  // left out of the update: the stored address stays
            WCFValidationResult updated = service.Update(read, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            Assert.Equal("winter kit, second visit", service.Get(serviceID, auth).Comments);
            // The latitude from the insert survives the update that sent a null address.
            Assert.Equal(45.42m, service.Get(serviceID, auth).OutReachAddress.Latitude);

            // The list entry carries the reason's name and its remaining goods, so no separate
            // reads are needed.
            GoodsAndServices listed = service.GetList(auth, new GoodsAndServiceFilter { ClientID = clientID, DaysPast = 30 }).Single();
            Assert.Equal(serviceID, listed.ServiceID);
            Assert.Equal("Need", listed.ReasonForGoodsActivityTypeName);
            Assert.Equal(new[] { socks }, listed.GoodList.Select(g => g.GoodTypeID).ToArray());
        }

        [Fact]
        public void GoodsItemsAreKeptAndGivenExpress()
        {
            short reason = 2, coat = 3, each = 1;  // seeded: Emergency, Coat, Each
            int first = TestClients.Create(auth, "Gail", "J46Express");
            int second = TestClients.Create(auth, "Gene", "J46Express");

            // The item holds a type, unit, quantity and price. The express insert below copies
            // these into each client's good, as the final checks show.
            WCFValidationResult item = service.InsertGoodsItems(new GoodsItems
            {
                GoodTypeID = coat, Name = "Parka", OwnerOrgID = 1, UnitOfMeasureTypeID = each, NoOfUnits = 1, UnitPrice = 40m,
                ActiveYN = true, OrgIDs = new List<int> { 1 }
            }, auth);
            Assert.True(item.Success, string.Join("; ", item.ValidationMessages));
            int itemID = (int)item.ObjectID;

            GoodsItems parka = service.GetGoodsItem(itemID, auth);
            Assert.Equal("Parka", parka.Name);
            // OrgIDs come back exactly as inserted.
            Assert.Equal(new List<int> { 1 }, parka.OrgIDs);
            parka.Name = "Winter parka";
            Assert.True(service.UpdateGoodsItems(parka, auth).Success);
            Assert.Contains(service.GetListGoodsItems(1, auth), g => g.GoodItemID == itemID && g.Name == "Winter parka");
            // The select-list label joins the good type's name and the item's name, so Coat and
            // Winter parka give "Coat - Winter parka".
            Assert.Contains(service.GetGoodsItemsListItem(1, auth), l => Equals(l.Value, itemID) && l.Label == "Coat - Winter parka");

            // Only GoodItemID points at the item. Good is left empty, and ClientIDs lists both
            // clients to receive it.
            WCFValidationResult express = service.InsertExpressGood(new GoodsAndServices
            {
                OrganizationID = 1, ServiceTypeID = 31, DateStart = DateTime.Today, ReasonForGoodsActivityTypeID = reason,
                GoodItemID = itemID, Good = new Good(), ClientIDs = new List<int> { first, second }, OutReachAddress = new Address { CountryID = 1 }
            }, true, auth);
            Assert.True(express.Success, string.Join("; ", express.ValidationMessages));
            foreach (int clientID in new[] { first, second })
            {
                // Single() shows each client got exactly one visit. Its one good carries the coat
                // type and the item's price of 40.
                GoodsAndServices given = service.GetList(auth, new GoodsAndServiceFilter { ClientID = clientID }).Single();
                Good good = service.GetListGood(given.GoodsActivitiesID, auth).Single();
                Assert.Equal(coat, good.GoodTypeID);
                Assert.Equal(40m, good.UnitPrice);
            }
        }
    }
}
