/*
 * Account maintenance for user profiles: it stores a password-reset token, reads the active and
 * multiple-login flags, resets a membership password, switches the active flag, and clears a
 * user's cache entry. The last three first check the caller's rights with canEditUsers. Each of
 * those three throws inside its own try when the caller lacks rights, so that case ends as a
 * failed result rather than an exception. Every method that returns a WCFValidationResult builds
 * it as a failure and marks it Success only after all its steps have finished.
 */
using System;
using System.Web.Security;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Utilities;
using HIFIS.DOMAIN.Classes;
using System.Linq;
using HIFIS.IMAGE;
using AutoMapper;
using CrystalDecisions.Shared;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class UsersBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Stores the reset token and its expiry on the profile with this ID, commits them, and
        /// returns that user's ID in ObjectID. Only DBConcurrencyException is caught here, so any
        /// other exception reaches the caller.
        /// </summary>
        internal WCFValidationResult AddUserPasswordAuthorization(int userID, Guid guid, DateTime expiry)
        {
            WCFValidationResult vr = new WCFValidationResult(false);
            try {
                DATA.EntityDataModel.HIFIS_UserProfiles tbl = drUserProfiles.GetByID(userID);

                tbl.PasswordResetGUID = guid;
                tbl.PasswordResetExpiryDate = expiry;
                // Update only stages the change; the shared UnitOfWork.SaveChanges call on the
                // next line writes it.
                drUserProfiles.Update(tbl);
                UnitOfWork.SaveChanges();
                vr.ObjectID = tbl.UserID;
                vr.ValidationResultCode = ValidationResultCode.Success;
            } catch (System.Data.DBConcurrencyException ex) {
                Helper.FormatConcurrencyConflictValidationResults(ref vr, ex);
            }
            return vr;
        }

        /// <summary>
        /// Returns true only when ActiveYN is exactly "Y". The string comparison is ordinal and
        /// case-sensitive, so a stored "y" counts as inactive.
        /// </summary>
        internal bool isActive(string userName)
        {
            return drUserProfiles.Get(up => up.UserName.Equals(userName)).FirstOrDefault().ActiveYN.Equals("Y");
        }

        internal bool isConcurrent(string username)
        {
            // Uses the same exact "Y" test as isActive, here on MultipleLoginYN.
            return drUserProfiles.Get().Where(u => u.UserName == username).FirstOrDefault().MultipleLoginYN.Equals("Y");
        }
        
        /// <summary>
        /// The generated password is returned in vr.Result, so the caller gets the only copy of it.
        /// The stored membership comment is then cleared, and the user is removed from the cache.
        /// </summary>
        internal WCFValidationResult ResetUserCredentials(string userName, Authentication authentication)
        {
            WCFValidationResult vr = new WCFValidationResult(false);
            try {
                HIFISSecurity sec = new HIFISSecurity();
                if (sec.canEditUsers(authentication))
                {
                    MembershipUser mUser = Membership.GetUser(userName);
                    string randomPassword = mUser.ResetPassword();
                    vr.Result = randomPassword;
                    
                    mUser.Comment = "";
                    Membership.UpdateUser(mUser);

                    CacheManager obj_CacheManager = new CacheManager();
                    // Removes whatever is cached under the user name. DeactivateAccount and
                    // LogOffUser take this same step.
                    obj_CacheManager.Remove(userName);
                    vr.ValidationResultCode = ValidationResultCode.Success;
                }
                else
                {
                    // Because this is thrown inside the try, the catch below turns it into a
                    // failed result with the message attached.
                    throw new UnauthorizedAccessException("You are not authorized to access this service.");
                }
            } catch (Exception ex) {
                Helper.FormatErrorMessageValidationResults(ref vr, ex);
            }
            return vr;
        }

        public WCFValidationResult DeactivateAccount(string userName, Authentication authentication)
        {
            WCFValidationResult vr = new WCFValidationResult(false);
            try {
                HIFISSecurity sec = new HIFISSecurity();
                if (sec.canEditUsers(authentication))
                {
                    DATA.EntityDataModel.HIFIS_UserProfiles tbl = drUserProfiles.Get(up => up.UserName.Equals(userName)).FirstOrDefault();
                    // This toggles rather than only deactivating. For example, "Y" becomes "N",
                    // while "N" or any other value becomes "Y", so calling it twice returns an
                    // active account to active.
                    if (tbl.ActiveYN.Equals("Y"))
                        tbl.ActiveYN = "N";
                    else
                        tbl.ActiveYN = "Y";
                    drUserProfiles.Update(tbl);
                    UnitOfWork.SaveChanges();

                    CacheManager obj_CacheManager = new CacheManager();
                    obj_CacheManager.Remove(userName);
                    vr.ValidationResultCode = ValidationResultCode.Success;
                }
                else
                {
                    throw new UnauthorizedAccessException("You are not authorized to access this service.");
                }
            } catch (Exception ex) {
                Helper.FormatErrorMessageValidationResults(ref vr, ex);
            }
            return vr;
        }

        /// <summary>
        /// Only removes the user's cache entry. The profile and membership records are left
        /// unchanged.
        /// </summary>
        public WCFValidationResult LogOffUser(string userName, Authentication authentication)
        {
            WCFValidationResult vr = new WCFValidationResult(false);
            try {
                HIFISSecurity sec = new HIFISSecurity();
                if (sec.canEditUsers(authentication))
                {
                    CacheManager obj_CacheManager = new CacheManager();
                    obj_CacheManager.Remove(userName);
                    vr.ValidationResultCode = ValidationResultCode.Success;
                }
                else
                {
                    throw new UnauthorizedAccessException("You are not authorized to access this service.");
                }
            } catch (Exception ex) {
                Helper.FormatErrorMessageValidationResults(ref vr, ex);
            }
            return vr;
        }
    }
}
