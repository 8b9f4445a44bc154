/*
 * Drives the housing placement service. A placement is created for one or more clients seeking a
 * house type, then updated and given a failed attempt. It is then secured in a vacant unit and
 * moved into, which changes the unit's occupancy status and records the follow-up date and the
 * rent. NewPlacement, NewUnit and MovedIn build on the housing unit tests' helpers and are
 * internal static so other tests can get a placement that has already been moved into. A second
 * placement is secured through HousingUnitService.InsertAndSecure and is ended by a final attempt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.ENUMS.CommonClasses;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J54: housing placement: attempts, secure housing, move-in, notifications (HousingPlacementService).</summary>
    public class J54_HousingPlacementTests
    {
        /// <summary>A new service object for every call, as the host makes them (the class is internal: made the way WCF makes it).</summary>
        internal static IHousingPlacementService Service => (IHousingPlacementService)Activator.CreateInstance(
            typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.HousingPlacementService", true));
        /// <summary>
        /// One sign-in per test, because xUnit makes a new instance of the class for each test.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();
        /// <summary>
        /// The case worker for placements and attempts; the reads expect the name "Administrator,
        /// HIFIS".
        /// </summary>
        private const int AdminPersonID = 2;

        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        /// <summary>
        /// The first client ID becomes the primary client, every ID is listed in Clients, and
        /// NumberOfAdults is the count of IDs. At least one ID is needed, or clientIDs[0] throws. A
        /// target date of yesterday makes the placement past its placement date.
        /// </summary>
        internal static int NewPlacement(Authentication auth, short houseType, params int[] clientIDs)
        {
            WCFValidationResult inserted = Service.Insert(new HousingPlacement
            {
                ServiceProviderID = 1, PrimaryClientID = clientIDs[0], Clients = clientIDs.Select(id => new ClientReadOnlyVitals { ClientID = id }).ToList(),
                CaseWorkerID = AdminPersonID, DateSearchStarted = DateTime.Today.AddDays(-10), TargetDate = DateTime.Today.AddDays(-1),
                HousingTypesSought = new List<short> { houseType }, NumberOfAdults = (short)clientIDs.Length
            }, auth);
            Ok(inserted);
            return (int)inserted.ObjectID;
        }

        /// <summary>
        /// The unit has no landlord and a rent of 800.
        /// </summary>
        internal static int NewUnit(Authentication auth, short houseType, string street)
        {
            short status = 1;  // seeded: Vacant
            WCFValidationResult unit = new HousingUnitService().Insert(J53_HousingUnitsTests.NewUnit(houseType, status, null, street, 800m), auth);
            Ok(unit);
            return (int)unit.ObjectID;
        }

        /// <summary>A placement of the clients, housing secured in a new unit and moved in today.</summary>
        internal static HousingPlacement MovedIn(Authentication auth, string name, params int[] clientIDs)
        {
            short houseType = J53_HousingUnitsTests.HouseType(auth, name);
            int placementID = NewPlacement(auth, houseType, clientIDs);
            int houseID = NewUnit(auth, houseType, "1 " + name + " Road");
            // Housing is secured two days ago with move-in expected today. The move-in then sets a
            // follow-up 30 days ahead and a rent of 850. SecureHousing must come before
            // MoveIntoHousing.
            Ok(Service.SecureHousing(new HousingPlacement { HousePlacementID = placementID, HousingUnit = new HousingUnit { HouseID = houseID },
                DateHousingSecured = DateTime.Today.AddDays(-2), DateExpectedMoveIn = DateTime.Today }, auth));
            Ok(Service.MoveIntoHousing(DateTime.Today.AddDays(30), new ClientHousingHistory { HousePlacementID = placementID, HouseID = houseID, DateStart = DateTime.Today, LastRent = 850m }, auth));
            return Service.Get(placementID, auth);
        }

        [Fact]
        public void PlacementIsSoughtSecuredAndMovedInto()
        {
            short houseType = J53_HousingUnitsTests.HouseType(auth, "J54 Townhouse");
            short noReply = 1;  // seeded: Landlord Did Not Reply
            int primary = TestClients.Create(auth, "Pia", "Jplacement");
            int partner = TestClients.Create(auth, "Pat", "Jplacement");

            // Two clients give a placement with two adults.
            int placementID = NewPlacement(auth, houseType, primary, partner);
            HousingPlacement placement = Service.Get(placementID, auth);
            Assert.Equal(primary, placement.PrimaryClientID);
            // The IDs are sorted because the order of Clients is not part of what is checked.
            Assert.Equal(new[] { primary, partner }, placement.Clients.Select(c => c.ClientID).OrderBy(id => id));
            Assert.Equal("Administrator, HIFIS", placement.CaseWorkerName);
            Assert.Equal(new short[] { houseType }, Service.GetVitals(placementID, auth).HousingTypesSoughtIDs);
            Assert.Contains(Service.GetHousingTypeList(auth), t => Convert.ToInt32(t.Value) == houseType);
            // Filtering by the partner's ID finds the placement, so a client who is not primary
            // still matches.
            Assert.Equal(placementID, Service.GetList(auth, new HousingPlacementFilter { ClientIDs = new List<int> { partner } }).Single().HousePlacementID);
            PagedList<HousingPlacement> page = Service.GetPagedList(auth, new HousingPlacementFilter { ClientID = primary, OrderColumn = "DateStart", OrderDescending = true },
                new Pagination { Page = 0, Take = 10 });
            // A placement that has not yet been secured is expected to have PlacementStatus 1.
            Assert.Equal(1, page.List.Single().PlacementStatus);
            Assert.Contains(Service.GetNotificationList(auth, new HousingPlacementFilter { DaysPast = 7, ClientIDs = new List<int> { primary } }), n => n.HousePlacementID == placementID);
            // Only at least one is required, because other placements in the database may also be
            // past their date.
            Assert.True(Service.GetUrgentPlacementCounts(auth).Single(c => c.PlacementNotification == PlacementNotificationTypes.PastPlacementDate).PlacementCount >= 1);

            placement.TargetDate = DateTime.Today.AddDays(20);
            placement.ServiceProviderID = 1;
            placement.NextScheduledFollowUp = null;
            Ok(Service.Update(placement, auth));
            // The new target date must be kept.
            Assert.Equal(DateTime.Today.AddDays(20), Service.Get(placementID, auth).TargetDate);

            // An attempt that failed, then the unit is secured and the family moves in
            Ok(Service.InsertAttempt(new HousingPlacementAttempt { HousingPlacementID = placementID, CaseWorkerID = AdminPersonID,
                ReasonHousingNotSecuredTypeID = noReply, AttemptedDate = DateTime.Today.AddDays(-3), Comment = "No answer" }, auth));
            // The failed attempt is the placement's only attempt, so Single() returns it with its
            // comment.
            Assert.Equal("No answer", Service.GetAttempts(placementID, auth).Single().Comment);

            int houseID = NewUnit(auth, houseType, "5 J54 Road");
            Ok(Service.SecureHousing(new HousingPlacement { HousePlacementID = placementID, HousingUnit = new HousingUnit { HouseID = houseID },
                DateHousingSecured = DateTime.Today, DateExpectedMoveIn = DateTime.Today.AddDays(2) }, auth));
            placement = Service.Get(placementID, auth);
            Assert.Equal(houseID, placement.HousingUnit.HouseID);
            Assert.Equal((short)2, placement.HousingUnit.OccupancyStatus);
            // A null result is expected when the primary client may move in under this placement.
            Assert.Null(Service.CheckMoveInValidity(primary, placementID, auth));

            Ok(Service.MoveIntoHousing(DateTime.Today.AddDays(30), new ClientHousingHistory { HousePlacementID = placementID, HouseID = houseID, DateStart = DateTime.Today, LastRent = 850m }, auth));
            placement = Service.Get(placementID, auth);
            Assert.Equal(DateTime.Today, placement.DateMovedIn);
            Assert.Equal(DateTime.Today.AddDays(30), placement.NextScheduledFollowUp);
            Assert.Equal((short)3, placement.HousingUnit.OccupancyStatus);
            Assert.Equal(850m, placement.HousingUnit.Rent);
            // Both clients of the placement are counted as in the housing and in the unit.
            Assert.Equal(2, Service.GetClientsInHousingList(placementID, auth).Count);
            Assert.Equal(2, new HousingUnitService().GetClientsInUnit(houseID, auth).Count);

            // A unit added while securing another placement; a final attempt ends a placement
            int otherClient = TestClients.Create(auth, "Oli", "Jplacement");
            int other = NewPlacement(auth, houseType, otherClient);
            short status = 2;  // seeded: Ready
            HousingUnit newUnit = J53_HousingUnitsTests.NewUnit(houseType, status, null, "9 J54 Road", 700m);
            newUnit.ExpectedMoveInDate = DateTime.Today.AddDays(5);
            // The unit is inserted and secured for the other placement in one call; ObjectID is
            // the new house ID, checked on the next line.
            WCFValidationResult secured = new HousingUnitService().InsertAndSecure(newUnit, otherClient, other, auth);
            Ok(secured);
            Assert.Equal((int)secured.ObjectID, Service.Get(other, auth).HousingUnit.HouseID);
            Ok(Service.InsertAttempt(new HousingPlacementAttempt { HousingPlacementID = other, CaseWorkerID = AdminPersonID,
                ReasonHousingNotSecuredTypeID = noReply, AttemptedDate = DateTime.Today, IsFinalAttempt = true }, auth));
            Assert.True(Service.Get(other, auth).PlacementHasEnded);
        }
    }
}
