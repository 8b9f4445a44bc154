/*
 * Reads and creates HIFIS user profiles and keeps them in step with ASP.NET Membership. Lookups
 * query HIFIS_UserProfiles through drUserProfiles, are optionally narrowed by applyFilters, and
 * map entities to UserProfile contracts. Insert rejects a duplicate email, then creates the
 * Membership login with a generated password and stores its provider key as UserGuid. It then
 * attaches organization links, a person built by CreatePerson and report categories, and saves
 * once. An exception inside its outer try deletes the Membership user by name. UpdateCulture saves
 * the chosen culture and mirrors it into the user-vitals cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System.Web.Security;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// User Business Rules class
    /// </summary>
    internal partial class UsersBusinessRules : BaseBusinessRules
    {
        #region Internal Methods



        #region HIFIS_Template_Rights

        /// <summary>
        /// gets a list of templates
        /// </summary>
        /// <param name="authentication"></param>
        /// <param name="usersFilter"></param>
        internal List<TemplateRights> GetListTemplates(Authentication authentication, UsersFilter usersFilter)
        {
            DataRepository<HIFIS_Template_Rights> drTemplateRights = new DataRepository<HIFIS_Template_Rights>(UnitOfWork);

            // applyFilters narrows the query by usersFilter and authentication. ToList runs it
            // before ToWCFTemplate maps each row in memory.
            return applyFilters(drTemplateRights.Get(), usersFilter, authentication).ToList().Select(template => template.ToWCFTemplate(authentication)).ToList();
        }

        #endregion

        #region HIFIS_User_Organization

        /// <summary>
        /// gets a list of people associated with an organization
        /// </summary>
        /// <param name="organizationID"></param>
        /// <param name="authentication"></param>
        internal List<UserProfile> GetUserList_ForOrganizations(int organizationID, Authentication authentication)
        {
            // A user is included when any of their organization links has organizationID, so users
            // belonging to several organizations still appear once.
            IQueryable<HIFIS_UserProfiles> users = drUserProfiles.Get().Where(u => u.HIFIS_User_Organization.Any(m => m.OrganizationID == organizationID));
            return users.ToList().Select(u => u.ToWCF_User_Meta(authentication)).ToList();

        }

        #endregion

        #region HIFIS_UserProfiles

        internal UserProfile GetByPersonID(int personID, Authentication authentication)
        {

            UserProfile user = new UserProfile();


            // Takes the first profile linked to this PersonID.
            var dbUser = drUserProfiles.Get(up => up.PersonID == personID).FirstOrDefault();

            user = dbUser.ToWCF(authentication);
            return user;

        }

        /// <summary>
        /// gets a user by id
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="authentication"></param>
        /// <param name="usersFilter"></param>
        /// <returns></returns>
        internal UserProfile Get(int userID, Authentication authentication, UsersFilter usersFilter)
        {
            UserProfile user = new UserProfile();


            // The ID match runs first and applyFilters can then exclude the row, so a user outside
            // usersFilter or the caller's scope yields no row here.
            var dbUser = applyFilters(drUserProfiles.Get(u => u.UserID == userID), usersFilter, authentication).FirstOrDefault();


            user = dbUser.ToWCF(authentication);



            return user;
        }


        /// <summary>
        /// gets a user by username
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="currentOrgID"></param>
        /// <returns></returns>
        internal UserProfile Get(string userName, int currentOrgID)
        {
            UserProfile user = new UserProfile();

            // Exact user-name match that returns null when none exists. With no Authentication,
            // currentOrgID is handed to ToWCF directly.
            var dbUser = drUserProfiles.Get().Where(u => u.UserName == userName).FirstOrDefault();

            if (dbUser != null)
                user = dbUser.ToWCF(null, currentOrgID);
            else
                user = null;

            return user;
        }

        internal UserProfile Get(string userName, Authentication authentication)
        {
            UserProfile user = new UserProfile();

            // Same lookup as the overload above, but mapped with the caller's Authentication.
            var dbUser = drUserProfiles.Get().Where(u => u.UserName == userName).FirstOrDefault();

            if (dbUser != null)
                user = dbUser.ToWCF(authentication);
            else
                user = null;

            return user;
        }

        internal UserProfile GetUserForgotPassword(string identifier, bool findByUsername)
        {
            UserProfile user = null;
            List<HIFIS_UserProfiles> dbusers = new List<HIFIS_UserProfiles>();
            HIFIS_UserProfiles dbuser = new HIFIS_UserProfiles();

            try
            {
                var users = drUserProfiles.Get();
                if (findByUsername)
                {
                    //get the user from db using username
                    dbuser = users.Where(u => u.UserName == identifier).FirstOrDefault();
                }
                else
                {
                    //It's possible to get two users who have the same email address.
                    dbusers = users.Where(u => u.EmailAddress == identifier).ToList();
                    // dbuser starts as a new object, so it is reset here; only a single email
                    // match is accepted as the user.
                    dbuser = null;

                    //It's possible to get two users who have the same email address.
                    if (dbusers.Count == 1)
                        dbuser = dbusers.FirstOrDefault();
                }


                if (dbuser != null)
                {
                    // Copies only identity and name fields. A null stored culture is reported as
                    // en_CA.
                    user = new UserProfile()
                    {
                        UserID = dbuser.UserID,
                        PersonID = dbuser.PersonID,
                        EmailAddress = dbuser.EmailAddress,
                        UserName = dbuser.UserName,
                        UserFirstName = dbuser.UserFirstName,
                        UserLastName = dbuser.UserLastName,
                        CultureTypeID = dbuser.UserCultureTypeID == null ? (short)UserCultureTypes.en_CA : (short)dbuser.UserCultureTypeID
                    };
                }
                else if (dbusers.Count > 1)
                {
                    // With several users sharing the email, a marker profile is returned: UserID
                    // is Constants.USERNAME_INVALID and UserName lists the candidates, such as
                    // "ann, bob". With no match at all, the method returns null.
                    user = new UserProfile() { UserID = Constants.USERNAME_INVALID };
                    var usernameList = dbusers.Select(u => u.UserName).ToList();
                    user.UserName = String.Join(", ", usernameList);
                }


            }
            catch(Exception)
            {
                throw;
            }
            
            return user;
        }

        /// <summary>
        /// inserts a new user
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult Insert(UserProfile wcf, Authentication authentication)
        {
            //validate uniqueness of user name. Membership should prevent duplicates.
            WCFValidationResult wvr = new WCFValidationResult(false);

            // A blank email skips the duplicate check. Any existing profile with the same email
            // stops the insert before Membership is touched.
            if (!Helper.IsEmptyOrNull(wcf.EmailAddress))
            {
                List<HIFIS_UserProfiles> dbusers = drUserProfiles.Get(p => p.EmailAddress == wcf.EmailAddress).ToList();

                if (dbusers.Count >= 1)
                {
                    wvr.ValidationMessages.Add(Labels.DuplicateEmail);
                    wvr.ValidationResultCode = ValidationResultCode.ErrorExceptionThrown;
                    return wvr;
                }
            }

            try
            {
                HIFIS_UserProfiles dbUser = new HIFIS_UserProfiles().ToEF(wcf, authentication);
                dbUser.UserName = wcf.UserName;
                if (wcf.ServiceProviders != null)
                {
                    // Each ServiceProviders key becomes an organization link, with UserId taken
                    // from wcf.UserID as passed in.
                    dbUser.HIFIS_User_Organization = wcf.ServiceProviders.Keys
                    .Select(sp => new HIFIS_User_Organization()
                    {
                        OrganizationID = sp,
                        UserId = wcf.UserID
                    }).ToList();
                }

                //Create account in Asp.Net Membership with plain password.  The password will be hashed and stored in ASP.net membership database.
                MembershipUser aspNetUser;

                // Membership.GeneratePassword(14, 3) produces a 14-character password with at
                // least 3 non-alphanumeric characters, and the account is created with it.
                string pass = Membership.GeneratePassword(14, 3);
                try
                {
                    aspNetUser = Membership.CreateUser(wcf.UserName, pass);
                }
                catch (MembershipCreateUserException x)
                {
                    wvr.ValidationResultCode = ValidationResultCode.ErrorExceptionThrown;

                    // Only a duplicate user name adds a message. Other creation statuses return
                    // ErrorExceptionThrown with no message.
                    if (x.StatusCode == MembershipCreateStatus.DuplicateUserName)
                        wvr.ValidationMessages.Add(Labels.DuplicateUserName);

                    return wvr;
                }

                //ASP.net returns a unique ID that will be recorded in the HIFIS_UserProfiles.UserGuid attribute.
                // This unique ID will be used to link HIFIS_UserProfiles with the ASP.Net Membership (which also stores the HIFIS_UserProfiles.UserName).
                dbUser.UserGuid = aspNetUser.ProviderUserKey.ToString();

                // Every account type other than Client gets a linked person built by CreatePerson.
                if (dbUser.AccountTypeID != (short)UserRoleTypes.Client)
                {
                    dbUser.HIFIS_People = CreatePerson(wcf, authentication);
                }

                if (wcf.ReportCategories != null)
                {
                    // Insert all selected categories
                    foreach (int category in wcf.ReportCategories)
                    {
                        drUserReportCategories.Add(new HIFIS_User_ReportCategories { UserID = dbUser.UserID, ReportCategoryTypeID = (short)category });
                    }
                }

                // A single SaveChanges commits the profile, its organization links, its person and
                // the queued report categories together.
                drUserProfiles.Add(dbUser);
                UnitOfWork.SaveChanges();
                wvr.ValidationResultCode = ValidationResultCode.Success;
                wvr.ObjectID = dbUser.UserID;
                // The new ID is also written back into wcf, so callers holding the contract, such
                // as CreatePitLiveVolunteers, see it.
                wcf.UserID = dbUser.UserID;

            }
            catch (Exception x)
            {
                // Removes the Membership account created above, so a failed save does not leave a
                // login without a profile.
                Membership.DeleteUser(wcf.UserName);
                Helper.FormatErrorMessageValidationResults(ref wvr, x);
            }

            return wvr;
        }
        /// <summary>
        /// Create a person from the given user.
        /// </summary>
        /// <param name="wcf">User object</param>
        /// <param name="authentication"></param>
        /// <returns>Person EF object</returns>
        private HIFIS_People CreatePerson(UserProfile wcf, Authentication authentication)
        {
            HIFIS_People p = new HIFIS_People();
            p.FirstName = wcf.UserFirstName;
            p.LastName = wcf.UserLastName;
            p.GenderTypeID = wcf.GenderTypeID;
            p.ClusterID = authentication.CurrentClusterID;
            p.ActiveYN = "Y";
            p.MetaDataSearch = wcf.MetaDataSearch;
            // When no roles are selected, role type 15 is used and is also written back into
            // wcf.SelectedRoles.
            if (wcf.SelectedRoles == null || wcf.SelectedRoles.Count == 0)
            {
                wcf.SelectedRoles = new List<short>();
                wcf.SelectedRoles.Add(15);
            }

            // Each role gets a start date of the current local time. The person's cluster comes
            // from the caller's authentication.
            foreach (short role in wcf.SelectedRoles)
            {
                HIFIS_People_PeopleRoles pr = new HIFIS_People_PeopleRoles();
                pr.PeopleRoleTypeID = role;
                pr.DateStart = DateTime.Now;
                p.HIFIS_People_PeopleRoles.Add(pr);
            }



            return p;
        }


        #endregion


        internal WCFValidationResult UpdateCulture(int userID, string culture, Authentication authentication)
        {
            WCFValidationResult wvr = new WCFValidationResult(false);

            try
            {
                HIFIS_UserProfiles dbUser = drUserProfiles.Get()
                    .Where(u => u.UserID == userID)
                    .FirstOrDefault();

                //Store culture
                switch (culture)
                {
                    // Only the exact string "fr-CA" selects French. Every other value, including
                    // null, which a string switch sends to default, stores en_CA.
                    case "fr-CA":
                        dbUser.UserCultureTypeID = (short)UserCultureTypes.fr_CA;
                        break;
                    // enCA
                    default:
                        dbUser.UserCultureTypeID = (short)UserCultureTypes.en_CA;
                        break;
                }

                drUserProfiles.Update(dbUser);
                UnitOfWork.SaveChanges();
                wvr.ValidationResultCode = ValidationResultCode.Success;
                wvr.ObjectID = dbUser.UserID;


                // The cache is updated only after the save succeeds. CurrentCulture holds the
                // string as passed, so "en-US" is stored as en_CA in the database but cached as
                // "en-US". GetProvinceList compares this cached value with "en-CA".
                var USER_VITALS_CACHE = new Dictionary<string, object>();
                //Store in cache
                USER_VITALS_CACHE.Add("CultureTypeID", dbUser.UserCultureTypeID);
                USER_VITALS_CACHE.Add("CurrentCulture", culture);

                HIFISUserCache cache = new HIFISUserCache();
                cache.AddOrUpdateUserVitalsCache(authentication, USER_VITALS_CACHE);
            }
            catch (Exception x)
            {
                // Every exception, including the NullReferenceException from an unknown userID, is
                // reported through the concurrency-conflict formatter.
                Helper.FormatConcurrencyConflictValidationResults(ref wvr, x);
            }

            return wvr;
        }
        #endregion

    }
}
