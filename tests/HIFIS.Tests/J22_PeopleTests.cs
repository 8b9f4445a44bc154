/*
 * Checks PeopleService for a person who is not a client. It covers insert, read back, updates to
 * names and roles, lookups by role, search and paging, addresses, languages and removal. The first
 * test keeps one person through every step, so each step depends on what earlier ones left, such
 * as the roles set by the update or the language ID returned by the first insert. Some assertions
 * check what the service does to its input, like capitalising names or giving a role when none is
 * sent. Each test signs in for itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.ENUMS.CommonClasses;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J22: people who are not clients (PeopleService): vitals, roles, addresses, languages.</summary>
    public class J22_PeopleTests
    {
        /// <summary>A new service object for every call, as the host makes one per call.</summary>
        private PeopleService service => new PeopleService();

        [Fact]
        public void PersonWithRolesAddressesAndLanguagesIsKept()
        {
            Authentication auth = TestSession.SignIn();
            // Names are sent in lower case; the reads below expect them with a capital first
            // letter.
            WCFValidationResult inserted = service.InsertVitals(new PeopleVitals { FirstName = "dana", LastName = "j22-doctor", GenderTypeID = 1,
                DOB = new DateTime(1970, 3, 4), ActiveYN = "Y", RolesID = new List<short> { 6 }, MetaDataSearch = "dana j22-doctor" }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            // The ObjectID of the insert is the new person ID.
            int personID = Convert.ToInt32(inserted.ObjectID);

            PeopleVitals person = service.GetVitals(personID, auth);
            Assert.Equal("Dana", person.FirstName);
            Assert.Equal(new short[] { 6 }, person.RolesID);

            person.FirstName = "Dara";
            person.MetaDataSearch = "dara j22-doctor";
            // The update replaces the roles with 6 and 7, and role 7 then finds the person through
            // GetPeopleListByRole.
            person.RolesID = new List<short> { 6, 7 };
            Assert.True(service.UpdateVitals(person, auth).Success);
            person = service.GetVitals(personID, auth);
            Assert.Equal("Dara", person.FirstName);
            Assert.Equal(new short[] { 6, 7 }, person.RolesID.OrderBy(r => r));
            Assert.Contains(service.GetPeopleListByRole(7, auth), i => Convert.ToInt32(i.Value) == personID);
            Assert.Equal("J22-doctor", service.GetReadOnlyVitals(personID, auth).LastName);
            // The admin user's CurrentUserCode is turned into a Guid through its string form and
            // used to read the person tied to that user.
            Guid adminKey = Guid.Parse(new UsersService().GetByUserName(TestSession.AdminUserName, auth).CurrentUserCode.ToString());
            Assert.Equal("Administrator", service.GetUserPeopleROVitals(adminKey, auth).LastName);
            Assert.Contains(service.GetPagedList("j22-doctor", 6, 0, 10, false, auth).SelectedPeople, p => p.PersonID == personID);
            Assert.Contains(service.GetList("dara", 7, auth), p => p.PersonID == personID);
            // an older doctor comes first by date of birth
            int elderID = Convert.ToInt32(service.InsertVitals(new PeopleVitals { FirstName = "Dale", LastName = "j22-doctor", GenderTypeID = 1,
                DOB = new DateTime(1965, 11, 20), ActiveYN = "Y", RolesID = new List<short> { 6 } }, auth).ObjectID);
            // The exact sequence means only these two people match the search, and 1965 sorts
            // before 1970 when ascending.
            Assert.Equal(new[] { elderID, personID }, service.GetPList("j22-doctor", OrderByPeopleList.DOB, OrderByDirection.Ascending, 0, 10, auth).SelectedPeople.Select(p => p.PersonID));

            WCFValidationResult address = service.InsertAddress(new PeopleAddress { PersonID = personID, DateStart = new DateTime(2024, 1, 1),
                Address = new Address { AddressLn1 = "12 Main St", CountryID = 1, PostalCode = "K1A 0B1", MetaDataSearch = "12 Main St" } }, auth);
            Assert.True(address.Success, string.Join(" | ", address.ValidationMessages));
            PeopleAddress readAddress = service.GetAddress(Convert.ToInt32(address.ObjectID), auth);
            Assert.Equal("12 Main St", readAddress.Address.AddressLn1);
            // CountryID 1 is expected to read back with the country name Canada.
            Assert.Equal("Canada", readAddress.Address.Country);
            readAddress.DateEnd = new DateTime(2024, 6, 30);
            readAddress.Address.AddressLn1 = "14 Main St";
            Assert.True(service.UpdateAddress(readAddress, auth).Success);
            // Assert.Single shows the update edited the address rather than adding a second one.
            PeopleAddress listed = Assert.Single(service.GetListAddress(personID, auth));
            Assert.Equal("14 Main St", listed.Address.AddressLn1);
            Assert.Equal(new DateTime(2024, 6, 30), listed.DateEnd);
            Assert.True(service.RemoveAddress(listed.PeopleAddressID, auth).Success);
            Assert.Empty(service.GetListAddress(personID, auth));

            short english = 1, french = 2, spoken = 1;  // seeded languages and usage
            WCFValidationResult first = service.InsertLanguage(new PeopleLanguage { PersonID = personID, LanguageID = english, LanguageUsageTypeID = spoken, IsLanguageOfService = true }, auth);
            Assert.True(first.Success, string.Join(" | ", first.ValidationMessages));
            Assert.True(service.InsertLanguage(new PeopleLanguage { PersonID = personID, LanguageID = french, LanguageUsageTypeID = spoken }, auth).Success);
            WCFValidationResult again = service.InsertLanguage(new PeopleLanguage { PersonID = personID, LanguageID = english, LanguageUsageTypeID = spoken }, auth);
            // Inserting the same language again is rejected with a single message.
            Assert.Equal(new[] { "The client is already registered with this language" }, again.ValidationMessages);

            Assert.True(service.ToggleServiceLanguage(Convert.ToInt32(first.ObjectID), auth).Success);
            PeopleLanguages languages = service.GetListLanguages(personID, auth);
            Assert.Equal(new[] { "English", "French" }, languages.Languages.Select(l => l.Language).OrderBy(l => l));
            // The toggle turns English off as language of service; French was never set, so none
            // is left on.
            Assert.All(languages.Languages, l => Assert.False(l.IsLanguageOfService));
            Assert.True(service.RemoveLanguage(Convert.ToInt32(first.ObjectID), auth).Success);
            Assert.Equal(new[] { "French" }, service.GetListLanguages(personID, auth).Languages.Select(l => l.Language));

            Assert.True(service.RemoveVitalsByID(personID, auth).Success);
            // After removal, GetVitals returns an object with PersonID 0 rather than null.
            Assert.Equal(0, service.GetVitals(personID, auth).PersonID);
        }

        [Fact]
        public void PersonWithoutRolesGetsTheUnassignedRole()
        {
            Authentication auth = TestSession.SignIn();
            WCFValidationResult inserted = service.InsertVitals(new PeopleVitals { FirstName = "Noel", LastName = "J22-noroles", GenderTypeID = 1,
                ActiveYN = "Y", RolesID = new List<short>() }, auth);
            Assert.True(inserted.Success, string.Join(" | ", inserted.ValidationMessages));
            short unassigned = 15;  // seeded people role
            // An empty role list is stored as the single role 15.
            Assert.Equal(new[] { unassigned }, service.GetVitals(Convert.ToInt32(inserted.ObjectID), auth).RolesID);
        }
    }
}
