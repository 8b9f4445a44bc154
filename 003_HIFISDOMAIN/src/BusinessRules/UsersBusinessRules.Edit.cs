/*
 * Updates and deletes user profiles and the records tied to them, all through the shared
 * UnitOfWork, so each operation commits in one SaveChanges call. Update checks the email, maps the
 * contract onto the entity, reconciles organizations, replaces report categories, keeps the linked
 * person in step, saves, and clears the cache on deactivation. Delete refuses the administrator
 * and the signed-in user, then removes organization links with their rights, the report categories
 * and the profile. After saving, it deletes the Membership account and the cache entry.
 * RemoveUserOrganization serves both paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.Utilities;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class UsersBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// updates a user: the profile, its service providers, report categories and the person created for it
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult Update(UserProfile wcf, Authentication authentication)
        {
            // Starts as a not-successful result, and only the success path below changes it to
            // Success.
            WCFValidationResult wvr = new WCFValidationResult(false);

            // An empty or null email skips the check. A duplicate is the same address on a
            // different UserID. It returns ErrorExceptionThrown with DuplicateEmail and saves
            // nothing.
            if (!Helper.IsEmptyOrNull(wcf.EmailAddress))
            {
                List<HIFIS_UserProfiles> dbusers = drUserProfiles.Get(p => p.EmailAddress == wcf.EmailAddress && p.UserID != wcf.UserID).ToList();

                if (dbusers.Count >= 1)
                {
                    wvr.ValidationMessages.Add(Labels.DuplicateEmail);
                    wvr.ValidationResultCode = ValidationResultCode.ErrorExceptionThrown;
                    return wvr;
                }
            }

            // Any exception below becomes messages in the result instead of propagating.
            // Concurrency conflicts are formatted separately from other errors.
            try
            {
                HIFIS_UserProfiles dbUser = drUserProfiles.GetByID(wcf.UserID);
                // These values are read before ToEF overwrites the entity. wasActive decides the
                // cache removal after saving, and userGuid and personID are restored afterwards.
                bool wasActive = dbUser.ActiveYN == "Y";
                string userGuid = dbUser.UserGuid;
                int? personID = dbUser.PersonID;

                dbUser.ToEF(wcf, authentication);
                //The user name and the link to the ASP.Net Membership account do not change.
                dbUser.UserGuid = userGuid;
                // A PersonID in the contract wins. When it is null, the stored one is kept, for
                // example 42 stays 42.
                dbUser.PersonID = wcf.PersonID ?? personID;

                // Null leaves the user's organizations untouched, while an empty dictionary
                // removes them all. The keys are the organization IDs.
                if (wcf.ServiceProviders != null)
                {
                    UpdateServiceProvidersForUser(dbUser.UserID, wcf.ServiceProviders.Keys.ToList());
                }

                //Replace the report categories
                drUserReportCategories.RemoveAll(c => c.UserID == dbUser.UserID);
                // The old categories are removed in every case, so a null list leaves the user
                // with none.
                if (wcf.ReportCategories != null)
                {
                    foreach (int category in wcf.ReportCategories)
                    {
                        drUserReportCategories.Add(new HIFIS_User_ReportCategories { UserID = dbUser.UserID, ReportCategoryTypeID = (short)category });
                    }
                }

                // The person is only kept in step when the profile is linked to one.
                if (dbUser.PersonID != null)
                {
                    UpdatePerson(dbUser.PersonID.Value, wcf, authentication);
                }

                // All pending changes above are saved together. If the save throws, the catch
                // formats the error and the code is not set to Success.
                drUserProfiles.Update(dbUser);
                UnitOfWork.SaveChanges();

                //A deactivated user loses the session it holds
                if (wasActive && !wcf.ActiveYN)
                {
                    // The cache is keyed by user name. Only a change from active to inactive
                    // clears it; a user who was already inactive is not touched.
                    CacheManager obj_CacheManager = new CacheManager();
                    obj_CacheManager.Remove(dbUser.UserName);
                }

                wvr.ValidationResultCode = ValidationResultCode.Success;
                wvr.ObjectID = dbUser.UserID;
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException x)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref wvr, x);
            }
            catch (Exception x)
            {
                Helper.FormatErrorMessageValidationResults(ref wvr, x);
            }

            return wvr;
        }

        /// <summary>
        /// deletes a user with its service providers, rights and report categories, then its ASP.Net Membership account
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult Delete(int userID, Authentication authentication)
        {
            WCFValidationResult wvr = new WCFValidationResult(false);

            //The administrator and the signed in user can not be deleted
            if (userID == Constants.ADMIN_USER_ID || userID == HIFISUserCache.GetUserVitals(authentication).UserID)
            {
                // Returns Failure with DeleteFailure before anything is read or removed.
                wvr.ValidationMessages.Add(Labels.DeleteFailure);
                wvr.ValidationResultCode = ValidationResultCode.Failure;
                return wvr;
            }

            try
            {
                // The user name is captured before the removal because Membership and the cache
                // need it after the entity is gone.
                HIFIS_UserProfiles dbUser = drUserProfiles.GetByID(userID);
                string userName = dbUser.UserName;

                var drUserOrganization = new DataRepository<HIFIS_User_Organization>(UnitOfWork);
                // ToList loads the links first, so removing them inside the loop does not alter
                // the query being enumerated.
                foreach (HIFIS_User_Organization userOrg in drUserOrganization.Get(uo => uo.UserId == userID).ToList())
                {
                    RemoveUserOrganization(userOrg);
                }
                drUserReportCategories.RemoveAll(c => c.UserID == userID);
                drUserProfiles.Remove(dbUser);
                UnitOfWork.SaveChanges();

                // Runs only after the database save succeeded. If it throws, those database
                // changes stay saved and the catch reports the error.
                Membership.DeleteUser(userName);

                CacheManager obj_CacheManager = new CacheManager();
                obj_CacheManager.Remove(userName);

                wvr.ValidationResultCode = ValidationResultCode.Success;
                wvr.ObjectID = userID;
            }
            catch (Exception x)
            {
                Helper.FormatErrorMessageValidationResults(ref wvr, x);
            }

            return wvr;
        }

        /// <summary>
        /// Keeps the user's organizations to the given ones: the others go with their rights, the new ones are added.
        /// </summary>
        private void UpdateServiceProvidersForUser(int userID, List<int> orgIDs)
        {
            // Reconciles the user's organizations with the given list. For example, with current
            // organizations {1,2} and orgIDs {2,3}, organization 1 is removed with its rights, 3
            // is added, and 2 is left as it is.
            var drUserOrganization = new DataRepository<HIFIS_User_Organization>(UnitOfWork);
            List<HIFIS_User_Organization> userOrgs = drUserOrganization.Get(uo => uo.UserId == userID).ToList();

            foreach (HIFIS_User_Organization userOrg in userOrgs.Where(uo => !orgIDs.Contains(uo.OrganizationID)))
            {
                RemoveUserOrganization(userOrg);
            }

            foreach (int orgID in orgIDs.Where(o => !userOrgs.Any(uo => uo.OrganizationID == o)))
            {
                drUserOrganization.Add(new HIFIS_User_Organization { OrganizationID = orgID, UserId = userID });
            }
        }

        /// <summary>
        /// Removes children before parents: the user rights first, then the organization rights,
        /// then the link itself.
        /// </summary>
        private void RemoveUserOrganization(HIFIS_User_Organization userOrg)
        {
            var drUserOrganization = new DataRepository<HIFIS_User_Organization>(UnitOfWork);
            var drUserOrganizationRights = new DataRepository<HIFIS_User_Organization_Rights>(UnitOfWork);
            // The ID is copied to a local, so the lambdas below capture a plain int.
            int userOrganizationID = userOrg.UserOrganizationID;

            drUserRights.RemoveAll(ur => ur.HIFIS_User_Organization_Rights.UserOrganizationID == userOrganizationID);
            drUserOrganizationRights.RemoveAll(uor => uor.UserOrganizationID == userOrganizationID);
            drUserOrganization.Remove(userOrg);
        }

        /// <summary>
        /// Keeps the person created for the user in step with it: names, gender and roles.
        /// </summary>
        private void UpdatePerson(int personID, UserProfile wcf, Authentication authentication)
        {
            var drPeople = new DataRepository<HIFIS_People>(UnitOfWork);
            HIFIS_People p = drPeople.GetByID(personID);
            // A missing person is skipped without an error, and the rest of Update continues.
            if (p == null) return;

            p.FirstName = wcf.UserFirstName;
            p.LastName = wcf.UserLastName;
            p.GenderTypeID = wcf.GenderTypeID;
            // MetaDataSearch is only overwritten when the contract supplies one.
            if (wcf.MetaDataSearch != null)
                p.MetaDataSearch = wcf.MetaDataSearch;
            p.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;
            p.LastUpdatedDate = DateTime.Now;
            drPeople.Update(p);

            // Null or empty SelectedRoles leaves the roles unchanged instead of clearing them.
            if (wcf.SelectedRoles != null && wcf.SelectedRoles.Count > 0)
            {
                List<short> roles = wcf.SelectedRoles;
                // Current roles are read before the removal, so additions are computed against
                // them. For example, current {1,2} and selected {2,3} removes 1 and adds 3 with
                // DateStart now. Distinct keeps a repeated role from being added twice.
                List<short> currentRoles = drPeopleRoles.Get(r => r.PersonID == personID).Select(r => r.PeopleRoleTypeID).ToList();

                drPeopleRoles.RemoveAll(r => r.PersonID == personID && !roles.Contains(r.PeopleRoleTypeID));
                foreach (short role in roles.Where(r => !currentRoles.Contains(r)).Distinct())
                {
                    drPeopleRoles.Add(new HIFIS_People_PeopleRoles { PersonID = personID, PeopleRoleTypeID = role, DateStart = DateTime.Now });
                }
            }
        }
    }
}
