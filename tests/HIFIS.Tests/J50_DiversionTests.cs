/*
 * Tests the diversion service together with the goods and activity services it works with. The
 * first test inserts a diversion with a child, then reads and lists it under several filters and
 * orderings. It updates the status, comments and step, and attaches a good and an activity that
 * share the diversion's GoodsActivitiesID. Finally it cancels and removes the diversion. The
 * second test checks that a primary client also listed in the family is stored once, and the third
 * reads and renames a seeded workflow step. The goods and activity services are created by
 * reflection from the assembly that holds ClientService.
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
    /// <summary>J50: diversions, their goods, follow-up counts and the diversion workflow steps (DiversionService).</summary>
    public class J50_DiversionTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private DiversionService service => new DiversionService();
        /// <summary>
        /// xUnit makes a new instance per test, so each test signs in anew.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        [Fact]
        public void DiversionIsInsertedListedUpdatedGivenGoodsCancelledAndRemoved()
        {
            short reason = 2, family = 1;  // seeded: Eviction, Family
            int parent = TestClients.Create(auth, "Dora", "Diversion");
            int child = TestClients.Create(auth, "Dean", "Diversion", age: 8);

            // Status 5 lists as "Pending", and a follow-up date of yesterday makes the diversion
            // past follow-up, as checked below.
            WCFValidationResult inserted = service.Insert(new Diversion
            {
                OrganizationID = 1, ReasonForServiceTypeID = reason, NumberOfAdults = 1, NumberOfChildren = 1, Comments = "staying with sister",
                PrimaryClientID = parent, ClientsFamilyIDs = new List<int> { child }, AssociatedProgramIDs = new List<int>(),
                DiversionDateTime = DateTime.Now, CaseWorkerID = 2, DiversionStory = "lost lease", ExpectedDestinationTypeID = family,
                ScheduledFollowUpDate = DateTime.Today.AddDays(-1), DiversionStatusTypeID = 5, StepID = 1, WorkFlowCompletedYN = "N"
            }, auth);
            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
            // Insert returns the saved diversion in Result, and its ID is read from there.
            int diversionID = ((Diversion)inserted.Result).DiversionID;

            Diversion read = service.Get(diversionID, auth);
            Assert.Equal("lost lease", read.DiversionStory);
            Assert.Equal("staying with sister", read.Comments);
            Assert.Equal(parent, read.PrimaryClientID);
            Assert.Equal(child, Assert.Single(read.ClientsFamily).ClientID);
            Assert.Equal(1, read.StepID);

            // OrderColumn takes a short key, such as "client" here and "status" and "caseworker"
            // below.
            PagedList<Diversion> page = service.GetPagedList(auth, new DiversionFilter { ClientID = parent, OrderColumn = "client", OrderDescending = false }, new Pagination { Take = 10 });
            Diversion listed = Assert.Single(page.List);
            Assert.Equal("Family", listed.ExpectedDestinationTypeName);
            Assert.Equal("Pending", listed.DiversionStatusTypeName);
            // Caseworker 2 is listed as last name, comma, first name.
            Assert.Equal("Administrator, HIFIS", listed.CaseWorkerName);
            // With yesterday's follow-up date, the diversion still appears when FrontDesk and
            // PastFollowUp are both set.
            Assert.Contains(service.GetPagedList(auth, new DiversionFilter { ClientID = parent, FrontDesk = true, PastFollowUp = true, OrderColumn = "status", OrderDescending = true }, new Pagination { Take = 10 }).List,
                d => d.DiversionID == diversionID);
            // At least one diversion is counted, since other tests' diversions may also be past
            // follow-up.
            Assert.True(service.GetDiversionCounts(auth).Single(c => c.DiversionCountStatus == HIFIS.ENUMS.CommonClasses.DiversionCountTypes.PastFollowUp).DiversionCount >= 1);

            // The family list is sent again on update so the child stays attached.
            read.ClientsFamilyIDs = new List<int> { child };
            read.DiversionStatusTypeID = 1;
            read.Comments = "moved in with sister";
            // The step moves from 1 to 2, and the read-back below confirms it.
            read.StepID = 2;
            WCFValidationResult updated = service.Update(read, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            read = service.Get(diversionID, auth);
            Assert.Equal(1, read.DiversionStatusTypeID);
            Assert.Equal("moved in with sister", read.Comments);
            Assert.Equal(2, read.StepID);

            short reasonForGoods = 3, bus = 4, each = 1;  // seeded: Support, Bus Ticket, Each
            // The goods service is found by its full type name and created anew on each call of
            // the Func.
            Func<IGoodsAndServices_Service> goods = () => (IGoodsAndServices_Service)Activator.CreateInstance(typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.GoodsAndServices_Service", true));
            WCFValidationResult given = goods().InsertDiversionGood(new GoodsAndServices
            {
                OrganizationID = 1, ServiceTypeID = 31, DateStart = DateTime.Today, ReasonForGoodsActivityTypeID = reasonForGoods, DiversionID = diversionID,
                GoodItemID = bus, UnitOfMeasureTypeID = each, Good = new Good { UnitPrice = 3.25m }, ClientIDs = new List<int> { parent }
            }, false, auth);
            Assert.True(given.Success, string.Join("; ", given.ValidationMessages));
            read = service.Get(diversionID, auth);
            // The good's result carries a GoodsActivitiesID, and the diversion now holds the same
            // value, which links the two.
            Assert.Equal(((Diversion)given.Result).GoodsActivitiesID, read.GoodsActivitiesID);
            Assert.Equal(3.25m, Assert.Single(goods().GetListGood(read.GoodsActivitiesID, auth)).UnitPrice);

            short housingSearch = 4;  // seeded activity
            Func<IActivitiesService> activities = () => (IActivitiesService)Activator.CreateInstance(typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.ActivityService", true));
            // The activity reuses the diversion's serviceIDgs and GoodsActivitiesID so that it
            // joins the same goods activity.
            WCFValidationResult done = activities().InsertDiversionActivity(new GoodsAndServices
            {
                ServiceID = read.serviceIDgs, GoodsActivitiesID = read.GoodsActivitiesID, OrganizationID = 1, ServiceTypeID = 31, DateStart = DateTime.Today,
                ReasonForGoodsActivityTypeID = reasonForGoods, DiversionID = diversionID, ActivityItemID = housingSearch, Activity = new Activity { Minutes = 45 },
                ClientIDs = new List<int> { parent }, SessionID = 0  // 0: no session
            }, false, auth);
            Assert.True(done.Success, string.Join("; ", done.ValidationMessages));
            Assert.Equal(45, Assert.Single(activities().GetList(read.GoodsActivitiesID, auth)).Minutes);
            // A SessionID of 0 is stored as no session and reads back as null.
            Assert.Null(goods().Get(read.serviceIDgs, auth).SessionID);

            Assert.True(service.Cancel(diversionID, auth).Success);
            // Cancelling sets the status to 6.
            Assert.Equal(6, service.Get(diversionID, auth).DiversionStatusTypeID);

            Assert.True(service.Remove(diversionID, auth).Success);
            // After removal the client has no diversions, whatever the ordering.
            Assert.Empty(service.GetPagedList(auth, new DiversionFilter { ClientID = parent, OrderColumn = "caseworker", OrderDescending = true }, new Pagination { Take = 10 }).List);
        }

        [Fact]
        public void PrimaryClientAlsoListedInTheFamilyIsKeptOnce()
        {
            int parent = TestClients.Create(auth, "Fay", "Diversion");
            int child = TestClients.Create(auth, "Finn", "Diversion", age: 6);

            // The parent appears both as primary client and in ClientsFamilyIDs.
            WCFValidationResult inserted = service.Insert(new Diversion
            {
                OrganizationID = 1, ReasonForServiceTypeID = 2, NumberOfAdults = 1, NumberOfChildren = 1, PrimaryClientID = parent,
                ClientsFamilyIDs = new List<int> { parent, child }, AssociatedProgramIDs = new List<int>(), DiversionDateTime = DateTime.Now,
                CaseWorkerID = 2, ExpectedDestinationTypeID = 1, DiversionStatusTypeID = 5, StepID = 1, WorkFlowCompletedYN = "N"
            }, auth);
            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
            int diversionID = ((Diversion)inserted.Result).DiversionID;

            Diversion read = service.Get(diversionID, auth);
            read.ClientsFamilyIDs = new List<int> { parent, child };
            read.Comments = "with her son";
            WCFValidationResult updated = service.Update(read, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            read = service.Get(diversionID, auth);
            Assert.Equal("with her son", read.Comments);
            // Sorted, each ID appears once, so the primary client is not duplicated in the family.
            Assert.Equal(new[] { parent, child }, read.ClientsFamily.Select(c => c.ClientID).OrderBy(c => c));
        }

        [Fact]
        public void WorkFlowStepsAreListedAndUpdated()
        {
            // the seeded steps
            Assert.Contains(service.GetWorkFlowSteps(auth), s => s.StepID == 4 && s.Title == "Follow Up");
            // Step 4 is read by ID, with its description.
            DiversionWorkFlowSteps step = service.GetWorkFlowStep(4, auth);
            Assert.Equal("Check that the client is still housed.", step.Description);

            // Only TitleE is changed, and the read-back below checks that field.
            step.TitleE = "Follow Up by Phone";
            WCFValidationResult updated = service.UpdateWorkFlowStep(step, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            Assert.Equal("Follow Up by Phone", service.GetWorkFlowStep(4, auth).TitleE);
        }
    }
}
