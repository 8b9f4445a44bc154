/*
 * Tests the reservation service, where a reservation is a Stay with IsReservation set and a
 * pending status. Each test makes a two-bed room in organization 1 and new clients, so lists
 * filtered by client see only that test's reservations. The first test inserts, reads, updates,
 * clones and removes a reservation. The second checks that a family reservation also appears among
 * the child's admissions. The third checks that a held bed, or a second reservation for the same
 * client, yields a warning and is not saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J45: reservations of a room and bed, in Stay terms (ReservationService).</summary>
    public class J45_ReservationsTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private ReservationService service => new ReservationService();
        /// <summary>
        /// xUnit makes a new class instance for each test, so this initializer signs in once per
        /// test.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>A room with two beds in organization 1, made through OrganizationService as its callers make them.</summary>
        private (int room, int[] beds) RoomWithBeds(string name)
        {
            // Organization 1 is shared by other tests, so the new room is found by its full name,
            // "<name> 1". Single requires exactly one room with that name among the first 1000
            // listed.
            Assert.True(new OrganizationService().AddRoom(new RoomTombstone { ShelterID = 1, Name = name + " ", ActiveYN = "Y", NumberOfRoomsToAdd = 1, StartIndex = 1 }, auth).Success);
            int roomID = new OrganizationService().GetRoomsList(1, true, 0, 1000, auth).RoomTombstones.Single(r => r.Name == name + " 1").ID;
            Assert.True(new OrganizationService().AddBed(new BedTombstone { RoomID = roomID, Name = "Bed ", BedTypeID = 1, BedStatusTypeID = 1,
                ActiveYN = "Y", OverflowYN = "N", MobileYN = "N", NumberOfBedsToAdd = 2, StartIndex = 1 }, auth).Success);
            // Ordering by name puts "Bed 1" first and "Bed 2" second.
            return (roomID, new OrganizationService().GetBedsList(roomID, 0, 10, auth).BedTombstones.OrderBy(b => b.Name).Select(b => b.ID).ToArray());
        }

        /// <summary>
        /// The expected book-out is one day after the start.
        /// </summary>
        private static Stay NewReservation(int clientID, int roomID, int bedID, DateTime start)
        {
            return new Stay
            {
                OrganizationID = 1, PrimaryClientID = clientID, DateStart = start, ExpectedBookOutDate = start.AddDays(1), ReasonForServiceTypeID = 47,
                RoomID = roomID, BedID = bedID, IsReservation = true, ReservationStatusTypeID = (short)ReservationStatusTypes.Pending, Comments = "late arrival"
            };
        }

        [Fact]
        public void ReservationIsInsertedReadUpdatedClonedAndRemoved()
        {
            var (roomID, beds) = RoomWithBeds("J45 Reservations");
            int clientID = TestClients.Create(auth, "Rita", "Reserved");
            // Tomorrow at 18:00 puts the reservation in the future.
            DateTime tomorrow = DateTime.Today.AddDays(1).AddHours(18);

            Stay reservation = NewReservation(clientID, roomID, beds[0], tomorrow);
            reservation.ReferredToID = J24_PlacesTests.PlaceInRegion(auth, "J45 Drop-in", 2);
            WCFValidationResult inserted = service.Insert(reservation, auth);
            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
            // The new client has only this reservation, so the list holds exactly one entry.
            Stay listed = Assert.Single(service.GetList(auth, new ReservationFilter { ClientID = clientID }));

            Stay read = service.Get((int)listed.StayID, auth);
            Assert.True(read.IsReservation);
            Assert.Equal(clientID, read.PrimaryClientID);
            Assert.Equal(tomorrow, read.DateStart);
            Assert.Equal("J45 Reservations 1", read.RoomName);
            Assert.Equal("Bed 1", read.BedName);
            Assert.Equal("late arrival", read.Comments);
            Assert.Equal((short)2, read.ReferredToGeoID);  // referred to a place, from none
            Assert.Equal((short)ReservationStatusTypes.Pending, read.ReservationStatusTypeID);

            // Moving to beds[1] must read back as "Bed 2".
            read.BedID = beds[1];
            read.Comments = "arrives after work";
            read.ExpectedBookOutDate = tomorrow.AddDays(2);
            WCFValidationResult updated = service.Update(read, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            read = service.Get((int)listed.StayID, auth);
            Assert.Equal("Bed 2", read.BedName);
            Assert.Equal("arrives after work", read.Comments);
            Assert.Equal(tomorrow.AddDays(2), read.ExpectedBookOutDate);

            // Clone with 2 leaves three reservations, starting tomorrow, tomorrow + 1 day and
            // tomorrow + 2 days, each on Bed 2. The copies therefore fall on the following days.
            WCFValidationResult cloned = service.Clone((int)listed.StayID, 2, auth);
            Assert.True(cloned.Success, string.Join("; ", cloned.ValidationMessages));
            List<Stay> all = service.GetList(auth, new ReservationFilter { ClientID = clientID, OrganizationID = 1 });
            // The expected order is latest start first.
            Assert.Equal(new[] { tomorrow.AddDays(2), tomorrow.AddDays(1), tomorrow }, all.Select(s => s.DateStart).ToArray());
            Assert.All(all, s => Assert.Equal("Bed 2", s.BedName));
            // A count of 10 is refused with only the InvalidNumber message.
            Assert.Equal(Labels.InvalidNumber, service.Clone((int)listed.StayID, 10, auth).ValidationMessages.Single());

            // Removing the original leaves the two copies, which are still listed latest first.
            Assert.True(service.Remove((int)listed.StayID, auth).Success);
            Assert.Equal(new[] { tomorrow.AddDays(2), tomorrow.AddDays(1) }, service.GetList(auth, new ReservationFilter { ClientID = clientID }).Select(s => s.DateStart).ToArray());
            // removing it again is an error, not a fault
            Assert.Equal(ValidationResultCode.Error, service.Remove((int)listed.StayID, auth).ValidationResultCode);
        }

        [Fact]
        public void ReservationForAFamilyIsListedForEachMember()
        {
            var (roomID, beds) = RoomWithBeds("J45 Family");
            int parent = TestClients.Create(auth, "Pam", "Familyres");
            // At age 9 the client is a child member of the family.
            int child = TestClients.Create(auth, "Kit", "Familyres", age: 9);
            Stay reservation = NewReservation(parent, roomID, beds[0], DateTime.Today.AddDays(1).AddHours(19));
            reservation.ClientFamilyIDs = new List<int> { child };
            WCFValidationResult inserted = service.Insert(reservation, auth);
            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));

            var admissions = new AdmissionsService();
            // With true as the second argument, the parent's admissions hold the reservation. The
            // child's list must show the same StayID, so one reservation covers both.
            long reservationID = Assert.Single(admissions.GetClientAdmissions(parent, true, auth)).StayID;
            Assert.Equal(reservationID, Assert.Single(admissions.GetClientAdmissions(child, true, auth)).StayID);
        }

        [Fact]
        public void BedHeldOrClientAlreadyReservedIsAWarning()
        {
            var (roomID, beds) = RoomWithBeds("J45 Conflicts");
            int first = TestClients.Create(auth, "Fred", "Firstcome");
            int second = TestClients.Create(auth, "Sam", "Secondcome");
            // Tomorrow at 20:00, on the first bed, for the first client.
            DateTime tomorrow = DateTime.Today.AddDays(1).AddHours(20);
            Assert.True(service.Insert(NewReservation(first, roomID, beds[0], tomorrow), auth).Success);

            // Another client asking for the same bed at the same time gets a Warning with
            // SelectedBedInUse.
            WCFValidationResult bedHeld = service.Insert(NewReservation(second, roomID, beds[0], tomorrow), auth);
            Assert.Equal(ValidationResultCode.Warning, bedHeld.ValidationResultCode);
            Assert.Equal(Labels.SelectedBedInUse, bedHeld.ValidationMessages.Single());

            // The same client asking one hour later on the same bed is reported as
            // ReservationConflict, not as a bed in use.
            WCFValidationResult alreadyReserved = service.Insert(NewReservation(first, roomID, beds[0], tomorrow.AddHours(1)), auth);
            Assert.Equal(ValidationResultCode.Warning, alreadyReserved.ValidationResultCode);
            Assert.Equal(Labels.ReservationConflict, alreadyReserved.ValidationMessages.Single());

            // Neither warned insert was saved: the second client has none, and the first still has
            // one pending reservation.
            Assert.Empty(service.GetList(auth, new ReservationFilter { ClientID = second }));
            Assert.Single(service.GetList(auth, new ReservationFilter { ClientID = first, FilterByStatusTypeID = (short)ReservationStatusTypes.Pending }));
        }
    }
}
