/*
 * Tests the food-bank service. One test keeps catalogue items, checking read, duplicate rejection,
 * update, listing and removal. The other records a transaction with items, edits it, copies it as
 * a new visit and lists the client's visits. Catalogue items are made by a helper that asserts
 * success and returns the new ID. Transaction items then refer to those items either by catalogue
 * ID or by product code. Each call goes to a new service object made by reflection.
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
    /// <summary>J48: food banks: the item catalogue, transactions and their items, copying the last visit (FoodBanksService).</summary>
    public class J48_FoodBanksTests
    {
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>A new service object for every call, as the host makes them (the class is internal: made the way WCF makes it).</summary>
        private IFoodBanksService service => (IFoodBanksService)Activator.CreateInstance(
            typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.FoodBanksService", true));

        /// <summary>
        /// Only name, product code and unit cost vary. Days covered, behaviour type and household
        /// size are fixed. The English and French names get the same text.
        /// </summary>
        private int InsertItemDetails(string name, string productCode, decimal unitCost)
        {
            WCFValidationResult result = service.InsertFoodBankItemDetails(new FoodBankItemDetails
            {
                NameE = name, NameF = name, ActiveYN = true, DaysCovered = 3, UnitCost = unitCost, BehaviourTypeID = 1,
                NumberOfAdults = 1, NumberOfChildren = 0, ProductCode = productCode
            }, auth);
            Assert.True(result.Success, string.Join("; ", result.ValidationMessages));
            return (int)result.ObjectID;
        }

        [Fact]
        public void CatalogueItemsAreKept()
        {
            int milk = InsertItemDetails("Milk", "J48-MILK", 4.25m);
            // A null product code is accepted, as bread and beans show.
            int bread = InsertItemDetails("Bread", null, 3m);

            FoodBankItemDetails read = service.SelectFoodBankItemDetails(milk, auth);
            Assert.Equal("Milk", read.NameE);
            Assert.Equal("J48-MILK", read.ProductCode);
            Assert.True(service.existsItembyProductCode("J48-MILK", auth));
            // Inserting the just-read milk item a second time fails with exactly one message,
            // "duplicate".
            Assert.Equal("duplicate", service.InsertFoodBankItemDetails(read, auth).ValidationMessages.Single());

            read.NameE = "Milk 2L";
            read.UnitCost = 5m;
            Assert.True(service.UpdateFoodBankItemDetails(read, auth).Success);
            // The list exposes Name, which here carries the updated NameE text.
            FoodBankItemDetails listed = service.GetListFoodBankItemDetails(auth).Single(i => i.FoodBankItemID == milk);
            Assert.Equal("Milk 2L", listed.Name);
            Assert.Equal(5m, listed.UnitCost);
            Assert.Contains(service.GetListFoodBankItemSelectList(auth), l => Equals(l.Value, bread) && l.Label == "Bread");

            // Removal takes the item out of the detail list.
            Assert.True(service.RemoveFoodBankItemDetails(bread, auth).Success);
            Assert.DoesNotContain(service.GetListFoodBankItemDetails(auth), i => i.FoodBankItemID == bread);
        }

        [Fact]
        public void TransactionWithItemsIsKeptAndTheLastVisitCopied()
        {
            short reason = 3;  // seeded reason for service: Food
            int rice = InsertItemDetails("Rice", "J48-RICE", 2m);
            int beans = InsertItemDetails("Beans", null, 1.5m);
            // The last name is checked on every listed visit further down.
            int clientID = TestClients.Create(auth, "Fay", "Fairbanks");

            // The client ID is passed apart from the transaction, and the new transaction's ID
            // comes back as long.
            WCFValidationResult inserted = service.InsertTransaction(clientID, new HIFISService
            {
                ServiceTypeID = 36, OrganizationID = 1, DateStart = DateTime.Today, ReasonForServiceTypeID = reason, NumberOfPeople = 2,
                Comments = "first visit"
            }, auth);
            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
            long serviceID = (long)inserted.ObjectID;

            // Rice is given only by product code. The service finds the catalogue item, so rice
            // gets the catalogue unit cost of 2, asserted below.
            Assert.True(service.InsertFoodBankItem(new FoodBankItem { ServiceID = serviceID, Quantity = 2, ProductCode = "J48-RICE" }, auth).Success);
            // Beans are given by catalogue ID with their own unit cost of 1.25.
            Assert.True(service.InsertFoodBankItem(new FoodBankItem { ServiceID = serviceID, Quantity = 3, FoodBankItemID = beans, UnitCost = 1.25m }, auth).Success);
            // A product code with no catalogue item is rejected with the single message key
            // msgNoProductCodeExists.
            WCFValidationResult unknownCode = service.InsertFoodBankItem(new FoodBankItem { ServiceID = serviceID, Quantity = 1, ProductCode = "J48-NONE" }, auth);
            Assert.Equal("msgNoProductCodeExists", unknownCode.ValidationMessages.Single());

            List<FoodBankItem> items = service.GetListFoodBankItemsForTransaction(serviceID, auth);
            // Only rice and beans were added, each resolved to its catalogue ID.
            Assert.Equal(new[] { rice, beans }, items.Select(i => i.FoodBankItemID).OrderBy(i => i).ToArray());
            Assert.Equal(2m, items.Single(i => i.FoodBankItemID == rice).UnitCost);

            // The select uses the transaction item's own FoodBankID, not the catalogue ID, and
            // returns the catalogue details with it.
            FoodBankItem beansItem = service.SelectFoodBankItem(items.Single(i => i.FoodBankItemID == beans).FoodBankID, auth);
            Assert.Equal("Beans", beansItem.FoodBankItemDetails.NameE);
            // The details are cleared before the update. Only Quantity is checked afterwards.
            beansItem.FoodBankItemDetails = null;
            beansItem.Quantity = 4;
            Assert.True(service.UpdateFoodBankItem(beansItem, auth).Success);
            Assert.Equal((short)4, service.SelectFoodBankItem(beansItem.FoodBankID, auth).Quantity);

            HIFISService transaction = service.GetTransaction(serviceID, auth);
            Assert.Equal("Food", transaction.ReasonForServiceTypeName);
            Assert.Equal(clientID, transaction.Client.ClientID);
            transaction.Comments = "first visit, two bags";
            Assert.True(service.UpdateTransaction(transaction, auth).Success);
            Assert.Equal("first visit, two bags", service.GetTransaction(serviceID, auth).Comments);

            // Copying the last visit makes a new transaction with the same item quantities: 2 rice
            // and the updated 4 beans. The copy then becomes the client's latest transaction.
            WCFValidationResult copied = service.InsertTransactionUsingLastVisit(clientID, serviceID, auth);
            Assert.True(copied.Success, string.Join("; ", copied.ValidationMessages));
            long copyID = (long)copied.ObjectID;
            Assert.Equal(new[] { (short)2, (short)4 }, service.GetListFoodBankItemsForTransaction(copyID, auth).Select(i => i.Quantity).OrderBy(q => q).ToArray());
            Assert.Equal(copyID, service.GetLatestFoodBanksTransactionForClient(clientID, auth).ServiceID);

            // Within 7 days at organization 1, the client has exactly the original visit and its
            // copy.
            List<HIFISServiceMini> visits = service.GetListTransactionsForClient(clientID, new FoodBankFilter { OrganizationID = 1, DaysPast = 7 }, auth);
            Assert.Equal(new[] { serviceID, copyID }, visits.Select(v => v.ServiceID).OrderBy(v => v).ToArray());
            Assert.All(visits, v => Assert.Equal("Fairbanks", v.ClientLastName));
            // An empty filter and a null filter are both accepted by the list calls.
            Assert.Contains(service.GetListTransactionsMini(auth, new FoodBankFilter()), v => v.ServiceID == copyID);
            Assert.Contains(service.GetListTransactions(auth, null), v => v.ServiceID == serviceID && v.Comments == "first visit, two bags");

            // Removing beans from the first visit leaves only rice on that visit.
            Assert.True(service.RemoveFoodBankItem(beansItem.FoodBankID, auth).Success);
            Assert.Single(service.GetListFoodBankItemsForTransaction(serviceID, auth));
        }
    }
}
