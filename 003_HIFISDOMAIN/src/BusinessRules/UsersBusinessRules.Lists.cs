#region

using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Mappers;
using NLog;

#endregion

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class UsersBusinessRules : BaseBusinessRules
    {
        /// <summary>
        ///     Gets all Organizations that belong to a user
        /// </summary>
        /// <param name="userID">The user's ID</param>
        /// <param name="authentication">Authentication object</param>
        /// <returns>Returns the organization the user belongs to</returns>
        internal List<ListItem> GetUsersOrganizationListByUserID(int userID, Authentication authentication)
        {
            // This stays null until the custom-rights query has been converted, which lets the
            // catch tell an early failure from a later one.
            List<ListItem> organizations = null;
            HIFISEntities unitOfWork = new HIFISEntities();
            try
            {
                // Find the basic organizations which have rights above the entry level
                var W_ORGS = from RIGHTS in unitOfWork.HIFIS_User_Organization_Rights
                             where
                              RIGHTS.HIFIS_User_Organization.UserId == userID
                              && RIGHTS.TemplateRightsID != null
                             select new { TempID = RIGHTS.TemplateRightsID, OrgID = RIGHTS.HIFIS_User_Organization.OrganizationID, OrgName = RIGHTS.HIFIS_User_Organization.HIFIS_Organizations.Name };

                // Find the remaining organizations which have custom rights
                var ORGS = from UO in unitOfWork.HIFIS_User_Organization
                           where UO.HIFIS_UserProfiles.UserID == userID
                           where (from hur in UO.HIFIS_User_Organization_Rights
                                  where hur.HIFIS_User_Rights.Any(ur => ur.RightID == 1017 && ur.AllowedYN == "Y" && ur.HIFIS_User_Organization_Rights.TemplateRightsID == null)
                                  select hur).Count() > 0
                           select new { OrgID = UO.OrganizationID, OrgName = UO.HIFIS_Organizations.Name };

                // Convert the organizations with custom rights into list items
                organizations = ORGS
                              .AsEnumerable()
                              .Select(uo => new ListItem
                                  {
                                      Value = uo.OrgID,
                                      Label = uo.OrgName
                                  })
                              .ToList();

                // check if the user can view the recipient at any other organization
                if (W_ORGS.Count() > 0)
                {
                    // Organizations are not de-duplicated, so an organization reached through more
                    // than one template row, or through both a template and custom rights, can
                    // appear more than once.
                    foreach (var orgsWithTemplate in W_ORGS)
                    {
                        // This runs one extra query per template row. If no template matches,
                        // FirstOrDefault yields null and the member access throws, so the catch
                        // below returns only what was gathered so far.
                        var CAN_VIEW_OTHER_PROVIDERS = (unitOfWork.HIFIS_Template_Rights.Where(t => t.TemplateRightsID == (int?)orgsWithTemplate.TempID).FirstOrDefault().HIFIS_User_Organization_Rights.HIFIS_User_Rights.Any(ur => ur.RightID == 1017 && ur.AllowedYN == "Y"));
                        if (CAN_VIEW_OTHER_PROVIDERS)
                            organizations.Add(new ListItem
                            {
                                Value = orgsWithTemplate.OrgID,
                                Label = orgsWithTemplate.OrgName
                            });
                    }
                }

            }
            catch
            {
                // Any failure is swallowed. The caller gets the partial list built before the
                // error, or an empty list if the failure came before the custom-rights list was
                // assigned, and never null.
                if (organizations == null) organizations = new List<ListItem>();
            }
            return organizations;
        }


        /// <summary>
        ///     Gets all Organizations that belong to a user
        /// </summary>
        /// <param name="userID">The user's ID</param>
        /// <param name="authentication">Authentication object</param>
        /// <param name="excludeOrgID">The organization ID to exclude, otherwise default</param>
        /// <param name="excludeClusterFilter">Excludes the HIFIS Cluster Filtering</param>
        /// <returns>Returns the organization the user belongs to</returns>
        internal List<ListItem> GetUsersOrganizationList(int userID, Authentication authentication, int? excludeOrgID = default(int?), bool excludeClusterFilter = false)
        {

            //Get all orgs this user is associated with
            IEnumerable<HIFIS_User_Organization> ef;
            // With the filter excluded, organizations from every cluster are returned. Otherwise
            // only those whose ClusterID equals the caller's current cluster are kept.
            if (excludeClusterFilter)
            {
                ef = drUserProfiles.GetByID(userID).HIFIS_User_Organization;
            }
            else
            {
                ef = drUserProfiles.GetByID(userID).HIFIS_User_Organization.Where(x => x.HIFIS_Organizations.ClusterID == authentication.CurrentClusterID).ToList();
            }

            //Convert into WCF and Return
            List<ListItem> orgs = new List<ListItem>();
            // The exclusion compares the mapped ListItem.Value. When excludeOrgID is null, nothing
            // is filtered out.
            if (excludeOrgID != null)
            {
                orgs.AddRange(ef.Select(ef1 => ef1.ToWCF(authentication)).Where(a =>
                    (int?)a.Value != excludeOrgID));
            }
            else
            {
                orgs.AddRange(ef.Select(ef1 => ef1.ToWCF(authentication)));
            }

            return orgs;
        }

        /// <summary>
        ///     Gets the ListRights that must be set (associated with a client), based on the rightGroupID
        /// </summary>
        /// <param name="rightGroupID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal List<Right> GetListRights(byte rightGroupID, Authentication authentication)
        {
            // The root right depends only on the group. For example, rightGroupID 1 gives right
            // 879, and 2 or 0 gives right 1.
            var authorRightId = (rightGroupID == 1) ? 879 : 1;
            var wProv = drRights.GetByID(authorRightId).ToWCF(authentication);
            // The returned list always holds exactly one root right, with its whole active subtree
            // attached.
            wProv.SubRights = GetSubRights(wProv.RightID, authentication);
            var list = new List<Right>
                {
                    wProv
                };
            return list;
        }


        /// <summary>
        /// Gets SubRights related to a given right recursively.
        /// </summary>
        /// <param name="id">ID of right to get sub rights of</param>
        /// <returns></returns>
        private List<Right> GetSubRights(int id, Authentication authen)
        {
            // The recursion goes one level per generation of ParentRightID, so the hierarchy must
            // contain no cycle or this never ends. A leaf gets an empty list, not null.
            List<Right> wRights = new List<Right>();
            // Only children marked ActiveYN "Y" are included. An inactive right drops its whole
            // subtree, even if its descendants are active.
            foreach (var efRights in drRights
                .Get(r => (r.ParentRightID == id && r.ActiveYN.Equals("Y")))
                .ToList())
            {
                var wRight = efRights.ToWCF(authen);
                wRight.SubRights = this.GetSubRights(efRights.RightID, authen);
                wRights.Add(wRight);
            }
            return wRights;
        }


        /// <summary>
        /// Get current user's rights for a given organization
        /// </summary>
        /// <param name="orgID">The organization's id</param>
        /// <param name="authentication">The authentication object used for authentication</param>
        /// <returns>Right IDs</returns>
        internal List<int> GetRightIDsForCurrentUser(int orgID, Authentication authentication)
        {
            var drUserOrganization = new DataRepository<HIFIS_User_Organization>(UnitOfWork);
            var drUserOrganizationRights = new DataRepository<HIFIS_User_Rights>(UnitOfWork);
            // The user comes from the cache for this authentication, not from a parameter, so only
            // the caller's own rights are returned.
            var currentUser = HIFISUserCache.GetUserVitals(authentication);
            // Only rights with AllowedYN "Y" in the given organization are returned. An unknown
            // orgID gives an empty list.
            var rightsIDs =
                drUserOrganizationRights.Get(
                    ur =>
                        ur.HIFIS_User_Organization_Rights.HIFIS_User_Organization.UserId == currentUser.UserID &&
                        ur.AllowedYN == "Y" &&
                        ur.HIFIS_User_Organization_Rights.HIFIS_User_Organization.OrganizationID == orgID).Select(
                            ur => ur.RightID).ToList();
            return rightsIDs;
        }
    }
}
