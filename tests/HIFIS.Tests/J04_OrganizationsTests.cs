/*
 * xUnit tests for OrganizationService. They create organizations through NewOrganization, then
 * cover reading, listing, updating, and the separate settings read and write; rooms and beds, with
 * the bed's status history and removal; and the mandatory and read-only fields set per
 * organization, plus copying them to another organization. Each test instance signs in once
 * through the auth field, and each call makes a new service object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J4: organizations, rooms, beds, bed status history, mandatory fields and settings (OrganizationService).</summary>
    public class J04_OrganizationsTests
    {
        // a new service object per call, as the host makes one per call
        private static OrganizationService service => new OrganizationService();
        /// <summary>
        /// xUnit makes a new instance for each test, so every test signs in afresh.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>
        /// UpdateOrganization is called with no organization ID and with every field it needs, and
        /// the new organization's ID is returned.
        /// </summary>
        private int NewOrganization(string name, int? parentID = null)
        {
            WCFValidationResult created = service.UpdateOrganization(new OrganizationTombstone
            {
                Name = name, ParentOrganizationID = parentID, ClusterID = 1, JoinCluster = true, Active = "Y", AllowConcurrentStays = "N",
                ServiceProviderTypeID = 40, Telephone1 = "613-555-0100", CanSeeMale = true, CanSeeFemale = true, CanSeeYouth = true,
                CanSeeChildren = true, ChildhoodAge = 15, YouthAge = 24, SeniorAge = 65, FamilyHeadAgeMin = 16,
                GendersServed = new List<short> { 1, 2 }, OrgAttributes = new List<short>(), ServicesOffered = new List<short>(),
                AddressDetails = new Address { AddressLn1 = "1 " + name + " Street", CountryID = 1, MetaDataSearch = "1 " + name + " street", GeoRegionIDs = new List<short>() }
            }, auth);
            // Checking that ObjectID is an int before the cast makes a failed create fail here,
            // with its messages, rather than with a cast exception.
            Assert.True(created.Success && created.ObjectID is int, string.Join("; ", created.ValidationMessages));
            return (int)created.ObjectID;
        }

        [Fact]
        public void OrganizationIsCreatedListedAndUpdatedAsRead()
        {
            int orgID = NewOrganization("J04 Shelter");
            // The annex is made under the shelter, so the shelter has exactly one organization
            // beneath it.
            NewOrganization("J04 Annex", orgID);

            OrganizationTombstone org = service.GetOrganization(orgID, auth);
            Assert.Equal("J04 Shelter", org.Name);
            // The shelter was made without a parent, so ParentOrganizationID reads back as null.
            Assert.Null(org.ParentOrganizationID);
            Assert.Equal("613-555-0100", org.Telephone1);
            Assert.Equal(new short[] { 1, 2 }, org.GendersServed.OrderBy(g => g).ToArray());
            Assert.Contains(service.GetOrganizationList(null, auth), i => i.Label == "J04 Shelter");
            Assert.Equal(new[] { "J04 Annex" }, service.GetAllOrganizationsUnderOrgID(orgID, auth).Select(i => i.Label).ToArray());

            // what was read goes back as it came
            org.Name = "J04 Shelter North";
            org.Fax = "613-555-0101";
            // The object goes back exactly as Get returned it, apart from the two edited fields.
            WCFValidationResult updated = service.UpdateOrganization(org, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            OrganizationTombstone changed = service.GetOrganization(orgID, auth);
            Assert.Equal("J04 Shelter North", changed.Name);
            Assert.Equal("613-555-0101", changed.Fax);

            // Settings are read and written apart from the tombstone, through their own calls.
            OrganizationTombstone settings = service.GetOrganizationSettings(orgID, auth);
            settings.Privacy = true;
            settings.YouthAge = 25;
            Assert.True(service.UpdateOrganizationSettings(settings, auth).Success);
            Assert.Equal(25, service.GetOrganizationSettings(orgID, auth).YouthAge);
            Assert.Contains(orgID, service.GetAllPrivacyEnabledOrganizationIDs(auth));
        }

        [Fact]
        public void RoomsAndBedsKeepTheirStatusHistory()
        {
            int orgID = NewOrganization("J04 Rooms");
            // Name is a prefix: two rooms starting at index 1 are named "Room " + 1 and "Room " +
            // 2, giving "Room 1" and "Room 2".
            Assert.True(service.AddRoom(new RoomTombstone { ShelterID = orgID, Name = "Room ", ActiveYN = "Y", NumberOfRoomsToAdd = 2, StartIndex = 1 }, auth).Success);
            Shelters rooms = service.GetRoomsList(orgID, true, 0, 10, auth);
            Assert.Equal(new[] { "Room 1", "Room 2" }, rooms.RoomTombstones.Select(r => r.Name).ToArray());
            RoomTombstone room = service.GetRoom(rooms.RoomTombstones[0].ID, auth);
            room.Name = "Room A";
            Assert.True(service.UpdateRoom(room, auth).Success);
            Assert.Equal("Room A", service.GetRoom(room.ID, auth).Name);

            // Beds follow the same rule, so the prefix "Bed " with two beds from index 1 gives
            // "Bed 1" and "Bed 2".
            Assert.True(service.AddBed(new BedTombstone { RoomID = room.ID, Name = "Bed ", BedTypeID = 1, BedStatusTypeID = 1, ActiveYN = "Y",
                OverflowYN = "N", MobileYN = "N", NumberOfBedsToAdd = 2, StartIndex = 1 }, auth).Success);
            Assert.Equal(new[] { "Bed 1", "Bed 2" }, service.GetBedsList(room.ID, 0, 10, auth).BedTombstones.Select(b => b.Name).ToArray());
            // The bed is taken from a fresh list read, so the update starts from stored values.
            BedTombstone bed = service.GetBedsList(room.ID, 0, 10, auth).BedTombstones[0];
            bed.BedStatusTypeID = 2;
            bed.Comments = "Broken frame";
            WCFValidationResult bedUpdated = service.UpdateBed(bed, auth);
            Assert.True(bedUpdated.Success, string.Join("; ", bedUpdated.ValidationMessages));
            // GetBed reports the status as BedStatusID, while the list's tombstone used
            // BedStatusTypeID.
            Assert.Equal(2, service.GetBed(bed.ID, auth).BedStatusID);

            // the history starts with the entry the bed was created with (it names the new bed)
            List<BedStatusHistory> history = service.GetBedStatusHistoryList(bed.ID, "J04 Rooms", auth).OrderBy(h => h.BedStatusHistoryID).ToList();
            Assert.Equal(new[] { "Bed Created", "Broken frame" }, history.Select(h => h.Comments).ToArray());
            // history[1] is the entry written by UpdateBed.
            BedStatusHistory last = service.GetBedStatusHistory(history[1].BedStatusHistoryID, auth);
            last.Comments = "Frame replaced";
            Assert.True(service.UpdateBedStatusHistory(last, auth).Success);
            Assert.Equal("Frame replaced", service.GetBedStatusHistory(last.BedStatusHistoryID, auth).Comments);

            Assert.True(service.RemoveBed(bed.ID, auth).Success);
            // RemoveBed keeps the bed and sets its ActiveYN to "N".
            Assert.Equal("N", service.GetBed(bed.ID, auth).ActiveYN);
            Assert.True(service.RemoveRoom(room.ID, auth).Success);
            // After RemoveRoom, the renamed first room is gone from the list and only Room 2
            // remains.
            Assert.Equal(new[] { "Room 2" }, service.GetRoomsList(orgID, true, 0, 10, auth).RoomTombstones.Select(r => r.Name).ToArray());
        }

        [Fact]
        public void MandatoryFieldsAreSetAndCopied()
        {
            int orgID = NewOrganization("J04 Mandatory");
            // A new organization starts with one client information section holding the fields
            // Programs and Programs(Goods).
            Assert.Equal(new[] { "Programs", "Programs(Goods)" }, service.GetMandatoryList(orgID, auth).ClientInformationSections.Single()
                .Mandatories.Select(m => m.FieldName).OrderBy(n => n).ToArray());
            Assert.Equal(2, service.GetSectionFields(1, orgID, auth).Count);

            List<Field> fields = service.GetSectionFields(1, orgID, auth);
            // The field with no subsection is set with 1 and the subsection-1 field with 2; the
            // first then appears in GetMandatories and the second in GetReadonlyList.
            Assert.True(service.UpdateMandatory(fields.Single(f => f.SubSectionTypeID == null).OrganizationMandatoryID, orgID, 1, auth).Success);
            Assert.True(service.UpdateMandatory(fields.Single(f => f.SubSectionTypeID == 1).OrganizationMandatoryID, orgID, 2, auth).Success);
            Assert.Equal("ClientHIFISServiceViewModel", service.GetMandatories(orgID, auth).Single().ViewModel);
            Assert.Equal("GoodsAndServices_ServiceViewModel", service.GetReadonlyList(orgID, auth).Single().ViewModel);

            int copyID = NewOrganization("J04 Mandatory Copy");
            // The second organization starts with no mandatory fields, so anything found after the
            // copy came from CopyMandatoriesFromServiceProvider.
            Assert.Empty(service.GetMandatories(copyID, auth));
            Assert.True(service.CopyMandatoriesFromServiceProvider(orgID, copyID, auth).Success);
            Assert.Equal("ClientHIFISServiceViewModel", service.GetMandatories(copyID, auth).Single().ViewModel);
        }
    }
}
