/*
 * Books a new client into a bed of their own so that a stay exists, then adds two chores to that
 * stay. It checks the list, a read, an update and a delete through ChoresService. The
 * StayPeriodInfo returned by BookIn is placed on each Chore. The chore read back reports the same
 * StayID and organization 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J39: chores (ChoresService). A chore belongs to a stay: the client is booked into a bed of organization 1 first.</summary>
    public class J39_ChoresTests
    {
        // A new service object for every call, as the host makes them.
        private ChoresService service => new ChoresService();

        [Fact]
        public void ChoresOfAStayAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Chores");
            StayPeriodInfo stay = BookIn(auth, clientID);

            foreach (string description in new[] { "Dishes", "Laundry" })
            {
                WCFValidationResult inserted = service.Insert(new Chore { ClientID = clientID, ChoreTypeID = 1, DateStart = DateTime.Today,
                    MinutesToDate = 30, Description = description, Stay = stay }, auth);
                Assert.True(inserted.Success && inserted.ObjectID != null, string.Join(" | ", inserted.ValidationMessages));
            }

            // A null filter lists all the client's chores. The filter on organization 1 below also
            // finds them, because the stay is in that organization.
            Assert.Equal(new[] { "Dishes", "Laundry" }, service.GetList(clientID, null, auth).Select(c => c.Description).OrderBy(d => d));
            Chore read = service.Get(service.GetList(clientID, new ChoresFilter { OrganizationID = 1 }, auth).Single(c => c.Description == "Dishes").ChoreID, auth);
            Assert.Equal(30, read.MinutesToDate);
            Assert.Equal(stay.StayID, read.Stay.StayID);
            Assert.Equal(1, read.OrganizationID);

            // MinutesToDate goes from 30 to 45 and DateEnd is set to today; both values are read
            // back after the update.
            read.MinutesToDate = 45;
            read.DateEnd = DateTime.Today;
            Assert.True(service.Update(read, auth).Success);
            read = service.Get(read.ChoreID, auth);
            Assert.Equal(45, read.MinutesToDate);
            Assert.Equal(DateTime.Today, read.DateEnd);

            // Deleting "Dishes" leaves "Laundry" as the client's only chore.
            Assert.True(service.Delete(read.ChoreID, auth).Success);
            Assert.Equal(new[] { "Laundry" }, service.GetList(clientID, null, auth).Select(c => c.Description));
        }

        /// <summary>A room and bed of its own in organization 1 (OrganizationService), the client booked into it (AdmissionsService).</summary>
        private static StayPeriodInfo BookIn(Authentication auth, int clientID)
        {
            var organizations = new OrganizationService();
            // AddRoom appends the index to Name: "J39 Room " with one room from StartIndex 1 gives
            // "J39 Room 1", the name looked up next. Single requires exactly one room of that name
            // in organization 1.
            Assert.True(organizations.AddRoom(new RoomTombstone { ShelterID = 1, Name = "J39 Room ", ActiveYN = "Y", NumberOfRoomsToAdd = 1, StartIndex = 1 }, auth).Success);
            int roomID = new OrganizationService().GetRoomsForOrg(1, auth).Single(r => r.Name == "J39 Room 1").ID;
            // The bed is added the same way, producing "J39 Bed 1" in the new room.
            Assert.True(new OrganizationService().AddBed(new BedTombstone { RoomID = roomID, Name = "J39 Bed ", BedTypeID = 1, BedStatusTypeID = 1,
                ActiveYN = "Y", OverflowYN = "N", MobileYN = "N", NumberOfBedsToAdd = 1, StartIndex = 1 }, auth).Success);
            // The new room holds only this bed, so Single on the first page of up to 10 beds finds
            // it.
            int bedID = new OrganizationService().GetBedsList(roomID, 0, 10, auth).BedTombstones.Single().ID;

            // The stay starts two hours ago, so the client is in the bed now. The empty
            // ClientFamilyIDs books the client alone.
            WCFValidationResult booked = new AdmissionsService().Insert(new List<Stay> { new Stay { PrimaryClientID = clientID, OrganizationID = 1,
                ServiceTypeID = 1, RoomID = roomID, BedID = bedID, DateStart = DateTime.Now.AddHours(-2), ClientFamilyIDs = new List<int>() } }, auth);
            Assert.True(booked.Success, string.Join(" | ", booked.ValidationMessages));
            // Single requires the client's only stay period to be the one just booked.
            return Assert.Single(new AdmissionsService().GetStayPeriodInfoForClient(clientID, auth));
        }
    }
}
