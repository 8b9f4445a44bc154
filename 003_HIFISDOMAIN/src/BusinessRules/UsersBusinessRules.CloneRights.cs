/*
 * Copies rights between users who share organizations, adds a service provider to a user's
 * organization set, and sets allow flags on a right together with all of its descendant rights.
 * CloneUserRights stages new rights records through the shared UnitOfWork and saves them once
 * after the loop. AddNew_ServiceProvider_RightsToUser replaces the user's organization rows with
 * ones rebuilt from the mapped profile. UpdateRight only changes a passed-in context and leaves
 * saving to its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.Classes;
using System.Linq.Expressions;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class UsersBusinessRules : BaseBusinessRules
    {
        internal WCFValidationResult CloneUserRights(int copyToUserID, int copyFromUserId, Authentication authentication)
        {
            DataRepository<HIFIS_User_Organization> drUserOrganizations = new DataRepository<HIFIS_User_Organization>(UnitOfWork);
            DataRepository<HIFIS_User_Organization_Rights> drUserOrganizationRights = new DataRepository<HIFIS_User_Organization_Rights>(UnitOfWork);
            DataRepository<HIFIS_User_Rights> drUserRights = new DataRepository<HIFIS_User_Rights>(UnitOfWork);
            WCFValidationResult result = new WCFValidationResult(false);

            // get all the organizations that the copyFromUser has
            IQueryable<HIFIS_User_Organization> copyFromUserOrgs = drUserOrganizations.Get(o => o.UserId == copyFromUserId);
            // Get the copyTo user's organizations that the copyFromUser also has
            List<HIFIS_User_Organization> copyToCurrentUserOrgs = drUserOrganizations.Get(o => o.UserId == copyToUserID && copyFromUserOrgs.Any(uo => uo.OrganizationID == o.OrganizationID)).ToList();

            foreach (HIFIS_User_Organization userOrg in copyToCurrentUserOrgs)
            {
                // Find the org rights for the copyFrom User for the current organization
                var userOrganizationRights = drUserOrganizationRights.Get(uor => uor.UserOrganizationID == copyFromUserOrgs.FirstOrDefault(uo => uo.OrganizationID == userOrg.OrganizationID).UserOrganizationID).FirstOrDefault();
                if (userOrganizationRights != null)
                {
                    int? templateRightsID = userOrganizationRights.TemplateRightsID;
                    // Audit fields of the new record use the admin constant, while copied
                    // individual rights below use the caller's user id.
                    var copyTo = new HIFIS_User_Organization_Rights { UserOrganizationID = userOrg.UserOrganizationID, CreatedDate = DateTime.Now, LastUpdatedDate = DateTime.Now, LastUpdatedBy = HIFIS.ENUMS.CommonClasses.Constants.ADMIN_USER_ID, CreatedBy = HIFIS.ENUMS.CommonClasses.Constants.ADMIN_USER_ID };

                    // A template reference is copied as is; individual right rows are copied only
                    // when there is no template.
                    if (templateRightsID != null)
                        copyTo.TemplateRightsID = (int)templateRightsID;

                    if (templateRightsID == null)
                    {
                        // Get Copy from User Organization Id if exist
                        var copyFromCurrentUserOrg = copyFromUserOrgs.FirstOrDefault(uo => uo.OrganizationID == userOrg.OrganizationID);
                        // This takes every rights record of the source membership, so individual
                        // rights from all of them are copied, not just from the record found
                        // above.
                        var copyFromUserOrgRights = drUserOrganizationRights.Get(uor => uor.UserOrganizationID == copyFromCurrentUserOrg.UserOrganizationID);
                        // Get Individual Right records
                        var userRights = drUserRights.Get(ur => copyFromUserOrgRights.Any(auor => auor.UserOrganizationRightsID == ur.UserOrganizationRightsID));
                        foreach (var setting in userRights.ToList())
                        {
                            copyTo.HIFIS_User_Rights.Add(new HIFIS_User_Rights()
                            {
                                RightID = setting.RightID,
                                AllowedYN = setting.AllowedYN,
                                CreatedDate = DateTime.Now,
                                LastUpdatedDate = DateTime.Now,
                                LastUpdatedBy = authentication.userID,
                                CreatedBy = authentication.userID
                            });
                        }
                    }
                    // The new record is added next to any rights records the target membership
                    // already has.
                    drUserOrganizationRights.Add(copyTo);
                }
            }
            // A single save at the end persists all staged records together.
            UnitOfWork.SaveChanges();
            // The result object is returned exactly as it was created at the start of the method.
            return result;
        }

        internal WCFValidationResult AddNew_ServiceProvider_RightsToUser(int userID, int? templateID, int serviceProviderID, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            try
            {
                UserProfile user = UsersMapper.ToWCF(drUserProfiles.GetByID(userID), authentication);
                var organization = new OrganizationService().GetOrganization(serviceProviderID, authentication);
                // Dictionary.Add throws if the user already has this provider, and the catch below
                // turns that into an error result.
                user.ServiceProviders.Add(serviceProviderID, organization.Name);

                var profile = UsersMapper.ToEF(new HIFIS_UserProfiles(), user, authentication);

                // All of the user's organization rows are removed and replaced by those built from
                // the profile, which now includes the new provider.
                new DataRepository<HIFIS_User_Organization>(UnitOfWork).RemoveAll(uo => uo.UserId == user.UserID).Add(profile.HIFIS_User_Organization);

                user.ServiceProviders = new Dictionary<int, string>();
                user.ServiceProviders.Add(serviceProviderID, organization.Name);
                UnitOfWork.SaveChanges();
                validationResult.ObjectID = organization.Name;
                // The row version is read again after saving, so it reflects the change just
                // written.
                validationResult.Result = drUserProfiles.GetByID(userID).HifisRowVersion;
            }
            catch (Exception e)
            {
                // Exceptions are written into the validation result instead of being rethrown.
                Helper.FormatErrorMessageValidationResults(ref validationResult, e);
                return validationResult;
            }

            return validationResult;
        }

        private void UpdateRight(HIFISEntities context, List<int> rightIDs, string isAllowed, int userOrganizationRightsID, UserProfile user, List<int> currentUser_availableRights, Authentication auth)
        {
            foreach (int rightID in rightIDs)
            {
                // A right is written only if it is in the available list; with a null list nothing
                // is written, but the child rights are still visited.
                if (currentUser_availableRights != null && currentUser_availableRights.Contains(rightID))
                {
                    // An existing row for this rights record is updated in place; otherwise a new
                    // row is created.
                    var right = context.HIFIS_User_Rights.FirstOrDefault(ur => ur.RightID == rightID && ur.UserOrganizationRightsID== userOrganizationRightsID);
                    if (right != null)
                    {
                        right.AllowedYN = isAllowed;
                    }
                    else
                    {
                        right = new HIFIS_User_Rights
                        {
                            UserOrganizationRightsID = userOrganizationRightsID,
                            RightID = rightID,
                            AllowedYN = isAllowed,
                        };
                        BaseTableMapper.ToEF(right, user, auth);

                        context.HIFIS_User_Rights.Add(right);
                    }
                }

                // Child rights are visited depth-first; for example, with right 10 having children
                // 11 and 12, and 11 having child 13, the order is 10, 11, 13, 12.
                var childRights = context.HIFIS_Rights.Where(ur => ur.ParentRightID == rightID).Select(r => r.RightID).ToList();
                if (childRights.Count() > 0)
                    UpdateRight(context, childRights, isAllowed, userOrganizationRightsID, user, currentUser_availableRights, auth);
            }
        }
    }
}
