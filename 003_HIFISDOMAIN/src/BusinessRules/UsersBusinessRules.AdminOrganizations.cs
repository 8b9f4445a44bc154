/*
 * Builds the list of organizations, as value and label items, where a user holds right 1017 with
 * AllowedYN "Y", either granted directly or through a rights template. It resolves the user ID
 * from the user name, then collects organizations with direct grants. Next it checks each
 * template-backed organization against that template's rights and appends the matches. Any
 * exception is swallowed, and the method returns what was built so far or an empty list.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// NAME : UsersBusinessRules 
    /// PURPOSE: Implements business rules for operations in the <see cref="HIFIS_UserProfiles"/> 
    /// entity in the data layer
    /// </summary>
    partial class UsersBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Creates a list of user organizations where the user has user admin rights 
        /// by user name
        /// </summary>
        /// <param name="userName">The unique user name</param>
        /// <returns>The organizations as list items</returns>
        internal List<ListItem> GetUsersOrganizationListByUserName(string userName)
        {
            List<ListItem> userOrgs = null;
            HIFISEntities context = new HIFISEntities();

            try
            {
                // When no profile matches, FirstOrDefault yields 0, so the later queries filter on
                // user ID 0.
                int userID = context.HIFIS_UserProfiles.Where(up => up.UserName.Equals(userName)).Select(up => up.UserID).FirstOrDefault();

                var userTemplates = context.HIFIS_User_Organization_Rights.Where(tr => tr.HIFIS_User_Organization.UserId == userID && tr.TemplateRightsID != null).
                    Select(uo => new
                    {
                        TempID = uo.TemplateRightsID,
                        OrgID = uo.HIFIS_User_Organization.OrganizationID,
                        OrgName = uo.HIFIS_User_Organization.HIFIS_Organizations.Name
                    });

                // Only rights rows with no template are counted here; template-backed rows are
                // checked in the loop below.
                var orgs = context.HIFIS_User_Organization.Where(uo => uo.HIFIS_UserProfiles.UserID == userID).
                Where(uo => uo.HIFIS_User_Organization_Rights.Where(hur => hur.HIFIS_User_Rights.Any(ur => ur.RightID == 1017 && ur.AllowedYN == "Y" && ur.HIFIS_User_Organization_Rights.TemplateRightsID == null)).Count() > 0).
                Select(uo => new
                {
                    OrgID = uo.OrganizationID,
                    OrgName = uo.HIFIS_Organizations.Name
                }).AsEnumerable().Select(uo => new ListItem { Value = uo.OrgID, Label = uo.OrgName }).ToList();

                // userOrgs and orgs refer to the same list, so items added in the loop appear in
                // the result, including any added before a failure.
                userOrgs = orgs;

                if (userTemplates.Count() > 0)
                {
                    foreach (var orgsWithTemplate in userTemplates)
                    {
                        // An organization can be listed twice if it qualifies both directly and
                        // through a template, or through several templates.
                        bool templateRights = context.HIFIS_Template_Rights.Where(t => t.TemplateRightsID == (int?)orgsWithTemplate.TempID).FirstOrDefault().HIFIS_User_Organization_Rights.HIFIS_User_Rights.Any(ur => ur.RightID == 1017 && ur.AllowedYN == "Y");

                        if (templateRights)
                        {
                            orgs.Add(new ListItem { Value = orgsWithTemplate.OrgID, Label = orgsWithTemplate.OrgName });

                        }
                    }
                }
            }
            catch
            {
                // userOrgs is still null only if the failure came before the direct list was
                // assigned.
                if (userOrgs == null) userOrgs = new List<ListItem>();
            }

            return userOrgs;
        }
    }
}
