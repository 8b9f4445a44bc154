/*
 * xUnit tests for UsersService against the test database. The first test follows a user profile
 * from insert through get, list, lookup by name and by person, update and delete, checking the
 * membership account alongside. The second test grants rights to a user directly, then builds a
 * rights template, links it to the user, and shows that the template's rights replace the ones
 * granted directly. NewUser builds every profile with a service provider in organization Org.
 * Right IDs are named by constants, and each call makes a new service object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J2: users, rights and templates (UsersService).</summary>
    public class J02_UsersTests
    {
        private const int Org = 1;
        /// <summary>
        /// Right IDs used by the rights test: granting Clients is expected to bring ClientsList
        /// along, but not Users.
        /// </summary>
        private const int Clients = 34, ClientsNew = 35, ClientsList = 617, Users = 324;
        /// <summary>A new service object for every call, as the host makes them.</summary>
        private static UsersService service => new UsersService();

        /// <summary>
        /// Every profile gets the first name "J2", which the list filters search on, and a
        /// different last name so reads can be told apart.
        /// </summary>
        private static UserProfile NewUser(string userName, string lastName)
        {
            return new UserProfile
            {
                UserName = userName, UserFirstName = "J2", UserLastName = lastName, EmailAddress = userName + "@example.org",
                CultureTypeID = 2, GenderTypeID = 2, ActiveYN = true, DefaultOrganizationId = Org,
                ServiceProviders = new Dictionary<int, string> { { Org, "HIFIS Service Provider" } }
            };
        }

        [Fact]
        public void UsersAreCreatedListedUpdatedAndDeleted()
        {
            Authentication auth = TestSession.SignIn();

            WCFValidationResult first = service.Insert(NewUser("j2.first", "Firstuser"), auth);
            WCFValidationResult second = service.Insert(NewUser("j2.second", "Seconduser"), auth);
            // On success ObjectID holds the new user's ID as a boxed int.
            int id = (int)first.ObjectID;
            UserProfile user = service.Get(id, auth, null);
            // Filter type 2 with the search "J2" is expected to return exactly the two users just
            // inserted.
            List<UserProfile> listed = service.GetList(auth, new UsersFilter { UserListFilterTypeID = 2, StringSearch = "J2" });

            // The message joins the validation messages of both inserts, so a failure shows why
            // either one was refused.
            Assert.True(first.Success && second.Success, string.Join("; ", first.ValidationMessages.Concat(second.ValidationMessages)));
            Assert.Equal("j2.first", user.UserName);
            Assert.Equal("Firstuser", user.UserLastName);
            // The profile was saved with culture type 2, and Get is expected to return it as the
            // culture name en-CA.
            Assert.Equal("en-CA", user.CurrentCulture);
            Assert.Equal("HIFIS Service Provider", user.ServiceProviders[Org]);
            Assert.NotNull(user.PersonID);
            // Insert also creates the membership account, not only the HIFIS profile.
            Assert.NotNull(Membership.GetUser("j2.first"));
            Assert.Equal(new[] { "j2.first", "j2.second" }, listed.Select(u => u.UserName).OrderBy(n => n).ToArray());
            Assert.Equal(id, service.GetByUserName("j2.first", auth).UserID);
            Assert.Equal(id, service.GetByPersonID(user.PersonID.Value, auth).UserID);

            user.UserLastName = "Renamed";
            user.ActiveYN = false;
            WCFValidationResult updated = service.Update(user, auth);
            Assert.True(updated.Success, string.Join("; ", updated.ValidationMessages));
            Assert.Equal("Renamed", service.Get(id, auth, null).UserLastName);
            // With the first user now inactive, filter type 3 returns only that user and leaves
            // out the active one.
            Assert.Equal(new[] { "j2.first" }, service.GetList(auth, new UsersFilter { UserListFilterTypeID = 3, StringSearch = "J2" }).Select(u => u.UserName).ToArray());

            WCFValidationResult deleted = service.Delete(id, auth);
            Assert.True(deleted.Success, string.Join("; ", deleted.ValidationMessages));
            // Delete removes the profile, so the lookup returns null, and it removes the
            // membership account as well.
            Assert.Null(service.GetByUserName("j2.first", auth));
            Assert.Null(Membership.GetUser("j2.first"));
        }

        [Fact]
        public void RightsAreGrantedToUsersAndTemplates()
        {
            Authentication auth = TestSession.SignIn();
            int userID = (int)service.Insert(NewUser("j2.rights", "Rightsuser"), auth).ObjectID;

            // a right given to the user in an organization comes with the rights under it
            WCFValidationResult granted = service.UpdateUserRight(Org, Clients, userID, true, null, auth);
            List<UserRight> rights = service.GetListRightsForUser(userID, Org, 0, auth);
            Assert.True(granted.Success, string.Join("; ", granted.ValidationMessages));
            Assert.Contains(rights, r => r.RightID == Clients && r.AllowedYN);
            Assert.Contains(rights, r => r.RightID == ClientsList && r.AllowedYN);
            Assert.DoesNotContain(rights, r => r.RightID == Users);
            // This list is for the signed-in administrator, not the new user, and it is expected
            // to include ClientsNew.
            Assert.Contains(ClientsNew, service.GetRightIDsForCurrentUser(Org, auth));
            // With the argument 0, the list holds exactly one right, with ID 1.
            Assert.Equal(1, service.GetListRights(0, auth).Single().RightID);

            // a template for the organization, with its own rights, linked to the user
            WCFValidationResult template = service.InsertTemplateRights(new TemplateRights { Name = "J2 Front Desk", Description = "Front desk staff",
                ActiveYN = true, OwnerOrgID = Org, SelectedSPs = new List<int> { Org } }, auth);
            int templateID = (int)template.ObjectID;
            // Passing the template ID puts Users on the template rather than on the user.
            service.UpdateUserRight(Org, Users, userID, true, templateID, auth);
            TemplateRights read = service.GetTemplateRights(templateID, auth);
            read.Description = "Front desk and intake";
            WCFValidationResult updated = service.UpdateTemplateRights(read, auth);
            WCFValidationResult linked = service.LinkTemplateToUserOrganization("j2.rights", templateID, Org, auth);

            Assert.True(template.Success && updated.Success && linked.Success);
            Assert.Equal("Front desk and intake", service.GetTemplateRights(templateID, auth).Description);
            // read was loaded before the update, so this checks the service providers given at
            // insert.
            Assert.Equal(new[] { Org }, read.SelectedSPs.ToArray());
            Assert.Contains(service.GetListTemplates(auth, null), t => t.TemplateRightsID == templateID && t.Name == "J2 Front Desk");
            Assert.Contains(service.GetTemplateListItems(auth), i => (int)i.Value == templateID);
            Assert.Contains(service.GetListRightsForTemplate(templateID, auth), r => r.RightID == Users && r.AllowedYN);
            Assert.Equal(templateID, service.GetTemplateRightsIDForUser(Org, userID, auth));
            // Once the template is linked, the user's rights in Org follow the template: Users
            // appears and the directly granted Clients is gone.
            List<UserRight> templateRights = service.GetListRightsForUser(userID, Org, 0, auth);
            Assert.Contains(templateRights, r => r.RightID == Users);
            Assert.DoesNotContain(templateRights, r => r.RightID == Clients);
        }
    }
}
