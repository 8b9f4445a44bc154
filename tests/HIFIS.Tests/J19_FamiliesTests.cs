/*
 * Drives ClientService through the whole life of one family, using the signed-in test session.
 * Four clients are inserted: the first becomes head of a new family, and a partner and a child
 * join it by two different insert paths. The fourth client stays outside so the searches have
 * someone to find. Each step is checked by reading back through other calls, and later steps use
 * the group and membership IDs returned by earlier ones, so the order must hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J19: families and households: create a family, add, edit and remove members, find families, household lists (ClientService).</summary>
    public class J19_FamiliesTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test signs in once and every call in
        /// it shares this session.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private static ClientService Service => new ClientService();

        /// <summary>
        /// Starts from the vitals the J18 tests build, sets the birth date, inserts them and
        /// returns the insert's ObjectID as the client ID; the child's birth date six years back
        /// comes in through here.
        /// </summary>
        private int NewClient(string firstName, string lastName, DateTime dob)
        {
            ClientVitals vitals = J18_ClientVitalsTests.NewClient(firstName, lastName);
            vitals.DOB = dob;
            return (int)Service.InsertVitals(vitals, auth).ObjectID;
        }

        [Fact]
        public void FamilyIsCreatedJoinedListedEditedAndLeft()
        {
            int head = NewClient("Hana", "Ferrandez", new DateTime(1979, 3, 2));
            int partner = NewClient("Pablo", "Ferrandez", new DateTime(1981, 7, 9));
            int child = NewClient("Carla", "Ferrandez", DateTime.Today.AddYears(-6));
            int outsider = NewClient("Olga", "Ostrander", new DateTime(1990, 1, 1));
            // Household calls take person IDs and family calls take client IDs, so both are kept
            // for each client.
            int headPerson = Service.GetVitals(head, auth).PersonID;
            int partnerPerson = Service.GetVitals(partner, auth).PersonID;
            int childPerson = Service.GetVitals(child, auth).PersonID;
            int outsiderPerson = Service.GetVitals(outsider, auth).PersonID;

            Assert.True(Service.CheckCreateFamilyEligibility(head, auth));
            WCFValidationResult created = Service.CreateFamily(head, "client", auth);
            Assert.True(created.Success, string.Join("; ", created.ValidationMessages));
            int groupID = (int)created.ObjectID;
            // Once the head leads a family, eligibility turns false and a second CreateFamily
            // fails with the msgActiveFamilyHead message key.
            Assert.False(Service.CheckCreateFamilyEligibility(head, auth));
            WCFValidationResult again = Service.CreateFamily(head, "client", auth);
            Assert.False(again.Success);
            Assert.Contains("msgActiveFamilyHead", again.ValidationMessages);

            WCFValidationResult joined = Service.InsertNewMember(new FamilyMemberContract
            {
                ClientID = partner, GroupID = groupID, GroupRoleTypeID = 3, RelationshipTypeID = 6, DateStart = DateTime.Today
            }, auth);
            Assert.True(joined.Success, string.Join("; ", joined.ValidationMessages));
            // The ObjectID of InsertNewMember is the membership ID, which GetMember later takes as
            // PeopleGroupID.
            int partnerMembership = (int)joined.ObjectID;

            // A second way to add a member: GetNewFamilyMember returns an unsaved member for the
            // group, and UpdateFamilyMember saves it as a new membership once the client and role
            // are filled in.
            ClientFamilyMemberContract newMember = Service.GetNewFamilyMember(groupID, headPerson, 0, 0, "client", auth);
            newMember.ClientID = child;
            newMember.GroupRoleTypeID = 4;
            newMember.PeopleRelationshipTypeID = 5;
            WCFValidationResult added = Service.UpdateFamilyMember(newMember, "client", auth);
            Assert.True(added.Success, string.Join("; ", added.ValidationMessages));
            int childMembership = (int)added.ObjectID;

            FamilyMembersListContract family = Service.GetClientFamily(new FamilyFilters { GroupID = groupID }, auth);
            Assert.Equal(new[] { head, partner, child }, family.FamilyMembers.Select(m => m.ClientID).OrderBy(c => c).ToArray());
            Assert.Equal("Ferrandez, Hana", family.Family.FullName);
            Assert.Equal(3, Service.GetFamilyMembers(head, "client", auth).Family2Members.FamilyMembers.Count);
            // The household calls leave the head out: they list two members, the partner and the
            // child, as person IDs in one list and as client IDs in the next.
            Assert.Equal(2, Service.GetClientsInHouseholdFamilyMembers(headPerson, auth).Family1Members.FamilyMembers.Count);
            Assert.Equal(new[] { partnerPerson, childPerson }, Service.ClientsInHouseholdFamilyMembersList(headPerson, auth).Select(i => (int)i.Value).OrderBy(c => c).ToArray());
            Assert.Equal(new[] { partner, child }, Service.GetClientMembersInHouseholdListClientIDs(headPerson, head, auth).Select(i => (int)i.Value).OrderBy(c => c).ToArray());
            Assert.Equal(groupID, Service.GetClientFamilies(new FamilyFilters { PersonID = childPerson }, auth).Single().Family.GroupID);

            // The search runs from the outsider's side with a lower-case surname, and the family
            // comes back with its head as ClientID.
            FamilySearchList families = Service.FindPotentialFamilies(outsider, "ferrandez", "client", auth);
            Assert.Contains(families.SelectedFamilies, f => f.GroupID == groupID && f.ClientID == head);
            PeopleSearchList people = Service.FindPotentialFamilyMembers(head, "ostrander", "client", auth);
            // Single requires that exactly one person match the surname.
            Assert.Equal(outsiderPerson, people.SelectedPeople.Single().PersonID);

            FamilyMemberContract partnerMember = Service.GetMember(new FamilyFilters { PeopleGroupID = partnerMembership }, auth);
            partnerMember.RelationshipTypeID = 10;
            WCFValidationResult edited = Service.EditFamilyMember(partnerMember, auth);
            Assert.True(edited.Success, string.Join("; ", edited.ValidationMessages));
            Assert.Equal(10, Service.GetMember(new FamilyFilters { PeopleGroupID = partnerMembership }, auth).RelationshipTypeID);

            ClientFamilyMemberContract childMember = Service.GetFamilyMember(childMembership, headPerson, groupID, "client", auth);
            childMember.ClientID = child;
            childMember.PeopleRelationshipTypeID = 7;
            WCFValidationResult updated = Service.UpdateFamilyMember(childMember, "client", auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            // The member is read back by the ID the update returns, not by childMembership.
            ClientFamilyMemberContract updatedChild = Service.GetFamilyMember((int)updated.ObjectID, headPerson, groupID, "client", auth);
            Assert.Equal(childPerson, updatedChild.PersonID);
            Assert.Equal(7, updatedChild.PeopleRelationshipTypeID);

            Assert.True(Service.TerminatePeopleGroupMembership(partnerMembership, auth).Success);
            Assert.True(Service.DeleteClientFromFamily((int)updated.ObjectID, child, auth).Success);
            // The terminated partner and the deleted child both drop out of the family list,
            // leaving the head alone.
            Assert.Equal(new[] { head }, Service.GetClientFamily(new FamilyFilters { GroupID = groupID }, auth).FamilyMembers.Select(m => m.ClientID).ToArray());
        }
    }
}
