/*
 * Reads a user's permissions for one or more organizations and resolves a user's template ID,
 * using the template's rights in place of the user's own whenever the user's organization rights
 * record names a template. It also checks and completes GUID-based password resets through the
 * Membership provider, and stores a reset-attempt message. The rights lookups catch every
 * exception and return an empty list, an empty dictionary or null, so a missing user, organization
 * link or rights record looks the same as having no rights. Saves go through the shared
 * UnitOfWork. A private helper syncs a template's service-provider links against a selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Linq.Expressions;
using HIFIS.ENUMS;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DATA.EntityDataModel;
using System.Web.Security;
using HIFIS.ENUMS.Labels;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Utilities;
using System.Data.Entity.Core;
using System.Data.Entity.Infrastructure;
using HIFIS.DATA.Repositories;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class UsersBusinessRules : BaseBusinessRules
    {
        #region User Rights

        /// <summary>
        /// Finds the user's link to the organization and takes its first rights record. If that
        /// record names a template, the template's rights record replaces it entirely, with no
        /// merging of individual rights. Each right is then mapped to a UserRight. A missing link
        /// or rights record throws inside the try and yields an empty list.
        /// </summary>
        internal List<UserRight> GetListRightsForUser(int userID, int? orgID, byte rightGroupID, Authentication authentication)
        {
            try
            {
                #region determine template or individual rights

                var recUserOrg = new DataRepository<HIFIS_User_Organization>(UnitOfWork).Get(uo => uo.UserId == userID && uo.OrganizationID == orgID).FirstOrDefault();
                var userOrgRecord = recUserOrg.HIFIS_User_Organization_Rights.FirstOrDefault();

                if (userOrgRecord.TemplateRightsID != null)
                {
                    var templateOrgRecord = new DataRepository<HIFIS_Template_Rights>(UnitOfWork).Get(t => t.TemplateRightsID == userOrgRecord.TemplateRightsID).FirstOrDefault();
                    userOrgRecord = templateOrgRecord.HIFIS_User_Organization_Rights;
                }

                var listUserRights = new List<UserRight>();
                // Only the exact string "Y" becomes true, so "y", "N" and null all map to not
                // allowed.
                listUserRights = userOrgRecord.HIFIS_User_Rights.Select(ur =>
                     new UserRight()
                     {
                         UserRightID = ur.UserRightID,
                         RightID = ur.RightID,
                         AllowedYN = ur.AllowedYN == "Y" ? true : false
                     }).ToList();

                return listUserRights;
            #endregion
            }
            catch
            {
                // Callers cannot tell a failed lookup from a user who simply has no rights.
                return new List<UserRight>();
            }
        }

        /// <summary>
        /// Builds a map from organization ID to rights for each of the user's organizations that
        /// appears in orgIDs. An organization in orgIDs that the user is not linked to gets no key
        /// at all. An organization with no rights records gets an empty list.
        /// </summary>
        internal Dictionary<int, List<UserRight>> GetListRightsForUserOrgs(int userID, List<int> orgIDs, byte rightGroupID, Authentication authentication)
        {
            try
            {
                #region determine template or individual rights

                var userOrgs = new DataRepository<HIFIS_User_Organization>(UnitOfWork).Get(uo => uo.UserId == userID).Where(uo => orgIDs.Any(o => o == uo.OrganizationID)).ToList();

                var retVal = new Dictionary<int, List<UserRight>>();

                var individualOrgRights = new List<HIFIS_User_Organization_Rights>();
                var templateOrgRights = new Dictionary<int, HIFIS_User_Organization_Rights>();

                foreach (var userOrg in userOrgs)
                {
                    // The else-if chain puts each organization in exactly one branch, so the
                    // template keys and the individual keys never collide across the two loops
                    // below.
                    if (userOrg.HIFIS_User_Organization_Rights.Count() < 1)
                    {
                        retVal.Add(userOrg.OrganizationID, new List<UserRight>());
                    }
                    else if (userOrg.HIFIS_User_Organization_Rights.FirstOrDefault().TemplateRightsID != null)
                    {
                        var recTR = new DataRepository<HIFIS_Template_Rights>(UnitOfWork);

                        var templateID = userOrg.HIFIS_User_Organization_Rights.FirstOrDefault().TemplateRightsID.Value;
                        var templateOrgRecord = new DataRepository<HIFIS_User_Organization_Rights>(UnitOfWork);

                        var record = recTR.Get(t => t.TemplateRightsID == templateID).FirstOrDefault().HIFIS_User_Organization_Rights;

                        // Goes from the template to its rights record, then back through that
                        // record's first linked template to the rights record stored in the
                        // dictionary.
                        templateOrgRights.Add(userOrg.OrganizationID, record.HIFIS_Template_Rights.FirstOrDefault().HIFIS_User_Organization_Rights);
                    }
                    else if (userOrg.HIFIS_User_Organization_Rights.Count() > 0)
                    {
                        // Every rights record of the organization is added. Each record then
                        // becomes its own dictionary entry keyed by organization, so an
                        // organization with two records makes the second Add throw, and the catch
                        // empties the whole result.
                        individualOrgRights.AddRange(userOrg.HIFIS_User_Organization_Rights);
                    }
                }

                if (individualOrgRights != null)
                {
                    foreach (var individualOrgRight in individualOrgRights)
                    {
                        retVal.Add(individualOrgRight.HIFIS_User_Organization.OrganizationID, individualOrgRight.HIFIS_User_Rights.Select(r =>
                             new UserRight()
                             {
                                 UserRightID = r.UserRightID,
                                 RightID = r.RightID,
                                 AllowedYN = r.AllowedYN == "Y" ? true : false
                             }).ToList());
                    }
                }

                if (templateOrgRights.Count() > 0)
                {
                    foreach (var templateOrgRight in templateOrgRights)
                    {
                        // Template rights are mapped with the same "Y"-to-true rule as individual
                        // rights.
                        retVal.Add(templateOrgRight.Key, templateOrgRight.Value.HIFIS_User_Rights.Select(r =>
                                 new UserRight()
                                 {
                                     UserRightID = r.UserRightID,
                                     RightID = r.RightID,
                                     AllowedYN = r.AllowedYN == "Y" ? true : false
                                 }).ToList());
                    }
                }

                return retVal;

                #endregion
            }
            catch
            {
                // Any failure discards the organizations already processed and returns an empty
                // dictionary.
                return new Dictionary<int, List<UserRight>>();
            }
        }

        /// <summary>
        /// Matches the authenticated user by case-insensitive user name, then takes the first
        /// rights record on that user's link to orgID. The result is null either when the rights
        /// are individual or when any step in the chain is missing, because the resulting
        /// NullReferenceException is caught.
        /// </summary>
        internal int? GetTemplateRightsID(int orgID, Authentication authentication)
        {
            try
            {
                var sec = new HIFISSecurity();
                var userName = sec.GetAuthenticationDetails(authentication).UserName;

                return drUserProfiles
                  .Get(u => u.UserName.ToLower().Equals(userName.ToLower())).FirstOrDefault()
                  .HIFIS_User_Organization
                  .Where(uo => uo.OrganizationID == orgID).FirstOrDefault()
                  .HIFIS_User_Organization_Rights.FirstOrDefault().TemplateRightsID;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same chain as GetTemplateRightsID, but it starts from an explicit user ID instead of the
        /// authenticated user.
        /// </summary>
        internal int? GetTemplateRightsIDForUser(int orgID, int userID, Authentication authentication)
        {
            try
            {
                return drUserProfiles
                  .Get(u => u.UserID == userID).FirstOrDefault()
                  .HIFIS_User_Organization
                  .Where(uo => uo.OrganizationID == orgID).FirstOrDefault()
                  .HIFIS_User_Organization_Rights.FirstOrDefault().TemplateRightsID;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the rights stored on the template's own rights record. An unknown templateID
        /// fails in the try and returns an empty list.
        /// </summary>
        internal List<UserRight> GetListRightsForTemplate(int templateID, Authentication authentication)
        {
            try
            {
                #region determine template or individual rights

                var recTemplateRight = new DataRepository<HIFIS_Template_Rights>(UnitOfWork).Get(t => t.TemplateRightsID == templateID).FirstOrDefault();
                var templateOrgRecord = recTemplateRight.HIFIS_User_Organization_Rights;

                var listUserRights = new List<UserRight>();
                listUserRights = templateOrgRecord.HIFIS_User_Rights.Select(ur =>
                     new UserRight()
                     {
                         UserRightID = ur.UserRightID,
                         RightID = ur.RightID,
                         AllowedYN = ur.AllowedYN == "Y" ? true : false
                     }).ToList();

                return listUserRights;
                #endregion
            }
            catch
            {
                return new List<UserRight>();
            }

        }

        /// <summary>
        /// This overload is outside any try, so an unknown user name throws here instead of
        /// returning an empty list. The int orgID is passed into the nullable overload.
        /// </summary>
        internal List<UserRight> GetListRightsForUser(string userName, int orgID, byte rightGroupID, Authentication authentication)
        {
            var user = drUserProfiles.Get(u => u.UserName.ToLower().Equals(userName.ToLower())).FirstOrDefault();

            return GetListRightsForUser(user.UserID, orgID, rightGroupID, authentication);
        }

        #endregion User Rights

        #region Reset Password

        /// <summary>
        /// Valid only when some profile has this GUID and an expiry later than the current local
        /// time. A null expiry compares false, so it counts as invalid.
        /// </summary>
        internal bool IsValidReset(Guid guid)
        {
            var isValid = false;
            try
            {
                var rec = new HIFIS_UserProfiles();

                isValid = drUserProfiles.Get().Any(u => u.PasswordResetGUID == guid && DateTime.Now < u.PasswordResetExpiryDate);

            }
            catch (Exception)
            {

                throw;
            }

            return isValid;
        }

        /// <summary>
        /// The result starts as Exception and becomes Success only after the save. An unknown GUID
        /// returns Exception with no messages. An expired link or a password that fails the
        /// complexity check adds one message each.
        /// </summary>
        internal WCFValidationResult ResetUserPassword(Guid guid, string password)
        {
            var wcf = new WCFValidationResult(false);
            var rec = drUserProfiles.Get().Where(u => u.PasswordResetGUID == guid).FirstOrDefault();

            wcf.ValidationResultCode = ValidationResultCode.Exception;

            if (rec != null)
            {
                if (DateTime.Now < rec.PasswordResetExpiryDate)
                {
                    if (HIFISSecurity.CheckPasswordComplexity(Membership.Provider, password))
                    {
                        var mu = Membership.GetUser(rec.UserName);

                        try
                        {
                            // Unlocking first lets ResetPassword run on a locked account. The
                            // generated password then serves as the old password for
                            // ChangePassword, so the user never needs their current password. Any
                            // exception in this block is caught with nothing added, and the result
                            // stays Exception.
                            mu.UnlockUser();
                            var generatedPassword = mu.ResetPassword();
                            mu.ChangePassword(generatedPassword, password);
                            mu.Comment = "Password Changed";
                            
                            Membership.UpdateUser(mu);

                            // Clearing the GUID and expiry makes the reset link single-use, and
                            // IsValidReset returns false for it afterwards.
                            rec.PasswordResetGUID = null;
                            rec.PasswordResetExpiryDate = null;
                            drUserProfiles.Update(rec);
                            UnitOfWork.SaveChanges();
                            wcf.ObjectID = rec.UserID;
                            wcf.ValidationResultCode = ValidationResultCode.Success;
                        }
                        catch (Exception e)
                        {

                        }
                    }
                    else
                    {
                        wcf.ValidationMessages.Add(Labels.CurrentPasswordCompare);
                    }
                }
                else
                {
                    wcf.ValidationMessages.Add(Labels.PasswordResetExpiredENFR);
                }

            }


            return wcf;
        }




        /// <summary>
        /// Writes the message with a fixed priority type and user ID 1 as both sender and only
        /// recipient, marked as not yet notified. Validation failures are returned in retVal and
        /// nothing is saved.
        /// </summary>
        internal WCFValidationResult SendResetPasswordAttemptMessagetoAdmin(Message wcf)
        {
            var retVal = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref retVal))
            {
                var rec = new HIFIS_Messages()
                {
                    PersonID = wcf.ClientRegarding == null ? (int?)null : wcf.ClientRegarding.PersonID,
                    DateTimeSent = DateTime.Now,
                    DeliverOn = DateTime.Now,
                    MessageSubject = wcf.MessageSubject,
                    MessageBody = wcf.MessageBody,
                    MessagePriorityTypeID = 2,
                    UserID = 1
                };
                rec.HIFIS_User_Messages = new List<HIFIS_User_Messages>();
                rec.HIFIS_User_Messages.Add(new HIFIS_User_Messages() { UserID = 1, NotifiedYN = "N" });

                try
                {
                    drMessages.Add(rec);

                    UnitOfWork.SaveChanges();
                    // MessageID is read after SaveChanges, because that is when the
                    // store-generated key is filled in.
                    retVal.ObjectID = rec.MessageID;
                }
                catch (Exception e)
                {
                    // Save errors are formatted into retVal instead of being thrown to the caller.
                    Helper.FormatErrorMessageValidationResults(ref retVal, e);
                }
            }

            return retVal;
        }
        #endregion

        /// <summary>
        /// A null selection removes every service-provider link of the template. Otherwise, links
        /// whose organization is not selected are removed, and selected organizations missing from
        /// ef's current links are added with the current user as creator and updater. Existing kept
        /// links keep their audit fields. Nothing is saved here, so the caller must call
        /// SaveChanges.
        /// </summary>
        private void UpdateProvidersForTemplate(HIFIS_Template_Rights ef, TemplateRights wcf, Authentication authentication)
        {
            var recTS = new DataRepository<HIFIS_Template_Rights_SP>(UnitOfWork);
            var user = HIFISUserCache.GetUserVitals(authentication);

            if (wcf.SelectedSPs == null)
            {
                recTS.RemoveAll(s => s.TemplateRightsID == wcf.TemplateRightsID);
            }
            else
            {
                recTS.RemoveAll(s => s.TemplateRightsID == wcf.TemplateRightsID && !wcf.SelectedSPs.Any(ws => ws == s.OrgID));
                foreach(var orgID in wcf.SelectedSPs)
                {
                    // The existence check reads ef's loaded link collection, so ef must be the
                    // same template as wcf.TemplateRightsID.
                    if(!ef.HIFIS_Template_Rights_SP.Any(s=>s.OrgID == orgID)) recTS.Add(new HIFIS_Template_Rights_SP() { OrgID = orgID, TemplateRightsID = wcf.TemplateRightsID, CreatedBy = user.UserID, CreatedDate = DateTime.Now, LastUpdatedBy = user.UserID, LastUpdatedDate = DateTime.Now });
                }
            }
        }
    }
}
