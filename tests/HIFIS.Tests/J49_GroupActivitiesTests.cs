/*
 * Tests the group-activities service, created directly with new. One test builds an activity with
 * clients, an organizer and a contact, marks attendance and reads attendee demographics. The other
 * updates the activity, its comments and anonymous demographics, replicates it to a later date and
 * removes the copy. Clients come from a helper that sets gender and age, which the demographic
 * counts depend on. The contact is a person inserted through the people service. Many checks rely
 * on earlier steps, such as attendance toggled after everyone was marked attended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J49: group activities with their organizers, clients, contacts, attendance and demographics (GroupActivitiesService).</summary>
    public class J49_GroupActivitiesTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private GroupActivitiesService service => new GroupActivitiesService();
        private readonly Authentication auth = TestSession.SignIn();

        [Fact]
        public void ActivityWithOrganizersClientsContactsAndAttendanceIsKept()
        {
            short workshop = 1;  // seeded group activity
            // Gender and age feed the attendance demographics checked later: a 40-year-old male
            // and a 17-year-old female.
            int man = TestClients.Create(auth, "Gil", "Groupwork", genderTypeID: 1, age: 40);
            int girl = TestClients.Create(auth, "Gwen", "Groupwork", genderTypeID: 2, age: 17);
            // The contact is a person inserted through the people service, not a test client.
            // ObjectID is converted with Convert.ToInt32 rather than cast.
            int contact = Convert.ToInt32(new PeopleService().InsertVitals(new PeopleVitals { FirstName = "Cora", LastName = "Contact",
                GenderTypeID = 2, DOB = new DateTime(1975, 1, 2), ActiveYN = "Y", RolesID = new List<short> { 6 }, MetaDataSearch = "Cora Contact" }, auth).ObjectID);

            // AnonymousCount is 0, so the demographics below come only from clients.
            WCFValidationResult inserted = service.InsertGroupActivity(new GroupActivity
            {
                OrganizationID = 1, OwnerOrgID = 1, DateStart = DateTime.Today.AddHours(10), GroupActivityTypeID = workshop,
                DurationMinutes = 90, Description = "Cooking workshop", Comments = "bring aprons", AnonymousCount = 0
            }, auth);
            Assert.True(inserted.Success, string.Join("; ", inserted.ValidationMessages));
            int activityID = (int)inserted.ObjectID;

            GroupActivity read = service.GetGroupActivity(activityID, auth);
            Assert.Equal("Cooking workshop", read.Description);
            Assert.Equal("Workshop", read.GroupActivityTypeName);
            Assert.Equal("bring aprons", read.Comments);
            // The test never sets ServiceTypeID, yet the activity reads back with 42.
            Assert.Equal((short)42, read.ServiceTypeID);

            // Clients take the ID list before the activity ID, while organizers and contacts take
            // the activity ID first.
            Assert.True(service.InsertGroupActivityClients(new List<int> { man, girl }, activityID, auth).Success);
            Assert.True(service.InsertGroupActivityOrganizers(activityID, new List<int> { 1 }, auth).Success);
            Assert.True(service.InsertGroupActivityContacts(activityID, new List<int> { contact }, auth).Success);

            Assert.Equal(new[] { "Groupwork, Gil", "Groupwork, Gwen" }, service.GetActivityClients(activityID, auth).Select(c => c.Name).OrderBy(n => n).ToArray());
            // Organizer 1 is given, but the organizer read back has PersonID 2. GetStaffStatus
            // below is true for person 2.
            Assert.Equal(2, Assert.Single(service.GetActivityOrganizers(activityID, auth)).PersonID);
            Assert.Equal(contact, Assert.Single(service.GetActivityContacts(activityID, auth)).PersonID);
            Assert.True(service.GetClientStatus(girl, activityID, auth));
            Assert.True(service.GetOrganizerStatus(1, activityID, auth));
            Assert.True(service.GetContactStatus(contact, activityID, auth));
            Assert.True(service.GetStaffStatus(2, auth));
            Assert.False(service.GetStaffStatus(contact, auth));

            // AllAttended marks both clients. The toggle then flips only Gil back to not attended.
            Assert.True(service.AllAttended(activityID, auth).Success);
            Assert.True(service.ToggleAttendence(new GroupActivityClient { GroupActivityID = activityID, ClientID = man }, auth).Success);
            Assert.False(service.GetActivityClient(man, activityID, auth).AttendedYN);
            Assert.True(service.GetActivityClient(girl, activityID, auth).AttendedYN);

            // Only attending clients are counted. Gwen, 17 and female, gives one child/youth, no
            // adults and one female.
            GroupActivityClientDemographics attended = service.ClientDemographics(activityID, auth);
            Assert.Equal(1, attended.ClientDemoChildYouthCount);
            Assert.Equal(0, attended.ClientDemoAdultCount);
            Assert.Equal(1, attended.ClientDemoFemaleCount);
            Assert.Equal(1, attended.ClientDemoNonDisabledCount);

            // NoneAttended clears attendance for every client left on the activity.
            Assert.True(service.NoneAttended(activityID, auth).Success);
            Assert.DoesNotContain(service.GetActivityClients(activityID, auth), c => c.AttendedYN);

            // Removal takes the activity ID first, unlike the status checks above.
            Assert.True(service.RemoveGroupActivityContact(activityID, contact, auth).Success);
            Assert.Empty(service.GetActivityContacts(activityID, auth));
            Assert.True(service.RemoveGroupActivityClient(activityID, man, auth).Success);
            Assert.Equal(girl, Assert.Single(service.GetActivityClients(activityID, auth)).ClientID);

            // Gwen is the only client left, and this activity is the only one found for her.
            Assert.Equal(activityID, Assert.Single(service.GetGroupActivities(1, new GroupActivitiesFilter { ClientID = girl }, auth)).GroupActivityID);
            Assert.Equal("Cooking workshop", Assert.Single(service.GetClientGroupActivities(auth, new GroupActivitiesFilter { ClientID = girl, DaysPast = 7 })).Description);
        }

        [Fact]
        public void ActivityIsUpdatedCountedReplicatedAndRemoved()
        {
            short outing = 2;  // seeded group activity
            int client = TestClients.Create(auth, "Otto", "Outing");
            // The insert result is cast straight to an int ID, without checking Success.
            int activityID = (int)service.InsertGroupActivity(new GroupActivity
            {
                OrganizationID = 1, OwnerOrgID = 1, DateStart = DateTime.Today.AddHours(13), GroupActivityTypeID = outing,
                DurationMinutes = 120, Description = "Museum"
            }, auth).ObjectID;
            // This insert's result is not checked. The replication checks below rely on the client
            // being on the activity.
            service.InsertGroupActivityClients(new List<int> { client }, activityID, auth);

            GroupActivity read = service.GetGroupActivity(activityID, auth);
            read.Description = "Science museum";
            read.DurationMinutes = 150;
            WCFValidationResult updated = service.UpdateGroupActivity(read, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            // UpdateComments takes the text and the activity ID rather than the activity object.
            Assert.True(service.UpdateComments("tickets bought", activityID, auth).Success);
            // The anonymous count travels on the activity object, while the per-group counts go in
            // a separate demographics object.
            read.AnonymousCount = 3;
            Assert.True(service.UpdateAnonymousCount(read, auth).Success);
            Assert.True(service.UpdateDemographics(read, new GroupActivityAnonDemographics { AnonDemoAdultCount = 2, AnonDemoChildYouthCount = 1, AnonDemoFemaleCount = 3 }, auth).Success);

            read = service.GetGroupActivity(activityID, auth);
            Assert.Equal("Science museum", read.Description);
            Assert.Equal(150, read.DurationMinutes);
            Assert.Equal("tickets bought", read.Comments);
            // The anonymous demographics read shows the count of 3 next to the saved group counts.
            GroupActivityAnonDemographics anonymous = service.GetAnonDemographics(activityID, auth);
            Assert.Equal(3, anonymous.AnonymousCount);
            Assert.Equal(2, anonymous.AnonDemoAdultCount);
            Assert.Equal(3, anonymous.AnonDemoFemaleCount);

            DateTime nextWeek = DateTime.Today.AddDays(7);
            // One target date a week on; the activity is replicated with all three flags true.
            Assert.True(service.ReplicateActivity(activityID, true, true, true, new List<DateTime> { nextWeek }, auth).Success);
            // The client filter returns the original and the copy, so the copy is the entry with
            // the other ID.
            GroupActivity copy = service.GetClientGroupActivities(auth, new GroupActivitiesFilter { ClientID = client }).Single(a => a.GroupActivityID != activityID);
            // The copy keeps the original time of day: 13:00 on the new date.
            Assert.Equal(nextWeek.AddHours(13), copy.DateStart);
            // The copy's DateEnd equals its DateStart, though the original was given 120, then
            // 150, minutes.
            Assert.Equal(copy.DateStart, service.GetGroupActivity(copy.GroupActivityID, auth).DateEnd);
            Assert.Equal("Science museum", copy.Description);
            // The client is copied onto the replica without attendance.
            Assert.False(service.GetActivityClient(client, copy.GroupActivityID, auth).AttendedYN);

            // After the copy is removed, the original is again the client's only activity.
            Assert.True(service.RemoveGroupActivity(copy.GroupActivityID, auth).Success);
            Assert.Equal(activityID, Assert.Single(service.GetClientGroupActivities(auth, new GroupActivitiesFilter { ClientID = client })).GroupActivityID);
        }
    }
}
