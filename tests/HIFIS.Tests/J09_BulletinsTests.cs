/*
 * Runs bulletins through BulletinsService from insert to removal in one xUnit test, checking each
 * step by reading back with Get and GetList. The steps depend on order: the open-only checks
 * bracket Acknowledge, and Close and Remove act on the same bulletin afterwards. Subjects start
 * with "J09" so the list checks can ignore other bulletins in the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J9: bulletins: insert, read, list, update, acknowledge, close, remove (BulletinsService).</summary>
    public class J09_BulletinsTests
    {
        // a new service object per call, as the host makes one per call
        private static BulletinsService service => new BulletinsService();
        /// <summary>
        /// xUnit creates a new instance of this class for each test, so this sign-in runs once per
        /// test.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>
        /// Priority type 1, owner organization 1 and service provider 1, running from today for ten
        /// days; clientIDs stays null unless given.
        /// </summary>
        private static Bulletin NewBulletin(string subject, List<int> clientIDs = null) => new Bulletin
        {
            BulletinPriorityTypeID = 1, Subject = subject, Description = "Read me", DateStart = DateTime.Today, DateEnd = DateTime.Today.AddDays(10),
            OwnerOrgID = 1, ServiceProviders = new List<int> { 1 }, ClientIDs = clientIDs
        };

        [Fact]
        public void BulletinIsInsertedListedUpdatedClosedAndRemoved()
        {
            int clientID = TestClients.Create(auth, "Bea", "J09Bulletin");
            WCFValidationResult inserted = service.Insert(NewBulletin("J09 first", new List<int> { clientID }), auth);
            // ObjectID carries the new bulletin's ID; on failure the validation messages become
            // the assertion text.
            Assert.True(inserted.ObjectID != null, string.Join("; ", inserted.ValidationMessages));
            int bulletinID = Convert.ToInt32(inserted.ObjectID);
            Bulletin second = NewBulletin("J09 second");
            second.DateEnd = null;  // open-ended: listed too, with no end date
            int secondID = Convert.ToInt32(service.Insert(second, auth).ObjectID);

            Bulletin bulletin = service.Get(bulletinID, auth);
            // Priority type 1, set in NewBulletin, reads back as "High".
            Assert.Equal("High", bulletin.BulletinPriorityTypeName);
            Assert.Equal(new List<int> { 1 }, bulletin.ServiceProviders);
            Assert.Equal(clientID, bulletin.BulletinsClient.Single().ClientID);
            // Sorting the J09 subjects makes the check independent of the order GetList returns
            // them in.
            Assert.Equal(new[] { "J09 first", "J09 second" }, service.GetList(auth, new BulletinFilter { OrganizationID = 1, ShowAll = false })
                .Select(b => b.Subject).Where(s => s.StartsWith("J09")).OrderBy(s => s).ToArray());
            // Single requires the client filter to return exactly one bulletin, the one linked to
            // this client.
            Assert.Equal(bulletinID, service.GetList(auth, new BulletinFilter { ClientID = clientID }).Single().BulletinID);
            Assert.Null(service.GetList(auth, new BulletinFilter { OrganizationID = 1 }).Single(b => b.BulletinID == secondID).DateEnd);

            bulletin.Subject = "J09 first, changed";
            bulletin.ClientIDs = new List<int> { clientID };
            Assert.True(service.Update(bulletin, auth).Success);
            Assert.Equal("J09 first, changed", service.Get(bulletinID, auth).Subject);
            // a bulletin not saved yet (ID 0) is added by Update
            WCFValidationResult added = service.Update(NewBulletin("J09 third"), auth);
            Assert.True(added.ObjectID != null, string.Join("; ", added.ValidationMessages));
            Assert.Equal("J09 third", service.Get(Convert.ToInt32(added.ObjectID), auth).Subject);

            // The open-only list includes the bulletin before Acknowledge and excludes it after,
            // so these checks and the call between them must stay in this order.
            Assert.Contains(service.GetList(auth, new BulletinFilter { GetOpenOnly = true }), b => b.BulletinID == bulletinID);
            Assert.True(service.Acknowledge(bulletinID, auth).Success);
            Assert.DoesNotContain(service.GetList(auth, new BulletinFilter { GetOpenOnly = true }), b => b.BulletinID == bulletinID);
            Assert.True(service.Close(bulletinID, auth).Success);
            // Close sets the end date to yesterday, as read back through Get.
            Assert.Equal(DateTime.Today.AddDays(-1), service.Get(bulletinID, auth).DateEnd);

            // Once removed, the bulletin is missing even from an unfiltered GetList.
            Assert.True(service.Remove(bulletinID, auth).Success);
            Assert.DoesNotContain(service.GetList(auth, new BulletinFilter()), b => b.BulletinID == bulletinID);
        }
    }
}
