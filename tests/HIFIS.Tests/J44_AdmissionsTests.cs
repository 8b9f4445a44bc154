/*
 * Drives the admissions service through booking in, listing, moving a client to another bed,
 * booking out, block book-out and refusing an overlapping historical stay. Each test first builds
 * its own shelter with one room of three beds and signs in at it. Counts of free and published
 * beds therefore start at three and no other test touches them. NewStay fills the fields a book-in
 * uses, with a start two hours back. PublishedBeds reads the bed-availability JSON and uses a
 * regular expression to pull the bed count for one shelter name, so tests can check the count
 * after each booking change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.DOMAIN.ca.hifis.services;
using HIFIS.ENUMS.Labels;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J44: admissions: book in, stays, available beds, views, change bed, book out, bed availability (AdmissionsService).</summary>
    public class J44_AdmissionsTests
    {
        // a new service object per call, as the host makes one per call
        private static AdmissionsService service => new AdmissionsService();
        /// <summary>
        /// Like the admissions service, a new organization service is made on every access.
        /// </summary>
        private static OrganizationService organizations => new OrganizationService();
        private const short NeedsShelter = 1;  // seeded reason for service
        /// <summary>A shelter of its own with one room of three beds (OrganizationService); the caller signed in at it.</summary>
        private static Authentication SignInAtShelter(string name, out int roomID, out int[] bedIDs)
        {
            Authentication auth = TestSession.SignIn();
            // The returned ObjectID is used as the new shelter's ID. AllowConcurrentStays "N" is
            // the setting the historical-stay test relies on.
            WCFValidationResult org = organizations.UpdateOrganization(new OrganizationTombstone
            {
                Name = name, ClusterID = 1, JoinCluster = true, Active = "Y", AllowConcurrentStays = "N", ServiceProviderTypeID = 40,
                CanSeeMale = true, CanSeeFemale = true, CanSeeYouth = true, CanSeeChildren = true, ChildhoodAge = 15, YouthAge = 24, SeniorAge = 65,
                FamilyHeadAgeMin = 16, GendersServed = new List<short> { 1, 2 }, OrgAttributes = new List<short>(), ServicesOffered = new List<short>(),
                AddressDetails = new Address { AddressLn1 = "1 Shelter Road", CountryID = 1, ProvinceID = 9, CityID = 10, MetaDataSearch = "1 shelter road", GeoRegionIDs = new List<short>() }
            }, auth);
            Assert.True(org.Success, string.Join("; ", org.ValidationMessages));
            int orgID = (int)org.ObjectID;
            // One room named from "Room " with StartIndex 1 becomes "Room 1", the name asserted
            // later; Single on the next line holds because the new shelter has only this room.
            Assert.True(organizations.AddRoom(new RoomTombstone { ShelterID = orgID, Name = "Room ", ActiveYN = "Y", NumberOfRoomsToAdd = 1, StartIndex = 1 }, auth).Success);
            roomID = organizations.GetRoomsForOrg(orgID, auth).Single().ID;
            // Three beds named from "Bed " with StartIndex 1 become "Bed 1" to "Bed 3".
            Assert.True(organizations.AddBed(new BedTombstone { RoomID = roomID, Name = "Bed ", BedTypeID = 1, BedStatusTypeID = 1,
                ActiveYN = "Y", OverflowYN = "N", MobileYN = "N", NumberOfBedsToAdd = 3, StartIndex = 1 }, auth).Success);
            // Sorting by name lines bedIDs[0] to bedIDs[2] up with "Bed 1" to "Bed 3". String
            // order keeps this true only for up to nine beds, because "Bed 10" would sort before
            // "Bed 2".
            bedIDs = organizations.GetBedsList(roomID, 0, 10, auth).BedTombstones.OrderBy(b => b.Name).Select(b => b.ID).ToArray();
            auth.CurrentOrgID = orgID; // as ValidateUser signs a caller in at the shelter it names
            return auth;
        }

        private static Stay NewStay(Authentication auth, int clientID, int roomID, int bedID)
        {
            // The start lies two hours back; the bed move later sends a start one hour back, which
            // is still after it.
            return new Stay { PrimaryClientID = clientID, OrganizationID = auth.CurrentOrgID, ServiceTypeID = 1, ReasonForServiceTypeID = NeedsShelter,
                RoomID = roomID, BedID = bedID, DateStart = DateTime.Now.AddHours(-2), ClientFamilyIDs = new List<int>() };
        }

        /// <summary>The beds the shelter last published, as the bed-availability stand-in lists them: one entry per shelter.</summary>
        private static int PublishedBeds(string shelter)
        {
            // The whole list comes back as one JSON string, and the shelter is found in it by
            // name.
            string json = new BedAvailability().GetBedAvailabilityListJSON(Guid.Empty);
            // The pattern needs "Name" followed directly by "Beds", so "Name":"J44 Shelter
            // ab12cd","Beds":1 yields 1. Assert.Single fails if the shelter appears zero times or
            // more than once. The name is not regex-escaped, so it must stay letters, digits and
            // spaces.
            Match site = Assert.Single(Regex.Matches(json, "\"Name\":\"" + shelter + "\",\"Beds\":(\\d+)").Cast<Match>());
            return int.Parse(site.Groups[1].Value);
        }

        [Fact]
        public void ClientsAreBookedInListedMovedAndBookedOut()
        {
            // Six hex characters from a new GUID keep the shelter name, and with it the published
            // entry, unique to this run.
            string name = "J44 Shelter " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Authentication auth = SignInAtShelter(name, out int roomID, out int[] beds);
            int ann = TestClients.Create(auth, "Ann", "J44booked");
            int bob = TestClients.Create(auth, "Bob", "J44booked");
            // All three beds are free before any stay exists.
            Assert.Equal(3, service.GetAvailableBedsInfo(auth).Count);

            Stay annIn = NewStay(auth, ann, roomID, beds[0]);
            // The place lies in region 3, which is asserted below as ReferredToGeoID.
            annIn.ReferredToID = J24_PlacesTests.PlaceInRegion(auth, "J44 Clinic", 3);
            // Both stays are booked in one Insert call that takes a list.
            WCFValidationResult booked = service.Insert(new List<Stay> { annIn, NewStay(auth, bob, roomID, beds[1]) }, auth);
            Assert.True(booked.Success, string.Join(" | ", booked.ValidationMessages));

            // the stays, in the table and graphical views and the client's stays; the beds taken; the beds published
            List<Stay> table = service.GetBookedInListForTable(auth);
            // Joining each first name with its bed name and sorting the results makes the check
            // independent of list order.
            Assert.Equal(new[] { "Ann Bed 1", "Bob Bed 2" }, table.Select(s => s.PrimaryClientInfo.FirstName + " " + s.BedName).OrderBy(s => s).ToArray());
            Assert.All(table, s => Assert.Equal("Needs Shelter", s.ReasonForServiceName));
            // The graphical view is compared without sorting, so it must come back in bed order.
            Assert.Equal(new[] { beds[0], beds[1] }, service.GetBookedInListForGraphicalView(auth).Select(s => s.BedID.Value).ToArray());
            // The client's single admission supplies the StayID, and GetStay reads the full stay
            // from it.
            Stay annStay = service.GetStay((int)Assert.Single(service.GetClientAdmissions(ann, false, auth)).StayID, false, auth);
            Assert.Equal(ann, annStay.PrimaryClientID);
            Assert.Equal("Room 1", annStay.RoomName);
            Assert.Equal((short)3, annStay.ReferredToGeoID);  // referred to a place, from none
            // Free beds come back as "roomID/bedID" strings, so room 12 with bed 35 gives "12/35".
            // With the first two beds taken, only the third is left.
            Assert.Equal(new[] { roomID + "/" + beds[2] }, service.GetAvailableBedsInfo(auth).Select(b => (string)b.Value));
            // One of the three beds is published as free.
            Assert.Equal(1, PublishedBeds(name));
            Assert.Equal(1, Assert.Single(organizations.GetShelters(new List<int> { auth.CurrentOrgID }, true, auth).ShelterTombstones).TotalAvailableRooms);
            // The name search narrows the statistics to this shelter: 3 beds in all and 1
            // available.
            AdmissionsStatistics statistics = Assert.Single(service.GetAdmissionsStatistics(auth, new BaseFilters { StringSearch = name }, new Pagination { Take = 10 }).List);
            Assert.Equal(3, statistics.TotalBedsCount);
            Assert.Equal(1, statistics.AvailableBeds);

            // Ann moves to the free bed
            annStay.BedID = beds[2];
            // The bed change carries a new start time. The check two lines down shows that the old
            // bed, beds[0], is freed.
            annStay.DateStart = DateTime.Now.AddHours(-1);
            WCFValidationResult moved = service.ChangeClientBed(annStay, auth);
            Assert.True(moved.Success, string.Join(" | ", moved.ValidationMessages));
            Assert.Equal(beds[2], service.GetStay((int)annStay.StayID, false, auth).BedID);
            Assert.Equal(new[] { roomID + "/" + beds[0] }, service.GetAvailableBedsInfo(auth).Select(b => (string)b.Value));

            // Bob leaves
            Stay bobStay = service.GetStay((int)table.Single(s => s.PrimaryClientID == bob).StayID, false, auth);
            bobStay.DateEnd = DateTime.Now;
            bobStay.ReasonForDischargeTypeID = 1;
            // The stay is sent with the end date and discharge reason set just above.
            WCFValidationResult bookedOut = service.BookOut(bobStay, auth);
            Assert.True(bookedOut.Success, string.Join(" | ", bookedOut.ValidationMessages));
            Assert.NotNull(service.GetStay((int)bobStay.StayID, false, auth).DateEnd);
            Assert.Equal(new[] { ann }, service.GetBookedInListForTable(auth).Select(s => s.PrimaryClientID));
            // Booking out frees one more bed, so 1 + 1 gives 2 free.
            Assert.Equal(2, service.GetAvailableBedsInfo(auth).Count);
            // The published count follows the book-out and goes from 1 to 2.
            Assert.Equal(2, PublishedBeds(name));
        }

        /// <summary>
        /// A block book-out frees the clients' beds and publishes the shelter's beds under the site ID that booking in and out
        /// publish them under.
        /// </summary>
        [Fact]
        public void BlockBookOutFreesTheBedsAndPublishesThem()
        {
            string name = "J44 Block " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Authentication auth = SignInAtShelter(name, out int roomID, out int[] beds);
            int ann = TestClients.Create(auth, "Ann", "J44block");
            int bob = TestClients.Create(auth, "Bob", "J44block");
            Assert.True(service.Insert(new List<Stay> { NewStay(auth, ann, roomID, beds[0]) }, auth).Success);

            // Only the booked-in client's ID is listed; the stay ends and its bed is freed.
            WCFValidationResult blocked = service.BlockBookout(new List<int> { ann }, 1, auth);
            Assert.True(blocked.Success, string.Join(" | ", blocked.ValidationMessages));
            Assert.Empty(service.GetBookedInListForTable(auth));
            Assert.Equal(3, service.GetAvailableBedsInfo(auth).Count);
            // All three beds are published as free again.
            Assert.Equal(3, PublishedBeds(name));

            Assert.True(service.Insert(new List<Stay> { NewStay(auth, bob, roomID, beds[1]) }, auth).Success);
            // Booking in again lowers the published count from 3 to 2.
            Assert.Equal(2, PublishedBeds(name));

            // a stay booked with a family member
            int cy = TestClients.Create(auth, "Cy", "J44block");
            // At age 10 the second client is a child family member.
            int dee = TestClients.Create(auth, "Dee", "J44block", age: 10);
            // The family stay reuses beds[0], which the block book-out freed.
            Stay family = NewStay(auth, cy, roomID, beds[0]);
            family.ClientFamilyIDs.Add(dee);
            Assert.True(service.Insert(new List<Stay> { family }, auth).Success);
            // Only the primary client is named, yet the check below expects the whole family stay
            // gone, leaving just the stay booked in at beds[1].
            WCFValidationResult familyBlocked = service.BlockBookout(new List<int> { cy }, 1, auth);
            Assert.True(familyBlocked.Success, string.Join(" | ", familyBlocked.ValidationMessages));
            Assert.Equal(new[] { bob }, service.GetBookedInListForTable(auth).Select(s => s.PrimaryClientID));
        }

        /// <summary>At a shelter that does not allow concurrent stays, a historical stay within a stay the client already has is refused.</summary>
        [Fact]
        public void HistoricalStayOverlappingAnotherIsRefused()
        {
            // Room and beds are discarded because historical stays here carry neither.
            Authentication auth = SignInAtShelter("J44 Historical " + Guid.NewGuid().ToString("N").Substring(0, 6), out _, out _);
            int ann = TestClients.Create(auth, "Ann", "J44historical");
            // Days count from today, and each historical stay is sent with an end date and a
            // discharge reason.
            Stay Historical(int startDay, int endDay) => new Stay { PrimaryClientID = ann, OrganizationID = auth.CurrentOrgID, ServiceTypeID = 1,
                ReasonForServiceTypeID = NeedsShelter, ReasonForDischargeTypeID = 1, IsHistoricalStay = true, ClientFamilyIDs = new List<int>(),
                DateStart = DateTime.Today.AddDays(startDay), DateEnd = DateTime.Today.AddDays(endDay) };
            // The first stay runs from 10 days back to 1 day back.
            WCFValidationResult earlier = service.Insert(new List<Stay> { Historical(-10, -1) }, auth);
            Assert.True(earlier.Success, string.Join(" | ", earlier.ValidationMessages));

            // Days -6 to -4 fall inside -10 to -1, so the insert is refused with only the
            // StayOverlapping message.
            WCFValidationResult overlapping = service.Insert(new List<Stay> { Historical(-6, -4) }, auth);
            Assert.Equal(new[] { Labels.StayOverlapping }, overlapping.ValidationMessages);
            // Only the first historical stay was saved.
            Assert.Single(service.GetClientAdmissions(ann, false, auth));
        }
    }
}
