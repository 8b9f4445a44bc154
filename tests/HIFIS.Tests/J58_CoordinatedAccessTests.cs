/*
 * Makes two homeless clients of different gender and age and finds them on the coordinated access
 * list, first unfiltered and then by gender and age band, then reads one client's details alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J58: the coordinated access (by-name) list, vw_CoordinatedAccess, and one client's details, sp_ClientCoordinatedAccess (CoordinatedAccessService).</summary>
    public class J58_CoordinatedAccessTests
    {
        /// <summary>A new service object for every call, as the host makes them.</summary>
        private static CoordinatedAccessService Service => new CoordinatedAccessService();
        /// <summary>
        /// Each test instance signs in once, and every call passes this authentication.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        [Fact]
        public void HomelessClientsAreListedAndDetailed()
        {
            // Active homeless clients are on the list.
            int youth = TestClients.Create(auth, "Yan", "Jaccess", genderTypeID: 1, age: 19);
            int adult = TestClients.Create(auth, "Ada", "Jaccess", genderTypeID: 2, age: 40);

            // Take 1000 on page 0 reads one large page, so the new clients are found without
            // paging.
            var page = new Pagination { Page = 0, Take = 1000 };
            PagedList<CoordinatedAccess> list = Service.GetList(new CoordinateAccessFilter { OrderDescending = true }, page, auth);
            Assert.Contains(list.List, c => c.ClientID == youth);
            Assert.Contains(list.List, c => c.ClientID == adult);
            // Other clients can be listed too, hence at least two.
            Assert.True(list.FullCount >= 2);

            // Gender 2 with the 25-49 band keeps Ada (gender 2, age 40) and drops Yan (gender 1,
            // age 19).
            PagedList<CoordinatedAccess> women = Service.GetList(new CoordinateAccessFilter { GenderTypeIDs = new List<int> { 2 }, Age25To49 = true }, page, auth);
            CoordinatedAccess listed = women.List.Single(c => c.ClientID == adult);
            Assert.Equal("Jaccess", listed.LastName);
            Assert.Equal((short)40, listed.CurrentAge);
            Assert.DoesNotContain(women.List, c => c.ClientID == youth);
            // All the filtered rows fit in one page of 1000, so the page holds the whole filtered
            // count.
            Assert.Equal(women.List.Count, women.FilteredCount);

            CoordinatedAccess detail = Service.ClientCoordinatedAccess(youth, auth);
            Assert.Equal("Yan", detail.FirstName);
            Assert.Equal((short)19, detail.CurrentAge);
            Assert.Equal(3, detail.HouseholdTypeID); // youth, no family
            // An ID that belongs to no client gives null, not an empty record.
            Assert.Null(Service.ClientCoordinatedAccess(-5, auth));
        }
    }
}
