/*
 * Tests the activities service. One test attaches activities to a goods-and-services visit and
 * reads, updates and deletes them. The other keeps an organization activity item and gives it to
 * two clients at once through the express insert. Activities hang off a visit created first
 * through the goods-and-services service, whose GoodsActivitiesID keys the activity list. Service
 * objects are made fresh for each call by a generic reflection helper, and each test reuses its
 * own signed-in authentication.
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
    /// <summary>J47: activities of a goods-and-services visit and the activity items of the organization (ActivityService).</summary>
    public class J47_ActivitiesTests
    {
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>A new service object for every call, as the host makes them (the classes are internal: made the way WCF makes them).</summary>
        private static T Service<T>(string className)
        {
            // Passing true to GetType makes it throw when the class name is not found, so a wrong
            // name fails the test at once instead of yielding null.
            return (T)Activator.CreateInstance(typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices." + className, true));
        }

        /// <summary>
        /// Each use of this property creates a new ActivityService object.
        /// </summary>
        private IActivitiesService service => Service<IActivitiesService>("ActivityService");

        [Fact]
        public void ActivitiesOfAVisitAreInsertedReadUpdatedAndDeleted()
        {
            short reason = 3, counselling = 1, laundry = 2;  // seeded: Support, Counselling, Laundry
            int clientID = TestClients.Create(auth, "Ada", "J47Activities");
            // A visit must exist first, because activities are inserted against its ServiceID and
            // GoodsActivitiesID.
            var goods = Service<IGoodsAndServices_Service>("GoodsAndServices_Service");
            long serviceID = (long)goods.Insert(clientID, new GoodsAndServices
            {
                OrganizationID = 1, ServiceTypeID = 31, DateStart = DateTime.Today, ReasonForGoodsActivityTypeID = reason
            }, auth).ObjectID;
            // A separate service object reads the visit back to get GoodsActivitiesID, which the
            // insert result does not give.
            int goodsActivitiesID = Service<IGoodsAndServices_Service>("GoodsAndServices_Service").Get(serviceID, auth).GoodsActivitiesID;

            // IDs are kept in insert order, so ids[0] is counselling and ids[1] is laundry.
            var ids = new List<int>();
            foreach (short type in new[] { counselling, laundry })
            {
                // Both activities are 30 minutes at a unit cost of 12.
                WCFValidationResult inserted = service.Insert(new Activity
                {
                    ServiceID = serviceID, GoodsActivitiesID = goodsActivitiesID, ActivitiesTypeID = type, DateStart = DateTime.Today,
                    Minutes = 30, UnitCost = 12m
                }, auth);
                Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
                ids.Add((int)inserted.ObjectID);
            }

            List<Activity> activities = service.GetList(goodsActivitiesID, auth);
            // Type names are sorted because the list order is not asserted.
            Assert.Equal(new[] { "Counselling", "Laundry" }, activities.Select(a => a.ActivitiesTypeName).OrderBy(n => n).ToArray());

            Activity first = service.Select(ids[0], auth);
            Assert.Equal(counselling, first.ActivitiesTypeID);
            Assert.Equal(30, first.Minutes);
            // ServiceID is set again on the selected activity before Update.
            first.ServiceID = serviceID;
            first.Minutes = 45;
            Assert.True(service.Update(first, auth).Success);
            Assert.Equal(45, service.Select(ids[0], auth).Minutes);

            Assert.True(service.Delete(ids[1], auth).Success);
            // After laundry is deleted, only the counselling activity remains on the visit.
            Assert.Equal(new[] { ids[0] }, service.GetList(goodsActivitiesID, auth).Select(a => a.ActivitiesID).ToArray());
        }

        [Fact]
        public void ActivityItemsAreKeptAndGivenExpress()
        {
            short reason = 1, shower = 3;  // seeded: Need, Shower
            int first = TestClients.Create(auth, "Abe", "J47Express");
            int second = TestClients.Create(auth, "Amy", "J47Express");

            // The item holds a type, minutes and unit cost. The express insert copies these into
            // each client's activity, as the checks at the end show.
            WCFValidationResult item = service.InsertActivitiesItems(new ActivitiesItems
            {
                ActivitiesTypeID = shower, Name = "Morning shower", OwnerOrgID = 1, Minutes = 20, UnitCost = 2m, ActiveYN = true,
                OrgIDs = new List<int> { 1 }
            }, auth);
            Assert.True(item.Success, string.Join("; ", item.ValidationMessages));
            int itemID = (int)item.ObjectID;

            ActivitiesItems read = service.GetActivitiesItem(itemID, auth);
            Assert.Equal("Morning shower", read.Name);
            Assert.Equal(new List<int> { 1 }, read.OrgIDs);
            read.Name = "Shower";
            Assert.True(service.UpdateActivitiesItems(read, auth).Success);
            Assert.Contains(service.GetListActivitiesItems(1, auth), a => a.ActivitiesItemsID == itemID && a.Name == "Shower");
            // The label joins the activity type's name and the renamed item's name, so Shower and
            // Shower give "Shower - Shower".
            Assert.Contains(service.GetActivitiesItemsListItem(1, auth), l => Equals(l.Value, itemID) && l.Label == "Shower - Shower");

            // ActivityItemID points at the item, Activity is left empty, and ClientIDs lists both
            // clients to receive it.
            WCFValidationResult express = service.InsertExpressService(new GoodsAndServices
            {
                OrganizationID = 1, ServiceTypeID = 31, DateStart = DateTime.Today, ReasonForGoodsActivityTypeID = reason,
                ActivityItemID = itemID, Activity = new Activity(), ClientIDs = new List<int> { first, second },
                OutReachAddress = new Address { CountryID = 1 }
            }, true, auth);
            Assert.True(express.Success, string.Join("; ", express.ValidationMessages));
            foreach (int clientID in new[] { first, second })
            {
                // Each client's visit is found through the goods-and-services list filtered by
                // client.
                GoodsAndServices given = Service<IGoodsAndServices_Service>("GoodsAndServices_Service")
                    .GetList(auth, new GoodsAndServiceFilter { ClientID = clientID }).Single();
                Activity activity = service.GetList(given.GoodsActivitiesID, auth).Single();
                Assert.Equal(shower, activity.ActivitiesTypeID);
                // The 20 minutes come from the item, since the express Activity was empty.
                Assert.Equal(20, activity.Minutes);
            }
        }
    }
}
