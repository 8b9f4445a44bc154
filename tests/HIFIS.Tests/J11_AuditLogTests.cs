/*
 * Writes three audit entries through the audit service and reads them back for organization 1. The
 * listing must fill in user, client, organization and message names from the stored ids. Each
 * entry is matched by URL and timestamp, so earlier rows in the log do not interfere. The insert
 * is called with null authentication, while the listing uses the signed-in session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J11: audit log (AuditService): entries written by the front end, read back by service provider.</summary>
    public class J11_AuditLogTests
    {
        /// <summary>A new service object for every call, as the host makes them.</summary>
        private static AuditService service => new AuditService();

        [Fact]
        public void WrittenEntriesAreListed()
        {
            Authentication auth = TestSession.SignIn();
            // A fixed base time. The second and third entries are one and two minutes later, which
            // gives each entry its own key for matching.
            var viewed = new DateTime(2024, 3, 4, 10, 11, 12);
            var audits = new List<Audit>
            {
                new Audit { UserID = 1, ClientID = 1, PersonID = 1, OrgID = 1, AuditMessageID = 8, ModuleTypeID = 1, Timestamp = viewed,
                    IPAddress = "10.0.0.11", URL = "/Client/Details/1", Controller = "Client", Action = "Details", SuccessYN = true },
                new Audit { UserID = 1, ClientID = 1, PersonID = 1, OrgID = 1, AuditMessageID = 2, ModuleTypeID = 1, Timestamp = viewed.AddMinutes(1),
                    IPAddress = "10.0.0.11", URL = "/Client/Edit/1", Controller = "Client", Action = "Edit", SuccessYN = false },
                // signing in concerns no client and no person
                new Audit { UserID = 1, OrgID = 1, AuditMessageID = 6, ModuleTypeID = 1, Timestamp = viewed.AddMinutes(2),
                    IPAddress = "10.0.0.11", URL = "/Account/LogOn", Controller = "Account", Action = "LogOn", SuccessYN = true }
            };

            // The insert takes null in place of authentication.
            WCFValidationResult result = service.InsertAuditLog(audits, null);
            List<Audit> list = service.GetList(new AuditFilter { OrganizationID = 1 }, auth);

            Assert.True(result.Success, string.Join("; ", result.ValidationMessages));
            Audit view = list.Single(a => a.URL == "/Client/Details/1" && a.Timestamp == viewed);
            Assert.Equal("Administrator, HIFIS", view.UserName);
            Assert.Equal("Walk-In, Anonymous", view.ClientName);
            Assert.Equal("HIFIS Service Provider", view.OrgName);
            // AuditMessageID 8 is read back as "Viewed Record", 2 as "Edit Record" and 6 as
            // "Logged On".
            Assert.Equal("Viewed Record", view.Message);
            Assert.True(view.SuccessYN);
            Audit edit = list.Single(a => a.URL == "/Client/Edit/1" && a.Timestamp == viewed.AddMinutes(1));
            Assert.Equal("Edit Record", edit.Message);
            // A failed entry keeps SuccessYN false.
            Assert.False(edit.SuccessYN);
            Audit logOn = list.Single(a => a.URL == "/Account/LogOn" && a.Timestamp == viewed.AddMinutes(2));
            Assert.Equal("Logged On", logOn.Message);
            // The log-on entry has no client id, so it comes back with no client name.
            Assert.Null(logOn.ClientName);
        }
    }
}
