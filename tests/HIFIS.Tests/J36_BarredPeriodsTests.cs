/*
 * Tests BarredService with two barred periods for service provider 1. One is current and covers
 * modules 1 and 2; the other ended 30 days ago and covers module 4. The test then checks lists,
 * isServiceRestricted, an update to module 3, sorted paging and deletion. auth.CurrentRightID is
 * set to Barred_Add before the inserts and to Barred_Edit before the update, so each call runs
 * under the right that matches its action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.ENUMS.CommonClasses;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J36: barred periods and service restrictions (BarredService).</summary>
    public class J36_BarredPeriodsTests
    {
        // A new service object for every call, as the host makes them.
        private BarredService service => new BarredService();

        [Fact]
        public void BarredPeriodsRestrictServices()
        {
            Authentication auth = TestSession.SignIn();
            // The right is set before the client is created and stays in place for both inserts
            // below.
            auth.CurrentRightID = (int)UserRights.Barred_Add;
            int clientID = TestClients.Create(auth, "Barred");

            WCFValidationResult inserted = service.Insert(new Barred { ClientID = clientID, SelectedSPs = new List<int> { 1 },
                ModuleTypes = new List<short> { 1, 2 }, DateStart = DateTime.Today, DateEnd = DateTime.Today.AddDays(30),
                ReasonBarredTypeID = 1, Comments = "Fighting" }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            // This period ran from 60 to 30 days ago. The list therefore holds two rows when
            // ShowAll is set and only the current period when it is not.
            Assert.True(service.Insert(new Barred { ClientID = clientID, SelectedSPs = new List<int> { 1 }, ModuleTypes = new List<short> { 4 },
                DateStart = DateTime.Today.AddDays(-60), DateEnd = DateTime.Today.AddDays(-30), ReasonBarredTypeID = 2 }, auth).Success);

            var filter = new BarredFilter { ClientID = clientID, ShowAll = true };
            Assert.Equal(2, service.GetList(auth, filter).ClientBarredList.Count);
            Barred listed = Assert.Single(service.GetList(auth, new BarredFilter { ClientID = clientID }).ClientBarredList);
            Assert.Equal(new[] { 1 }, listed.SelectedSPs);
            Assert.Equal(new short[] { 1, 2 }, listed.ModuleTypes.OrderBy(m => m));
            Barred read = service.Get(clientID, listed.ClientBarredPeriodID, auth);
            Assert.Equal("Fighting", read.Comments);
            Assert.Equal("Barred", read.ClientLastName);
            Assert.Equal(new[] { 1 }, read.SelectedSPs);
            // For client, provider 1 and today, module 2 is covered by the current period. Module
            // 3 is covered by neither period. Module 4 belongs only to the ended period, so it is
            // not restricted today.
            Assert.True(service.isServiceRestricted(clientID, 1, 2, DateTime.Today, auth));
            Assert.False(service.isServiceRestricted(clientID, 1, 3, DateTime.Today, auth));
            Assert.False(service.isServiceRestricted(clientID, 1, 4, DateTime.Today, auth));

            read.Comments = "Fighting again";
            // The update replaces the module set instead of adding to it: {1, 2} becomes {3}, so
            // module 3 is now restricted.
            read.ModuleTypes = new List<short> { 3 };
            auth.CurrentRightID = (int)UserRights.Barred_Edit;
            Assert.True(service.Update(read, auth).Success);
            read = service.Get(clientID, read.ClientBarredPeriodID, auth);
            Assert.Equal("Fighting again", read.Comments);
            Assert.Equal(new short[] { 3 }, read.ModuleTypes);
            Assert.True(service.isServiceRestricted(clientID, 1, 3, DateTime.Today, auth));
            var sorted = new BarredFilter { ClientID = clientID, ShowAll = true, OrderColumn = "FullName", OrderDescending = false };
            // Page 0 with Take 10 is large enough for both periods. The loop below checks that
            // ordering by "ServiceProviders" or "Modules" still returns both rows.
            PagedList<Barred> page = service.GetPagedList(auth, sorted, true, new Pagination { Page = 0, Take = 10 });
            Assert.Equal(2, page.FilteredCount);
            foreach (string column in new[] { "ServiceProviders", "Modules" })
                Assert.Equal(2, service.GetPagedList(auth, new BarredFilter { ClientID = clientID, ShowAll = true, OrderColumn = column, OrderDescending = false },
                    true, new Pagination { Page = 0, Take = 10 }).List.Count);

            Assert.True(service.Delete(read.ClientBarredPeriodID, auth).Success);
            // Deleting the current period leaves only the ended one, identified by its
            // ReasonBarredTypeID of 2.
            Assert.Equal(new short[] { 2 }, service.GetList(auth, filter).ClientBarredList.Select(b => b.ReasonBarredTypeID));
        }
    }
}
