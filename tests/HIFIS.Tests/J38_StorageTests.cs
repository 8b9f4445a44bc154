/*
 * Tests the storage service for one new client. It stores two items, lists them, reads one, closes
 * it with an end date and an outcome, and then removes it. The service is used only through
 * IStorageService, so the test touches no member beyond that interface.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J38: storage (StorageService).</summary>
    public class J38_StorageTests
    {
        // A new service object for every call, as the host makes them (the class is internal: the host creates it by its name).
        private IStorageService service => (IStorageService)Activator.CreateInstance(
            typeof(FinancialsService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.StorageService", true), true);

        [Fact]
        public void StoredItemsAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Storage");

            // Insert takes the client ID as a separate argument; the StorageItem itself carries no
            // ClientID.
            WCFValidationResult backpack = service.Insert(clientID, new StorageItem { ItemDescription = "Backpack", ItemLocation = "Locker 4",
                OrganizationID = 1, DateStart = DateTime.Today, Comments = "Blue" }, auth);
            WCFValidationResult suitcase = service.Insert(clientID, new StorageItem { ItemDescription = "Suitcase", ItemLocation = "Room B",
                OrganizationID = 1, DateStart = DateTime.Today }, auth);
            Assert.True(backpack.Success && backpack.ObjectID != null, string.Join(" | ", backpack.ValidationMessages));
            Assert.True(suitcase.Success && suitcase.ObjectID != null, string.Join(" | ", suitcase.ValidationMessages));

            var filter = new StorageFilter { ClientID = clientID };
            Assert.Equal(new[] { "Backpack", "Suitcase" }, service.GetList(auth, filter).Select(s => s.ItemDescription).OrderBy(d => d));
            // The item is fetched by the StoredItemID found in the list, because the insert result
            // is compared with ServiceID instead.
            StorageItem read = service.Get(service.GetList(auth, filter).Single(s => s.ItemDescription == "Backpack").StoredItemID, auth);
            Assert.Equal(clientID, read.ClientID);
            Assert.Equal("Locker 4", read.ItemLocation);
            Assert.Equal("Storage", read.ClientLastName);
            // The insert's ObjectID matches the item's ServiceID, converted to long for the
            // comparison.
            Assert.Equal(Convert.ToInt64(backpack.ObjectID), read.ServiceID);

            read.DateEnd = DateTime.Today;
            read.StorageOutcomeTypeID = 1;
            read.Comments = "Picked up";
            Assert.True(service.Update(read, auth).Success);
            read = service.Get(read.StoredItemID, auth);
            Assert.Equal("Picked up", read.Comments);
            Assert.Equal((short)1, read.StorageOutcomeTypeID);
            // With ShowAll false, the backpack drops out once it has an end date and an outcome,
            // and only the open suitcase is listed.
            Assert.Equal(new[] { "Suitcase" }, service.GetList(auth, new StorageFilter { ClientID = clientID, ShowAll = false }).Select(s => s.ItemDescription));

            Assert.True(service.Remove(read.StoredItemID, auth).Success);
            // After the backpack is removed, the suitcase is the only item left for the client.
            Assert.Equal(new[] { "Suitcase" }, service.GetList(auth, filter).Select(s => s.ItemDescription));
        }
    }
}
