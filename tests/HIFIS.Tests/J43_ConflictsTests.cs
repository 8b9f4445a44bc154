/*
 * Tests ConflictService with three new clients. The first client is in conflict with the second,
 * with types, a location and comments. The third client is in conflict with the first. Filtering
 * by client is expected to match both sides of a conflict, so the first client appears in two
 * conflicts and the second in one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J43: conflicts (ConflictService).</summary>
    public class J43_ConflictsTests
    {
        // A new service object for every call, as the host makes them.
        private ConflictService service => new ConflictService();

        [Fact]
        public void ConflictsBetweenClientsAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int first = TestClients.Create(auth, "Firstconflict");
            int second = TestClients.Create(auth, "Secondconflict");

            // The first side is given by both client ID and person ID, the second side by person
            // ID only. Person IDs come from ClientService.GetVitals.
            WCFValidationResult inserted = service.Insert(new Conflict { FirstClientID = first, FirstPersonID = new ClientService().GetVitals(first, auth).PersonID,
                SecondPersonID = new ClientService().GetVitals(second, auth).PersonID, FirstIsVictimYN = true, DateStart = DateTime.Today, IntensityTypeID = 1,
                OrgID = 1, ConflictTypeIDs = new List<short> { 1 }, LocationTypeIDs = new List<short> { 1 }, Comments = "Argument" }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            int third = TestClients.Create(auth, "Thirdconflict");
            // Here the first client is the second party, which lets the filter checks show that
            // either side matches.
            Assert.True(service.Insert(new Conflict { FirstClientID = third, FirstPersonID = new ClientService().GetVitals(third, auth).PersonID,
                SecondPersonID = new ClientService().GetVitals(first, auth).PersonID, DateStart = DateTime.Today, IntensityTypeID = 2 }, auth).Success);

            Assert.Equal(2, service.GetList(auth, new ConflictFilter { ClientID = first }).Count);
            Conflict listed = Assert.Single(service.GetList(auth, new ConflictFilter { ClientID = second }));
            Conflict read = service.Get(listed.ConflictID, auth);
            Assert.Equal(first, read.FirstClientID);
            // SecondPersonName reads as "last name, first name", with "Test" as the first name of
            // these clients.
            Assert.Equal("Secondconflict, Test", read.SecondPersonName);
            Assert.True(read.FirstIsVictimYN);
            Assert.Equal("Argument", read.Comments);
            Assert.Equal(new short[] { 1 }, read.ConflictTypeIDs);

            read.Comments = "Argument, separated";
            // The update replaces the type set {1} with {2, 3}. The result is sorted because its
            // order is not part of what is checked.
            read.ConflictTypeIDs = new List<short> { 2, 3 };
            WCFValidationResult updated = service.Update(read, auth);
            Assert.True(updated.Success, string.Join(" | ", updated.ValidationMessages));
            read = service.Get(listed.ConflictID, auth);
            Assert.Equal("Argument, separated", read.Comments);
            Assert.Equal(new short[] { 2, 3 }, read.ConflictTypeIDs.OrderBy(t => t));

            Assert.True(service.Remove(read.ConflictID, auth).Success);
            Assert.Empty(service.GetList(auth, new ConflictFilter { ClientID = second }));
            // The first client's remaining conflict is the one with the third client. Its
            // SecondPersonName is the first client's own name, because the first client is the
            // second party there.
            Assert.Equal("Firstconflict, Test", Assert.Single(service.GetList(auth, new ConflictFilter { ClientID = first })).SecondPersonName);
        }
    }
}
