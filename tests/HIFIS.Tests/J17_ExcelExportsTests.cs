/*
 * One long test feeds records in through the business services and checks that each Excel export
 * query returns them with names and lookup labels filled in. The records are calls and visits, a
 * case, a conflict, a food bank transaction, an answered questionnaire, a room with two beds, a
 * stay and a reservation. Every export uses one filter: the first client and a window from seven
 * days before today to seven days after. Services whose classes are internal are built by name
 * through reflection.
 */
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
    /// <summary>J17: the Excel exports of calls, cases, client lists, conflicts, food bank transactions, housing history, questionnaires, reservations and stays (ExcelService).</summary>
    public class J17_ExcelExportsTests
    {
        // A new service object for every call, as the host makes them.
        private static ExcelService Service => new ExcelService();

        /// <summary>
        /// GetType with true throws if no class of that name exists in the business services
        /// assembly.
        /// </summary>
        private static T Internal<T>(string name) => (T)Activator.CreateInstance(typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices." + name, true));

        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        [Fact]
        public void ExportsListWhatTheServicesKept()
        {
            Authentication auth = TestSession.SignIn();
            short reason = 1;  // seeded: Needs Shelter
            int clientID = TestClients.Create(auth, "Exa", "Excelsheet");
            int otherID = TestClients.Create(auth, "Oscar", "Excelsheet");
            // Everything below is dated a few hours ago, today or tomorrow, all within this
            // window.
            var filter = new ExcelFilter { ClientID = clientID, DateStart = DateTime.Today.AddDays(-7), DateEnd = DateTime.Today.AddDays(7) };

            // calls and visits
            short call = 1;  // seeded: Phone Call
            // Two calls are inserted so the export must return both; the check sorts subjects
            // because their order is not fixed.
            foreach (string subject in new[] { "Intake call", "Visit" })
                Ok(new CallsVisitsLogService().Insert(new CallsVisitsLog { ClientID = clientID, ContactEventTypeID = call, OrganizationID = auth.CurrentOrgID,
                    EventDateTime = DateTime.Now.AddHours(-2), OtherPartyName = "Worker", Subject = subject, NatureOfContactTypeID = 1,
                    IncomingYN = "Y", ExResidentYN = "N", DurationMinutes = 10 }, auth));
            Assert.Equal(new[] { "Intake call", "Visit" }, Service.GetCallsVisitsLogs(filter, auth).Select(c => c.Subject).OrderBy(s => s));

            // a case
            short goal = 1;  // seeded: Find Housing
            Ok(Internal<ICaseManagementService>("CaseManagementService").InsertCase(new Case { OrganizationID = auth.CurrentOrgID, DateStart = DateTime.Today.AddDays(-1),
                PrimaryClientID = clientID, CaseStateTypeID = 1, DesiredOutcomeTypeID = goal, CaseWorkerID = 2 }, auth));
            // Single requires exactly one case for the client in the window, carrying the desired
            // outcome it was given.
            Assert.Equal(goal, Assert.Single(Service.GetCaseManagementCases(filter, auth)).DesiredOutcomeTypeID);

            // a conflict
            Ok(new ConflictService().Insert(new Conflict { FirstClientID = clientID, FirstPersonID = TestClients.PersonID(auth, clientID),
                SecondPersonID = TestClients.PersonID(auth, otherID), FirstIsVictimYN = true, DateStart = DateTime.Today, IntensityTypeID = 1, OrgID = auth.CurrentOrgID,
                ConflictTypeIDs = new List<short> { 1 }, LocationTypeIDs = new List<short> { 1 }, Comments = "Shouting" }, auth));
            // The other party's name is formatted "Last, First", so Oscar Excelsheet reads
            // "Excelsheet, Oscar".
            Assert.Equal("Excelsheet, Oscar", Assert.Single(Service.GetConflicts(filter, auth)).SecondPersonName);

            // a food bank transaction
            Ok(Internal<IFoodBanksService>("FoodBanksService").InsertTransaction(clientID, new HIFISService { ServiceTypeID = 36, OrganizationID = auth.CurrentOrgID,
                DateStart = DateTime.Today, ReasonForServiceTypeID = reason, NumberOfPeople = 1, Comments = "Hamper" }, auth));
            Assert.Equal("Hamper", Assert.Single(Service.GetFoodBankTransactions(filter, auth)).Comments);

            // an answered questionnaire
            int questionnaireID = (int)new QuestionnaireService().Insert(new Questionnaire { Name = "J17 Intake", NameF = "J17 Accueil", ActiveYN = true, OwnerOrgID = auth.CurrentOrgID,
                SelectedSPs = new List<int> { auth.CurrentOrgID } }, auth).ObjectID;
            // The question needs the new questionnaire's ID, taken from ObjectID as an int, like
            // the question's own ID used in the answer.
            int questionID = (int)new QuestionnaireService().InsertQuestion(new QuestionnaireQuestion { QuestionnaireID = questionnaireID, Question = "Where did you sleep?",
                QuestionF = "Où avez-vous dormi?", QuestionTypeID = 3, ActiveYN = true }, auth).ObjectID;
            Ok(new QuestionnaireService().AddClientQuestionnaire(new ClientQuestionnaire { ClientID = clientID, QuestionnaireID = questionnaireID, OrgID = auth.CurrentOrgID, DateAnswered = DateTime.Today,
                ClientAnswers = new List<QuestionnaireAnswer> { new QuestionnaireAnswer { QuestionID = questionID, TextValue = "Outside" } } }, auth));
            // The questionnaire history is filtered by client, questionnaire and organization, and
            // must hold exactly one answered questionnaire.
            ClientQuestionnaire history = Assert.Single(Service.GetQuestionnaireHistory(new QuestionnaireFilter { ClientID = clientID, QuestionnaireID = questionnaireID,
                OrganizationID = auth.CurrentOrgID }, auth));
            Assert.Equal("Excelsheet, Exa", history.ClientName);
            Assert.Equal("Outside", Assert.Single(history.ClientAnswers).TextValue);

            // a stay, in a bed of a new room, and a reservation for tomorrow
            Ok(new OrganizationService().AddRoom(new RoomTombstone { ShelterID = auth.CurrentOrgID, Name = "J17 Room ", ActiveYN = "Y", NumberOfRoomsToAdd = 1, StartIndex = 1 }, auth));
            // AddRoom appends the index to the name, so the prefix "J17 Room " with StartIndex 1
            // and one room gives "J17 Room 1".
            int roomID = new OrganizationService().GetRoomsForOrg(auth.CurrentOrgID, auth).Single(r => r.Name == "J17 Room 1").ID;
            // Two beds from StartIndex 1 are named "J17 Bed 1" and "J17 Bed 2".
            Ok(new OrganizationService().AddBed(new BedTombstone { RoomID = roomID, Name = "J17 Bed ", BedTypeID = 1, BedStatusTypeID = 1, ActiveYN = "Y", OverflowYN = "N",
                MobileYN = "N", NumberOfBedsToAdd = 2, StartIndex = 1 }, auth));
            int[] beds;
            // Bed IDs are read straight from the database sorted by ID, so beds[0] is the bed the
            // stay export later names "J17 Bed 1".
            using (var context = new HIFISEntities())
                beds = context.HIFIS_Beds.Where(b => b.RoomID == roomID).Select(b => b.BedID).OrderBy(b => b).ToArray();
            // The stay started an hour ago, so it is open and inside the filter window.
            Ok(new AdmissionsService().Insert(new List<Stay> { new Stay { OrganizationID = auth.CurrentOrgID, PrimaryClientID = clientID, RoomID = roomID, BedID = beds[0],
                DateStart = DateTime.Now.AddHours(-1), ReasonForServiceTypeID = reason, Comments = "Night stay" } }, auth));
            Stay stay = Assert.Single(Service.GetStayData(filter, auth), s => s.PrimaryClientID == clientID);
            Assert.Equal("J17 Bed 1", stay.BedName);
            // The reservation is for the other client, on the second bed, for tomorrow.
            Ok(new ReservationService().Insert(new Stay { OrganizationID = auth.CurrentOrgID, PrimaryClientID = otherID, RoomID = roomID, BedID = beds[1],
                DateStart = DateTime.Today.AddDays(1), ReasonForServiceTypeID = reason, IsReservation = true }, auth));
            Stay reserved = Assert.Single(Service.GetReservationData(filter, auth), r => r.PrimaryClientID == otherID);
            Assert.Equal("J17 Bed 2", reserved.BedName);
            // Reason 1 is shown by its label, "Needs Shelter".
            Assert.Equal("Needs Shelter", reserved.ReasonForServiceName);
            // the shelter's statistics, in the geo region of its address
            AdmissionsStatistics shelter = Assert.Single(Service.GetStayStatisticalData(filter, auth), s => s.OrganizationID == auth.CurrentOrgID);
            Assert.Equal((short?)1, shelter.GeoRegionID);
            // The shelter counts at least the two new beds, and the export reports no reserved
            // beds even with tomorrow's reservation.
            Assert.True(shelter.TotalBedsCount >= 2 && shelter.ReservedBeds == 0);

            // the housing history with its stays, and the client list of the cluster
            Assert.Contains(Service.GetHousingHistoryData(filter, false, auth), h => h.StayID == stay.StayID);
            // With the last argument true, the client's last name comes back as a row of asterisks
            // instead of "Excelsheet".
            ClientListByNameInfo listed = Assert.Single(Service.GetClientListByName(filter, auth, true), c => c.ClientID == clientID);
            Assert.Equal("**********", listed.LastName);
        }
    }
}
