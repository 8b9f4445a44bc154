using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Mappers;
using System.Data.Entity.Migrations;
using NLog;
using System.Data.Entity;
using NHIS.Models;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class UsersBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Returns the organization ids where the user may view the report. The current
        /// organization is always included, except in the category-match case below.
        /// </summary>
        internal List<int> GetAuthorizedReportOrgs(int reportID, int userID, Authentication authentication)
        {
            //At a minimum the user has access to their current organization
            var orgIDs = new List<int>() { authentication.CurrentOrgID };
            var report = new DataRepository<HIFIS_Reports>(this.UnitOfWork).GetByID(reportID);
            var user = drUserProfiles.GetByID(userID);
            //If user has access to report in all orgs (sites), don't check further and just return all orgs.
            if (user.HIFIS_User_ReportCategories.Any(u => report.HIFIS_Report_ReportCategories.Any(r => r.ReportCategoryTypeID == u.ReportCategoryTypeID)))
            {
                // Replaces the list, so the current organization stays only if the user is linked
                // to it.
                orgIDs = user.HIFIS_User_Organization.Select(u => u.OrganizationID).ToList();
            }
            else
            {
                //Report template check. The user can view a report from a org (site) that belongs to a template that is the "same" or a "parent" to the 
                //current active org this user is viewing.
                var orgsWithRoles = user.HIFIS_User_Organization.Where(u => u.OrganizationID != authentication.CurrentOrgID).ToList();
                if (orgsWithRoles.Any(u => u.HIFIS_User_Organization_Rights.Any(uo => uo.TemplateRightsID.HasValue)))
                {
                    //We only care about organizations where the user has a template role.
                    var orgs = orgsWithRoles.Where(u => u.HIFIS_User_Organization_Rights.Any(uo => uo.TemplateRightsID.HasValue)).Select(u => new { TemplateID = u.HIFIS_User_Organization_Rights.FirstOrDefault(uo => uo.TemplateRightsID.HasValue).TemplateRightsID.Value, OrgID = u.HIFIS_User_Organization_Rights.FirstOrDefault(uo => uo.TemplateRightsID.HasValue).HIFIS_User_Organization.OrganizationID}).ToList();
                    foreach (var templateOrg in orgs)
                    {
                        //Get report categories of template for user.
                        var templateCategories = drTemplateReportCategories.Get().Where(t => t.TemplateRightsID == templateOrg.TemplateID).ToList();
                        //If report category matches template report categories then we add the org.
                        if (report.HIFIS_Report_ReportCategories.Any(r => templateCategories.Any(t => t.ReportCategoryTypeID == r.ReportCategoryTypeID)))
                        {
                            orgIDs.Add(templateOrg.OrgID);
                        }
                    }
                }
            }
            return orgIDs;
        }

        internal List<ListItem> GetTemplateListItems(Authentication authentication)
        {
            var repo = new DataRepository<HIFIS_Template_Rights>(this.UnitOfWork);
            // ActiveYN must be exactly "Y". Only templates offered to the current organization are
            // listed, sorted by name.
            var temps = repo.Get().Where(t => t.ActiveYN.Equals("Y"))
                .Where(t => t.HIFIS_Template_Rights_SP.Any(sp => sp.OrgID == authentication.CurrentOrgID)).OrderBy(t => t.Name);
            var list = new List<ListItem>();
            list.AddRange(temps.ToList().Select(ef => UsersMapper.ToWCFList(ef, authentication)));
            return list;
        }
    }
}
