/*
 * Checks a client's veteran data: the veteran state set on the client, the conflict ID read from
 * an identification, and army service periods that carry a list of attribute IDs. The service
 * period goes through insert, list, get, an update that replaces the attribute list, and remove.
 * The name fields for conflict, force and element come back filled in even though only IDs were
 * inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J32: veterans (VeteransService).</summary>
    public class J32_VeteransTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private VeteransService service => new VeteransService();

        [Fact]
        public void ClientArmyServicePeriodsAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Veteran");
            short korea = 1, army = 1, honourable = 1;  // seeded conflict, element and reason for discharge

            // State 1 set here is read back by GetVeteranState and also makes GetArmedForces
            // return 1 for this client.
            Assert.True(service.UpdateClient(clientID, 1, auth).Success);
            Assert.Equal((short)1, service.GetVeteranState(clientID, auth));
            Assert.Equal(1, service.GetArmedForces(clientID, auth));
            Assert.Equal(3, service.GetArmedForces(1, auth));  // the seeded walk-in client has no veteran state
            // GetConflictID returns the number of this type 6 identification on the client's
            // person.
            Assert.True(new IdentificationService().Insert(new Identification { PersonID = new ClientService().GetVitals(clientID, auth).PersonID,
                IdentificationTypeID = 6, DocumentNo = "K-123456" }, auth).Success);
            Assert.Equal("K-123456", service.GetConflictID(clientID, auth));

            WCFValidationResult inserted = service.Insert(new ArmyServicePeriod { ClientID = clientID, DateStart = new DateTime(1951, 1, 1), DateEnd = new DateTime(1953, 7, 27),
                ArmedConflictID = korea, ArmedForceOfTypeID = 1, ElementTypeID = army, ReasonForDischargeTypeID = honourable, ArmyRankID = 3,
                VACCaseWorker = "Sam", Attributes = new List<short> { 1, 3 } }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            ArmyServicePeriod period = Assert.Single(service.GetList(clientID, auth));
            Assert.Equal("Korea", period.ArmedConflictName);
            Assert.Equal("Canada", period.ArmedForceOfTypeName);
            Assert.Equal("Army", period.ElementTypeName);
            // Attributes are sorted before comparing, so their stored order does not matter.
            Assert.Equal(new short[] { 1, 3 }, period.Attributes.OrderBy(a => a));

            period = service.Get(period.ArmyServicePeriodID, auth);
            period.Comments = "Infantry";
            // The update sends only 4, and the reload shows only 4, so the earlier 1 and 3 are
            // dropped rather than merged.
            period.Attributes = new List<short> { 4 };
            WCFValidationResult updated = service.Update(period, auth);
            Assert.True(updated.Success, string.Join(" | ", updated.ValidationMessages));
            period = service.Get(period.ArmyServicePeriodID, auth);
            Assert.Equal("Infantry", period.Comments);
            Assert.Equal(new short[] { 4 }, period.Attributes);

            Assert.True(service.Remove(period.ArmyServicePeriodID, auth).Success);
            Assert.Empty(service.GetList(clientID, auth));
        }
    }
}
