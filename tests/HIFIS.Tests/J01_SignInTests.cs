/*
 * xUnit tests that run AuthenticationService against the test database. They cover administrator
 * sign-in, a refused password, sign-in by newly made users, password change, token renewal and
 * log-off, and role membership. Every user other than the administrator comes from
 * CreateUserWithProfile, which pairs a membership account with people, profile and organization
 * rows written directly through HIFISEntities. Whether a token works is not read from the returned
 * object; TokenAccepted runs the security check by reflection, so each token assertion shows what
 * later service calls would see. Each test that makes a user gives it its own name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web.Security;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J1: sign in, tokens, passwords, roles (AuthenticationService).</summary>
    public class J01_SignInTests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own service
        /// object.
        /// </summary>
        private readonly AuthenticationService service = new AuthenticationService();

        public J01_SignInTests()
        {
            // This runs before every test for the same reason, so no test depends on another
            // having prepared the database first.
            TestDatabase.EnsureCreated();
        }

        [Fact]
        public void AdministratorSignsInWithTokenRightsAndSettings()
        {
            // Sign-in here passes only the name and password, with the three remaining arguments
            // null.
            Authentication auth = service.ValidateUser(TestSession.AdminUserName, TestSession.AdminPassword, null, null, null);

            Assert.Null(auth.ErrorCodes);
            Assert.NotEmpty(auth.AuthenticationToken);
            Assert.Equal("Admin", auth.userName);
            Assert.Equal("Admin", auth.userCache);
            Assert.Equal(1, auth.CurrentOrgID);
            // The administrator is expected to hold more than 700 rights, with none of them
            // denied.
            Assert.True(auth.UserRights.Count > 700 && auth.UserRights.All(r => r.AllowedYN));
            Assert.Contains(auth.UserRights, r => r.RightID == 818);
            // The setting comes back as an object in ViewKeyValues, so it is cast to string before
            // the Guid parse.
            Assert.True(Guid.TryParse((string)auth.AppSettings.ViewKeyValues["DatabaseGUID_Key"], out _));
            Assert.False(auth.AppSettings.IsTwoFactorAuth());
            Assert.True(TokenAccepted(auth));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Authentication auth = service.ValidateUser(TestSession.AdminUserName, "not-the-password", null, null, null);

            Assert.Null(auth.AuthenticationToken);
            // A failed sign-in returns no token and exactly one error code, "Validation", rather
            // than throwing.
            Assert.Equal(new[] { "Validation" }, auth.ErrorCodes);
        }

        [Fact]
        public void CreatedUserSignsInOnceItsProfileExists()
        {
            // The helper adds the profile and the organization link beside the membership account,
            // which this sign-in needs.
            CreateUserWithProfile("j1.created", "Created-1");

            Authentication auth = service.ValidateUser("j1.created", "Created-1", null, null, null);

            Assert.NotEmpty(auth.AuthenticationToken);
            Assert.Equal("j1.created", auth.userName);
            // The helper links the user only to organization 1 and makes it the default, so 1 is
            // the organization expected here.
            Assert.Equal(1, auth.CurrentOrgID);
            Assert.True(TokenAccepted(auth));
        }

        [Fact]
        public void ChangedPasswordReplacesTheOldOne()
        {
            CreateUserWithProfile("j1.changer", "Before-1");
            // ChangePassword takes an Authentication, so the user must be signed in first.
            Authentication auth = TestSession.SignIn("j1.changer", "Before-1");

            Assert.True(service.ChangePassword("j1.changer", "Before-1", "After-22", auth));

            // The old password is now refused the same way as a wrong one.
            Assert.Equal(new[] { "Validation" }, service.ValidateUser("j1.changer", "Before-1", null, null, null).ErrorCodes);
            Assert.NotEmpty(service.ValidateUser("j1.changer", "After-22", null, null, null).AuthenticationToken);
        }

        [Fact]
        public void RenewedTokenIsAcceptedAndLogOffEndsIt()
        {
            CreateUserWithProfile("j1.renewer", "Renew-1");
            Authentication auth = TestSession.SignIn("j1.renewer", "Renew-1");
            byte[] oldToken = auth.AuthenticationToken;

            // RenewToken is called with only the user name, and its token replaces the one on the
            // signed-in object.
            auth.AuthenticationToken = service.RenewToken("j1.renewer").AuthenticationToken;
            Assert.True(TokenAccepted(auth));
            // A fresh Authentication carrying the old token shows that renewal invalidates the
            // previous token rather than adding a second one.
            Assert.False(TokenAccepted(new Authentication { userName = auth.userName, userCache = auth.userCache, AuthenticationToken = oldToken }));

            // After LogOff, even the renewed token is refused.
            Assert.True(service.LogOff(auth).Success);
            Assert.False(TokenAccepted(auth));
        }

        [Fact]
        public void RolesAreKept()
        {
            service.CreateRole("J1 Supervisors");
            service.AddUsersToRoles(new[] { "Admin" }, new[] { "J1 Supervisors" });

            Assert.True(service.RoleExists("J1 Supervisors"));
            Assert.Contains("J1 Supervisors", service.GetRolesForUser("Admin"));
            Assert.True(service.IsUserInRole("Admin", "J1 Supervisors"));
            // Equal over the whole array means Admin must be the only member of the role.
            Assert.Equal(new[] { "Admin" }, service.GetUsersInRole("J1 Supervisors"));

            service.RemoveUsersFromRoles(new[] { "Admin" }, new[] { "J1 Supervisors" });
            Assert.False(service.IsUserInRole("Admin", "J1 Supervisors"));
        }

        /// <summary>A membership user made through the service, with the profile in organization 1 that UsersService keeps.</summary>
        private void CreateUserWithProfile(string userName, string password)
        {
            // CreateUser reports its outcome through this out parameter, so the test checks it
            // before using the returned user.
            MembershipCreateStatus status;
            MembershipUser user = service.CreateUser(userName, password, userName + "@example.org", null, null, true, null, out status);
            Assert.Equal(MembershipCreateStatus.Success, status);

            using (var context = new HIFISEntities())
            {
                // The person is attached through the profile's navigation property, so the single
                // SaveChanges call inserts both rows together.
                var person = new HIFIS_People { ClusterID = 1, FirstName = "J1", LastName = userName, GenderTypeID = 6, ActiveYN = "Y",
                    CreatedBy = 1, CreatedDate = DateTime.Now, LastUpdatedBy = 1, LastUpdatedDate = DateTime.Now };
                // UserGuid ties the profile to the membership account through its ProviderUserKey.
                var profile = new HIFIS_UserProfiles { UserName = userName, UserFirstName = "J1", UserLastName = userName, HIFIS_People = person,
                    UserGuid = user.ProviderUserKey.ToString(), AccountTypeID = 3, UserCultureTypeID = 2, GenderTypeID = 6, ActiveYN = "Y",
                    MultipleLoginYN = "N", DefaultOrganizationID = 1 };
                context.HIFIS_UserProfiles.Add(profile);
                // This link to organization 1 matches DefaultOrganizationID.
                context.HIFIS_User_Organization.Add(new HIFIS_User_Organization { HIFIS_UserProfiles = profile, OrganizationID = 1 });
                context.SaveChanges();
            }
        }

        /// <summary>Whether the check that every service applies to the Authentication it receives (HIFISSecurity) accepts it.</summary>
        private static bool TokenAccepted(Authentication auth)
        {
            // The second argument to GetType makes a missing type throw, so the lookup fails
            // loudly instead of returning null.
            Type security = typeof(AuthenticationService).Assembly.GetType("HIFIS.DOMAIN.Utilities.HIFISSecurity", true);
            // Passing true to CreateInstance allows a non-public constructor; Invoke returns
            // object, so the result is cast to bool.
            return (bool)security.GetMethod("ValidateAuthenticationID").Invoke(Activator.CreateInstance(security, true), new object[] { auth });
        }
    }
}
