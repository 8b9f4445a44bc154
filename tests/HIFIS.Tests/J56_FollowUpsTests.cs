/*
 * Drives a housing placement through its follow-ups and checks each effect by reading it back
 * through the follow-up and placement services. Two clients move in together, and monthly
 * follow-ups then record one of them leaving and a final check that ends the follow-ups and frees
 * the unit. A follow-up is also attached to one client's housing history, and a plain follow-up is
 * attached to the placement's service; the count under that service shows which of them belong to
 * it. Each step relies on the records the earlier steps made, so the order of the steps matters.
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
    /// <summary>J56: follow-ups of a housing placement and of a housing history (FollowUpService).</summary>
    public class J56_FollowUpsTests
    {
        /// <summary>A new service object for every call, as the host makes them (the class is internal: made the way WCF makes it).</summary>
        private static IFollowUpService Service => (IFollowUpService)Activator.CreateInstance(
            typeof(ClientService).Assembly.GetType("HIFIS.DOMAIN.BusinessServices.FollowUpService", true));
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test signs in once and
        /// passes this authentication to every service call.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>
        /// Fails with the validation messages joined, so a rejected save shows its reasons instead
        /// of only false.
        /// </summary>
        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        [Fact]
        public void FollowUpsOfAPlacementAreKeptUntilTheLast()
        {
            short evicted = 1;  // seeded reason for leaving
            int primary = TestClients.Create(auth, "Fay", "Jfollowup");
            int partner = TestClients.Create(auth, "Fox", "Jfollowup");
            // The placement holds both clients, which the two names expected in the first
            // follow-up's details rely on.
            HousingPlacement placement = J54_HousingPlacementTests.MovedIn(auth, "J56 Flat", primary, partner);

            // First month: both still housed
            Ok(Service.InsertPlacementFollowUp(new FollowUpPlacement
            {
                FollowUpHeader = new FollowUp { DateOfCheck = DateTime.Today, NumberOfMonths = 1, OrganizationID = 1, ServiceID = placement.ServiceID,
                    Comments = "All well", NextScheduledFollowUp = DateTime.Today.AddDays(60) },
                ClientStillInHousingTypeID = 1, PrimaryClientID = primary, HousePlacementID = placement.HousePlacementID
            }, auth));
            // Single also checks that the service has no other follow-up yet.
            FollowUp first = Service.GetList(placement.ServiceID, auth).Single();
            Assert.Equal("All well", Service.GetFollowUp(first.FollowUpID, auth).Comments);
            FollowUpPlacement read = Service.GetPlacementFollowUp(first.FollowUpID, auth);
            Assert.Equal(placement.HousePlacementID, read.HousePlacementID);
            // Names come back as "Last, First" and are sorted, so the order in which the service
            // returns them does not matter.
            Assert.Equal(new[] { "Jfollowup, Fay", "Jfollowup, Fox" }, read.FollowUpDetailsList.Select(d => d.ClientName).OrderBy(n => n));
            Assert.All(Service.GetPlacementFollowUpDetailsList(first.FollowUpID, auth), d => Assert.Equal((short)1, d.StillInHousingTypeID));
            // Saving the follow-up carries its next scheduled date over to the placement itself.
            Assert.Equal(DateTime.Today.AddDays(60), J54_HousingPlacementTests.Service.Get(placement.HousePlacementID, auth).NextScheduledFollowUp);
            // Fay's house record is kept both to list its follow-ups here and to attach the
            // housing-history follow-up later.
            int clientHouseID = read.FollowUpDetailsList.Single(d => d.ClientName == "Jfollowup, Fay").ClientHouseID;
            Assert.Equal(new[] { first.FollowUpID }, Service.GetClientHouseFollowUpList(clientHouseID, auth).Select(f => f.FollowUpID));

            first.Comments = "All well, rent paid";
            Ok(Service.UpdateFollowUp(first, auth));
            Assert.Equal("All well, rent paid", Service.GetFollowUp(first.FollowUpID, auth).Comments);

            // Second month: the partner has left; third: the final follow-up frees the unit
            Ok(Service.InsertPlacementFollowUp(new FollowUpPlacement
            {
                FollowUpHeader = new FollowUp { DateOfCheck = DateTime.Today, NumberOfMonths = 2, OrganizationID = 1, ServiceID = placement.ServiceID },
                ClientStillInHousingTypeID = 1, PrimaryClientID = primary, HousePlacementID = placement.HousePlacementID,
                ClientsThatHaveLeftIDs = new List<int> { partner }, ReasonLeftHousing = evicted, DateLeftHousing = DateTime.Today
            }, auth));
            // Naming the partner among those who left takes them out of the placement, leaving
            // only the primary client.
            Assert.Equal(new[] { primary }, J54_HousingPlacementTests.Service.GetClientsInHousingList(placement.HousePlacementID, auth).Select(c => Convert.ToInt32(c.Value)));
            Ok(Service.InsertPlacementFollowUp(new FollowUpPlacement
            {
                FollowUpHeader = new FollowUp { DateOfCheck = DateTime.Today, NumberOfMonths = 3, OrganizationID = 1, ServiceID = placement.ServiceID },
                ClientStillInHousingTypeID = 1, PrimaryClientID = primary, HousePlacementID = placement.HousePlacementID, IsFinalFollowUp = true, HouseNowAvailable = true
            }, auth));
            // The assertion compares in order, so GetList must return the three follow-ups as
            // months 1, 2, 3.
            Assert.Equal(new int?[] { 1, 2, 3 }, Service.GetList(placement.ServiceID, auth).Select(f => f.NumberOfMonths));
            HousingPlacement ended = J54_HousingPlacementTests.Service.Get(placement.HousePlacementID, auth);
            // The final follow-up, with HouseNowAvailable set, closes the placement's follow-ups
            // and changes the unit's occupancy status.
            Assert.True(ended.FollowUpsCompleted);
            Assert.Equal((short)1, ended.HousingUnit.OccupancyStatus);

            // A follow-up of a housing history
            Ok(Service.InsertHousingHistoryFollowUp(new FollowUpHousingHistory { ClientHouseID = clientHouseID,
                FollowUpHeader = new FollowUp { DateOfCheck = DateTime.Today, OrganizationID = 1, Comments = "Checked by phone" } }, auth));
            Ok(Service.InsertFollowUp(new FollowUp { DateOfCheck = DateTime.Today, OrganizationID = 1, ServiceID = placement.ServiceID, NumberOfMonths = 4, Comments = "Extra" }, auth));
            // Three placement follow-ups plus the plain one just made give 4; the housing-history
            // follow-up is not among them.
            Assert.Equal(4, Service.GetList(placement.ServiceID, auth).Count);
        }
    }
}
