using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J50: diversions, their goods, follow-up counts and the diversion workflow steps (DiversionService).</summary>
    public class J50_DiversionTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private DiversionService service => new DiversionService();
        private readonly Authentication auth = TestSession.SignIn();

        [Fact]
        public void DiversionIsInsertedListedUpdatedGivenGoodsCancelledAndRemoved()
        {
            short reason = TestLookups.Add(new HIFIS_ReasonForServiceTypes { NameE = "Eviction", NameF = "Expulsion" }).ID;
            short family = TestLookups.Add(new HIFIS_DiversionDestinationTypes { NameE = "Family", NameF = "Famille" }).ID;
            int parent = TestClients.Create(auth, "Dora", "Diversion");
            int child = TestClients.Create(auth, "Dean", "Diversion", age: 8);

            WCFValidationResult inserted = service.Insert(new Diversion
            {
                OrganizationID = 1, ReasonForServiceTypeID = reason, NumberOfAdults = 1, NumberOfChildren = 1, Comments = "staying with sister",
                PrimaryClientID = parent, ClientsFamilyIDs = new List<int> { child }, AssociatedProgramIDs = new List<int>(),
                DiversionDateTime = DateTime.Now, CaseWorkerID = 2, DiversionStory = "lost lease", ExpectedDestinationTypeID = family,
                ScheduledFollowUpDate = DateTime.Today.AddDays(-1), DiversionStatusTypeID = 5, StepID = 1, WorkFlowCompletedYN = "N"
            }, auth);
            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
            int diversionID = ((Diversion)inserted.Result).DiversionID;

            Diversion read = service.Get(diversionID, auth);
            Assert.Equal("lost lease", read.DiversionStory);
            Assert.Equal("staying with sister", read.Comments);
            Assert.Equal(parent, read.PrimaryClientID);
            Assert.Equal(child, Assert.Single(read.ClientsFamily).ClientID);
            Assert.Equal(1, read.StepID);

            PagedList<Diversion> page = service.GetPagedList(auth, new DiversionFilter { ClientID = parent, OrderColumn = "client", OrderDescending = false }, new Pagination { Take = 10 });
            Diversion listed = Assert.Single(page.List);
            Assert.Equal("Family", listed.ExpectedDestinationTypeName);
            Assert.Equal("Pending", listed.DiversionStatusTypeName);
            Assert.Equal("Administrator, HIFIS", listed.CaseWorkerName);
            Assert.Contains(service.GetPagedList(auth, new DiversionFilter { ClientID = parent, FrontDesk = true, PastFollowUp = true, OrderColumn = "status", OrderDescending = true }, new Pagination { Take = 10 }).List,
                d => d.DiversionID == diversionID);
            Assert.True(service.GetDiversionCounts(auth).Single(c => c.DiversionCountStatus == HIFIS.ENUMS.CommonClasses.DiversionCountTypes.PastFollowUp).DiversionCount >= 1);

            read.ClientsFamilyIDs = new List<int> { child };
            read.DiversionStatusTypeID = 1;
            read.Comments = "moved in with sister";
            read.StepID = 2;
            WCFValidationResult updated = service.Update(read, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            read = service.Get(diversionID, auth);
            Assert.Equal(1, read.DiversionStatusTypeID);
            Assert.Equal("moved in with sister", read.Comments);
            Assert.Equal(2, read.StepID);

            short reasonForGoods = TestLookups.Add(new HIFIS_ReasonForGoodsActivityTypes { NameE = "Diversion support", NameF = "Soutien" }).ID;
            short bus = TestLookups.Add(new HIFIS_GoodsTypes { NameE = "Bus ticket", NameF = "Billet d'autobus" }).ID;
            short each = TestLookups.Add(new HIFIS_UnitOfMeasureTypes { NameE = "Ticket", NameF = "Billet" }).ID;
            Func<IGoodsAndServices_Service> goods = () => (IGoodsAndServices_Service)Activator.CreateInstance(typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.GoodsAndServices_Service", true));
            WCFValidationResult given = goods().InsertDiversionGood(new GoodsAndServices
            {
                OrganizationID = 1, ServiceTypeID = 31, DateStart = DateTime.Today, ReasonForGoodsActivityTypeID = reasonForGoods, DiversionID = diversionID,
                GoodItemID = bus, UnitOfMeasureTypeID = each, Good = new Good { UnitPrice = 3.25m }, ClientIDs = new List<int> { parent }
            }, false, auth);
            Assert.True(given.Success, string.Join("; ", given.ValidationMessages));
            read = service.Get(diversionID, auth);
            Assert.Equal(((Diversion)given.Result).GoodsActivitiesID, read.GoodsActivitiesID);
            Assert.Equal(3.25m, Assert.Single(goods().GetListGood(read.GoodsActivitiesID, auth)).UnitPrice);

            short housingSearch = TestLookups.Add(new HIFIS_ActivitiesTypes { NameE = "Housing search", NameF = "Recherche de logement" }).ID;
            Func<IActivitiesService> activities = () => (IActivitiesService)Activator.CreateInstance(typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.ActivityService", true));
            WCFValidationResult done = activities().InsertDiversionActivity(new GoodsAndServices
            {
                ServiceID = read.serviceIDgs, GoodsActivitiesID = read.GoodsActivitiesID, OrganizationID = 1, ServiceTypeID = 31, DateStart = DateTime.Today,
                ReasonForGoodsActivityTypeID = reasonForGoods, DiversionID = diversionID, ActivityItemID = housingSearch, Activity = new Activity { Minutes = 45 },
                ClientIDs = new List<int> { parent }
            }, false, auth);
            Assert.True(done.Success, string.Join("; ", done.ValidationMessages));
            Assert.Equal(45, Assert.Single(activities().GetList(read.GoodsActivitiesID, auth)).Minutes);

            Assert.True(service.Cancel(diversionID, auth).Success);
            Assert.Equal(6, service.Get(diversionID, auth).DiversionStatusTypeID);

            Assert.True(service.Remove(diversionID, auth).Success);
            Assert.Empty(service.GetPagedList(auth, new DiversionFilter { ClientID = parent, OrderColumn = "caseworker", OrderDescending = true }, new Pagination { Take = 10 }).List);
        }

        [Fact]
        public void WorkFlowStepsAreListedAndUpdated()
        {
            short stepID = TestLookups.Add(new HIFIS_DiversionWorkFlowSteps { TitleE = "Explore options", TitleF = "Explorer les options",
                DescriptionE = "Ask about family and friends", DescriptionF = "Demander la famille et les amis" }).StepID;

            Assert.Contains(service.GetWorkFlowSteps(auth), s => s.StepID == stepID && s.Title == "Explore options");
            DiversionWorkFlowSteps step = service.GetWorkFlowStep(stepID, auth);
            Assert.Equal("Ask about family and friends", step.Description);

            step.TitleE = "Explore safe options";
            WCFValidationResult updated = service.UpdateWorkFlowStep(step, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            Assert.Equal("Explore safe options", service.GetWorkFlowStep(stepID, auth).TitleE);
        }
    }
}
