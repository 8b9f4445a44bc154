/*
 * Exercises four kinds of record kept for a client: factors, watch concerns, at-risk statuses and
 * life events. Each kind goes through the same sequence: insert, list, select by ID, change,
 * update, re-list and delete, ending with an empty list. Each step depends on the one before.
 * Factors fall into a contributing list or a behavioural list according to the
 * isContributingFactor flag, and the test passes true again when it selects and deletes the
 * contributing factor. Life events carry a nested legal record, and its charge must survive both
 * the insert and the update.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J26: client factors, watch concerns, risks, life events (ClientFactorsService).</summary>
    public class J26_ClientFactorsTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private ClientFactorsService service => new ClientFactorsService();

        [Fact]
        public void FactorsAndWatchConcernsAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Factors");
            // The same value 1 indexes three different type tables; the FactorName and
            // WatchConcernName asserts below confirm which row each one picks.
            short jobLoss = 1, aggression = 1, fire = 1;  // seeded: Job Loss, Aggression, Fire Setting

            // With no ClientFactorID set, UpdateFactor adds a new row, and the flag set to true
            // places Job Loss in the contributing list.
            WCFValidationResult contributing = service.UpdateFactor(new ClientFactors { ClientID = clientID, FactorTypeID = jobLoss, isContributingFactor = true,
                DateStart = new DateTime(2024, 2, 1), Comments = "Plant closed" }, auth);
            Assert.True(contributing.Success, string.Join(" | ", contributing.ValidationMessages));
            // The flag is left false here, so Aggression lands in the behavioural list instead,
            // and each list ends up with exactly one row.
            Assert.True(service.UpdateFactor(new ClientFactors { ClientID = clientID, FactorTypeID = aggression, DateStart = new DateTime(2024, 3, 1) }, auth).Success);

            ClientFactors factor = Assert.Single(service.ClientContributingFactorList(clientID, auth));
            Assert.Equal("Job Loss", factor.FactorName);
            // Deletable must be true for this factor, since the DeleteFactor call below expects to
            // succeed.
            Assert.True(factor.Deletable);
            Assert.Equal("Aggression", Assert.Single(service.ClientBehaviouralFactorList(clientID, auth)).FactorName);

            // True is passed both here and to DeleteFactor for this factor, matching the
            // contributing list it was read from.
            factor = service.SelectFactor(clientID, factor.ClientFactorID, true, auth);
            // The flag is set again before saving, so the updated row stays in the contributing
            // list that the next assert reads.
            factor.isContributingFactor = true;
            factor.DateEnd = new DateTime(2024, 6, 1);
            Assert.True(service.UpdateFactor(factor, auth).Success);
            Assert.Equal(new DateTime(2024, 6, 1), Assert.Single(service.ClientContributingFactorList(clientID, auth)).DateEnd);
            Assert.True(service.DeleteFactor(factor.ClientFactorID, clientID, true, auth).Success);
            Assert.Empty(service.ClientContributingFactorList(clientID, auth));

            // Calling UpdateConcern with a fresh object adds a watch concern, in the same way
            // UpdateFactor adds a factor.
            Assert.True(service.UpdateConcern(new ClientWatchConcerns { ClientID = clientID, WatchConcernTypeID = fire, DateStart = new DateTime(2024, 1, 5),
                Comments = "Lighter found" }, auth).Success);
            ClientWatchConcerns concern = Assert.Single(service.ClientWatchConcernList(clientID, auth));
            Assert.Equal("Fire Setting", concern.WatchConcernName);
            // Reloading by ID before the edit means the update sends every stored field, not only
            // Comments.
            concern = service.SelectConcern(clientID, concern.ClientWatchConcernID, auth);
            concern.Comments = "Second lighter";
            Assert.True(service.UpdateConcern(concern, auth).Success);
            Assert.Equal("Second lighter", Assert.Single(service.ClientWatchConcernList(clientID, auth)).Comments);
            Assert.True(service.DeleteConcern(concern.ClientWatchConcernID, auth).Success);
            Assert.Empty(service.ClientWatchConcernList(clientID, auth));
        }

        [Fact]
        public void RisksAndLifeEventsAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Risks");
            short imminent = 1;  // seeded: Imminent Risk

            // CaseWorkerID 2 is expected to appear in the list under the name asserted below.
            WCFValidationResult risk = service.UpdateRisk(new ClientRisks { ClientID = clientID, AtRiskStatusTypeID = imminent, CaseWorkerID = 2,
                DateOfChange = new DateTime(2024, 4, 2) }, auth);
            Assert.True(risk.Success, string.Join(" | ", risk.ValidationMessages));
            ClientRisks listed = Assert.Single(service.ClientRisksList(clientID, auth));
            Assert.Equal("Imminent Risk", listed.RiskName);
            Assert.Equal("Administrator, HIFIS", listed.CaseWorkerName);
            // RiskOfHomelessnessID is the key of a risk row; it is taken from the list and then
            // used to select, update and delete.
            ClientRisks selected = service.SelectRisk(clientID, listed.RiskOfHomelessnessID, auth);
            selected.DateOfChange = new DateTime(2024, 4, 9);
            Assert.True(service.UpdateRisk(selected, auth).Success);
            Assert.Equal(new DateTime(2024, 4, 9), Assert.Single(service.ClientRisksList(clientID, auth)).DateOfChange);
            Assert.True(service.DeleteRisk(selected.RiskOfHomelessnessID, auth).Success);
            Assert.Empty(service.ClientRisksList(clientID, auth));

            // Type 71 is expected to list as Legal Court, and the nested Legal object carrying the
            // charge is saved together with the event.
            WCFValidationResult lifeEvent = service.InsertLifeEvent(new PeopleLifeEvents { ClientID = clientID, LifeEventTypeID = 71, DateStart = new DateTime(2023, 9, 1),
                Legal = new ClientLegalEvents { Charge = "Mischief", ChargeNumber = "C-1", ConvictedYN = true } }, auth);
            Assert.True(lifeEvent.Success, string.Join(" | ", lifeEvent.ValidationMessages));
            PeopleLifeEvents listedEvent = Assert.Single(service.ClientLifeEventsList(clientID, auth));
            Assert.Equal("Legal Court", listedEvent.LifeEventName);
            // SelectLifeEvent is keyed by the event ID alone and returns the Legal part filled in.
            PeopleLifeEvents selectedEvent = service.SelectLifeEvent(listedEvent.PeopleLifeEventID, auth);
            Assert.Equal("Mischief", selectedEvent.Legal.Charge);
            Assert.True(selectedEvent.Legal.ConvictedYN);
            selectedEvent.DateEnd = new DateTime(2023, 12, 1);
            selectedEvent.Legal.Charge = "Theft";
            Assert.True(service.UpdateLifeEvent(selectedEvent, auth).Success);
            // Reloading after the update proves that both the event's DateEnd and the nested
            // charge were written, not just the parent row.
            selectedEvent = service.SelectLifeEvent(listedEvent.PeopleLifeEventID, auth);
            Assert.Equal("Theft", selectedEvent.Legal.Charge);
            Assert.Equal(new DateTime(2023, 12, 1), selectedEvent.DateEnd);
            Assert.True(service.DeleteLifeEvent(listedEvent.PeopleLifeEventID, auth).Success);
            Assert.Empty(service.ClientLifeEventsList(clientID, auth));
        }
    }
}
