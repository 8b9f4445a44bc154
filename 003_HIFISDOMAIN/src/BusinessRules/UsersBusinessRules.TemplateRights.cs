/*
 * Manages rights templates and the rights attached to each user in each organization. A template
 * owns its own HIFIS_User_Organization_Rights row, and the template's rights are HIFIS_User_Rights
 * rows keyed by that row's UserOrganizationRightsID. A user is tied to a template by setting
 * TemplateRightsID on the user's own rights row for an organization. UpdateUserRight works on its
 * own HIFISEntities context, while the other methods go through repositories that share UnitOfWork
 * and are written by UnitOfWork.SaveChanges. Failures come back as a WCFValidationResult rather
 * than as exceptions, except where a method catches only concurrency conflicts.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class UsersBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Sets one right to allowed or denied. With no templateID it changes the user's own rights
        /// row for orgID. With a templateID it changes the rights row owned by that template, so
        /// every user linked to the template sees the change. All of this is saved through ctx and
        /// not through UnitOfWork.
        /// </summary>
        internal WCFValidationResult UpdateUserRight(int orgID, int rightID, int userID, bool isAllowed, Int32? templateID, Authentication authentication)
        {
            var ctx = new HIFISEntities();
            var validationResult = new WCFValidationResult(false);

            var currentUser = HIFISUserCache.GetUserVitals(authentication);

            try
            {
                // These right IDs and currentUser are only passed through to UpdateRight.
                var rightsForCurrentUser = GetRightIDsForCurrentUser(orgID, authentication);

                //Changes are handled at organization level, if no template used.
                HIFIS_User_Organization_Rights userRightsForOrganization;
                if (!templateID.HasValue)
                {
                    userRightsForOrganization = ctx.HIFIS_User_Organization_Rights.Where(uo => uo.HIFIS_User_Organization.UserId == userID && uo.HIFIS_User_Organization.OrganizationID == orgID).FirstOrDefault();
                }
                else
                {
                    // In this branch the row is found from the template alone, so userID and orgID
                    // play no part in choosing it.
                    userRightsForOrganization = ctx.HIFIS_Template_Rights.Where(t => t.TemplateRightsID == templateID).FirstOrDefault().HIFIS_User_Organization_Rights;
                }

                // If no rights row exists yet, one is created for the user's
                // HIFIS_User_Organization link and saved at once, so the row exists before its
                // UserOrganizationRightsID is passed to UpdateRight.
                if (userRightsForOrganization == null)
                {
                    var userOrganizationID = ctx.HIFIS_User_Organization.Where(uo => uo.UserId == userID && uo.OrganizationID == orgID).Select(uo => uo.UserOrganizationID).FirstOrDefault();
                    
                    userRightsForOrganization = new HIFIS_User_Organization_Rights { UserOrganizationID = userOrganizationID };
                    ctx.HIFIS_User_Organization_Rights.Add(userRightsForOrganization);
                    ctx.SaveChanges();
                }

                // Gives a list of the matching RightID values, which has one element when rightID
                // exists. isAllowed is turned into the "Y"/"N" text used in AllowedYN.
                var currentRight = ctx.HIFIS_Rights.Where(r => r.RightID == rightID).Select(r => r.RightID).ToList();
                if (currentRight != null)
                {
                    UpdateRight(ctx, currentRight, isAllowed ? "Y" : "N", userRightsForOrganization.UserOrganizationRightsID, currentUser, rightsForCurrentUser, authentication);
                    ctx.SaveChanges();

                    // The result becomes OK only after UpdateRight and the save both succeed.
                    // Otherwise it keeps the false state it was constructed with.
                    validationResult.ValidationResultCode = ValidationResultCode.OK;
                }
            }
            catch (Exception ex)
            {
                // Any exception, concurrency conflicts included, is turned into an error result
                // here and not rethrown.
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                return validationResult;
            }
            return validationResult;
        }

        /// <summary>
        /// Creates a template together with a new rights row of its own, its provider links and its
        /// report categories, all in one save. If CopyTemplateRightsID is set, it then copies
        /// another template's rights into the new template in a second save.
        /// </summary>
        internal WCFValidationResult InsertTemplateRights(TemplateRights wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            try
            {
                var efTemplateRights = new HIFIS_Template_Rights();
                var drTemplateRights = new DataRepository<HIFIS_Template_Rights>(UnitOfWork);
                efTemplateRights = UsersMapper.ToEFTemplate(new HIFIS_Template_Rights(), wcf, authentication);
                // Each new template gets a new rights row that holds the template's rights rather
                // than a user's. BaseTableMapper fills that row's common fields from wcf.
                efTemplateRights.HIFIS_User_Organization_Rights = new HIFIS_User_Organization_Rights();

                //Add the Organization that this template is connected to
                BaseTableMapper.ToEF(efTemplateRights.HIFIS_User_Organization_Rights, wcf, authentication);

                try
                {
                    drTemplateRights.Add(efTemplateRights);

                    UpdateProvidersForTemplate(efTemplateRights, wcf, authentication);

                    // A null ReportCategories list simply adds no categories. Each category ID is
                    // cast to short to fit ReportCategoryTypeID.
                    if (wcf.ReportCategories != null)
                    {
                        foreach (int reportCatID in wcf.ReportCategories)
                        {
                            drTemplateReportCategories.Add(new HIFIS_Template_ReportCategories() { ReportCategoryTypeID = (short)reportCatID, TemplateRightsID = efTemplateRights.TemplateRightsID });
                        }
                    }

                    UnitOfWork.SaveChanges();
                }
                catch (DbUpdateConcurrencyException)
                {
                    // Concurrency conflicts are rethrown so the outer catch can report them as
                    // conflicts. Any other failure returns an error result here, before any rights
                    // are copied.
                    throw;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                    return validationResult;
                }

                //If we are copying other template rights then add those in.
                if (wcf.CopyTemplateRightsID > 0)
                {
                    // The copy runs only after the first save, so the new template's rights row
                    // has been written before its UserOrganizationRightsID is used. A
                    // CopyTemplateRightsID of 0 or less means there is nothing to copy. The
                    // boolean AllowedYN from each source right is turned back into "Y" or "N".
                    var rightsForTemplate = GetListRightsForTemplate(wcf.CopyTemplateRightsID, authentication);
                    foreach (var right in rightsForTemplate)
                    {
                        drUserRights.Add(new HIFIS_User_Rights { RightID = right.RightID, AllowedYN = right.AllowedYN ? "Y" : "N", UserOrganizationRightsID = efTemplateRights.HIFIS_User_Organization_Rights.UserOrganizationRightsID});
                    }

                    UnitOfWork.SaveChanges();
                }

                validationResult.ValidationResultCode = ValidationResultCode.OK;
                // ObjectID hands the new template's ID back to the caller.
                validationResult.ObjectID = efTemplateRights.TemplateRightsID;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        /// <summary>
        /// Updates a template's mapped fields, report categories and providers in a single save.
        /// The report categories are replaced as a whole: all existing links are removed and the
        /// ones in wcf are added back, so wcf must list the full set. A null list leaves the
        /// template with none.
        /// </summary>
        internal WCFValidationResult UpdateTemplateRights(TemplateRights wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            try
            {
                var drTemplateRights = new DataRepository<HIFIS_Template_Rights>(UnitOfWork);
                var efTemplateRights = drTemplateRights.Get(tr => tr.TemplateRightsID == wcf.TemplateRightsID).FirstOrDefault();

                efTemplateRights = UsersMapper.ToEFTemplate(efTemplateRights, wcf, authentication);

                try
                {
                    //Remove existing Report Category associations
                    drTemplateReportCategories.RemoveAll(c => c.TemplateRightsID == wcf.TemplateRightsID);

                    if (wcf.ReportCategories != null)
                    {
                        foreach (int reportCatID in wcf.ReportCategories)
                        {
                            drTemplateReportCategories.Add(new HIFIS_Template_ReportCategories() { TemplateRightsID = wcf.TemplateRightsID, ReportCategoryTypeID = (short)reportCatID });
                        }
                    }

                    drTemplateRights.Update(efTemplateRights);

                    // Providers are refreshed from wcf after the template update is queued, and
                    // before the one SaveChanges.
                    UpdateProvidersForTemplate(efTemplateRights, wcf, authentication);

                    UnitOfWork.SaveChanges();
                }
                catch (DbUpdateConcurrencyException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                    return validationResult;
                }

                validationResult.ValidationResultCode = ValidationResultCode.OK;
                validationResult.ObjectID = efTemplateRights.TemplateRightsID;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        /// <summary>
        /// Only reads and maps the template. Nothing is saved.
        /// </summary>
        internal TemplateRights GetTemplateRights(int templateRightID, Authentication authentication)
        {
            var drTemplateRights = new DataRepository<HIFIS_Template_Rights>(UnitOfWork);
            var efTemplateRights = drTemplateRights.Get(tr => tr.TemplateRightsID == templateRightID).FirstOrDefault();

            var wcfTemplateRights = UsersMapper.ToWCFTemplate(efTemplateRights, authentication);
            return wcfTemplateRights;
        }

        /// <summary>
        /// Points the user's rights row for orgID at templateID. The user is looked up by name
        /// through Get. Passing a null templateID removes the link but copies no rights, unlike
        /// UnLinkTemplateCopyRights.
        /// </summary>
        internal WCFValidationResult LinkTemplateToUserOrganization(string userName, Int32? templateID, int orgID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            try
            {
                var drUserOrganizationRights = new DataRepository<HIFIS_User_Organization_Rights>(UnitOfWork);
                var userID = Get(userName, authentication).UserID;
                var efUserOrgRights = drUserOrganizationRights.Get(uor => uor.HIFIS_User_Organization.UserId == userID && uor.HIFIS_User_Organization.OrganizationID == orgID).FirstOrDefault();
                // If the user has no rights row for this organization yet, one is created against
                // the user's HIFIS_User_Organization link. Otherwise the existing row is relinked.
                if (efUserOrgRights == null)
                {
                    var drUserOrganization = new DataRepository<HIFIS_User_Organization>(UnitOfWork);
                    efUserOrgRights = new HIFIS_User_Organization_Rights
                    {
                        TemplateRightsID = templateID,
                        UserOrganizationID = drUserOrganization.Get(uo => uo.UserId == userID && uo.OrganizationID == orgID).FirstOrDefault().UserOrganizationID
                    };
                    drUserOrganizationRights.Add(efUserOrgRights);
                }
                else
                {
                    efUserOrgRights.TemplateRightsID = templateID;
                    drUserOrganizationRights.Update(efUserOrgRights);
                }
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        /// <summary>
        /// Means that the user no longer has a HIFIS_Template_Rights applied to them however we still need to apply the rights, currently applied to them, to that user for that organization
        /// </summary>
        internal WCFValidationResult UnLinkTemplateCopyRights(string userName, int orgID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            try
            {
                var drUserOrganizationRights = new DataRepository<HIFIS_User_Organization_Rights>(UnitOfWork);
                var drTemplateRights = new DataRepository<HIFIS_Template_Rights>(UnitOfWork);
                var drUserRights = new DataRepository<HIFIS_User_Rights>(UnitOfWork);

                // The user name is matched without regard to case by lower-casing both sides.
                var userID = drUserProfiles.Get(u => u.UserName.ToLower().Equals(userName.ToLower())).FirstOrDefault().UserID;
                var userRightsForOrganization = drUserOrganizationRights.Get(uo => uo.HIFIS_User_Organization.OrganizationID == orgID && uo.HIFIS_User_Organization.UserId == userID).FirstOrDefault();

                // The template ID is kept before the link is cleared, because it is still needed
                // to find the rights to copy.
                var templateID = userRightsForOrganization.TemplateRightsID;
                //Unlink has to be first otherwise upon removeall it will try to cascade delete them too
                userRightsForOrganization.TemplateRightsID = null;
                drUserOrganizationRights.Update(userRightsForOrganization);
                UnitOfWork.SaveChanges();

                var copyExistingRights = drTemplateRights.Get(t => t.TemplateRightsID == templateID).FirstOrDefault().HIFIS_User_Organization_Rights;

                // The user's current rights are deleted, and each right of the template's rights
                // row is copied with its AllowedYN text unchanged. This is the second save. If it
                // fails, the unlink from the first save stays in place.
                drUserRights.RemoveAll(ef => ef.UserOrganizationRightsID == userRightsForOrganization.UserOrganizationRightsID);
                foreach (var right in copyExistingRights.HIFIS_User_Rights)
                {
                    drUserRights.Add(new HIFIS_User_Rights
                    {
                        RightID = right.RightID,
                        AllowedYN = right.AllowedYN,
                        UserOrganizationRightsID = userRightsForOrganization.UserOrganizationRightsID
                    });
                }
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

        /// <summary>
        /// Adds toOrgID to the selected providers of every active template that already lists
        /// fromOrgID. The result is created with true here, and the ActiveYN test is upper-cased so
        /// "y" also counts as active. Only concurrency conflicts are caught, so any other exception
        /// reaches the caller.
        /// </summary>
        internal WCFValidationResult SubscribeToTemplateRights(int fromOrgID, int toOrgID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(true);
            try
            {
                var drTemplateRights = new DataRepository<HIFIS_Template_Rights>(UnitOfWork);
                var workingTemplates = drTemplateRights.Get(t => t.ActiveYN.ToUpper().Equals("Y") && t.HIFIS_Template_Rights_SP.Any(sp => sp.OrgID == fromOrgID)).ToList();

                var user = HIFISUserCache.GetUserVitals(authentication);

                foreach (var tr in workingTemplates)
                {
                    var wcf = UsersMapper.ToWCFTemplate(tr, authentication);
                    // Example: a template with providers {3, 5}, fromOrgID 3 and toOrgID 7 ends up
                    // with {3, 5, 7}, and the last-updated fields are stamped. With toOrgID 5 the
                    // list and the stamp stay as they were, but UpdateProvidersForTemplate below
                    // still runs for that template.
                    if (!wcf.SelectedSPs.Any(spOrgID => spOrgID == toOrgID))
                    {
                        wcf.SelectedSPs.Add(toOrgID);

                        tr.LastUpdatedBy = user.UserID;
                        tr.LastUpdatedDate = DateTime.Now;

                        drTemplateRights.Update(tr);
                    }
                    UpdateProvidersForTemplate(tr, wcf, authentication);
                }
                // One save writes the changes to all matching templates together.
                UnitOfWork.SaveChanges();
                validationResult.ValidationResultCode = ValidationResultCode.OK;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref validationResult, ex);
            }
            return validationResult;
        }

    }
}
