/*
 * Logs two calls for a new client through CallsVisitsLogService; the two differ only in subject.
 * The test then reads, updates and deletes the "Follow-up" entry and checks that the other entry
 * is left.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J40: calls and visits log (CallsVisitsLogService).</summary>
    public class J40_CallsVisitsLogTests
    {
        // A new service object for every call, as the host makes them.
        private CallsVisitsLogService service => new CallsVisitsLogService();

        [Fact]
        public void CallsAndVisitsAreLogged()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Caller");

            foreach (string subject in new[] { "Housing search", "Follow-up" })
            {
                WCFValidationResult inserted = service.Insert(new CallsVisitsLog { ClientID = clientID, ContactEventTypeID = 1, OrganizationID = 1,
                    EventDateTime = DateTime.Now.AddMinutes(-30), OtherPartyName = "Case worker", Subject = subject, NatureOfContactTypeID = 1,
                    IncomingYN = "Y", ExResidentYN = "N", DurationMinutes = 15, Comments = "Called back" }, auth);
                Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            }

            var filter = new CallsVisitsLogFilter { ClientID = clientID };
            Assert.Equal(new[] { "Follow-up", "Housing search" }, service.GetList(auth, filter).Select(l => l.Subject).OrderBy(s => s));
            // ClientContactEventTypeID serves as the entry's key here: Get takes it directly, and
            // Delete takes it after a cast to int.
            CallsVisitsLog read = service.Get(service.GetList(auth, filter).Single(l => l.Subject == "Follow-up").ClientContactEventTypeID, auth);
            Assert.Equal("Case worker", read.OtherPartyName);
            Assert.Equal(15, read.DurationMinutes);
            // The read fills ClientLastName from the client and ContactEventTypeName from event
            // type 1, which the test checks is not empty.
            Assert.Equal("Caller", read.ClientLastName);
            Assert.NotEmpty(read.ContactEventTypeName);

            read.Subject = "Follow-up on the lease";
            read.DurationMinutes = 25;
            // The update sends back the object just read, so only Subject and DurationMinutes (15
            // to 25) change.
            Assert.True(service.Update(read, auth).Success);
            read = service.Get(read.ClientContactEventTypeID, auth);
            Assert.Equal("Follow-up on the lease", read.Subject);
            Assert.Equal(25, read.DurationMinutes);

            Assert.True(service.Delete((int)read.ClientContactEventTypeID, auth).Success);
            // After the delete, "Housing search" is the client's only logged entry.
            Assert.Equal(new[] { "Housing search" }, service.GetList(auth, filter).Select(l => l.Subject));
        }
    }
}
