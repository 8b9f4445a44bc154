/*
 * Exposes membership, role and login operations as a service. Most methods create a fresh
 * AuthenticationBusinessRules or RoleBusinessRules in a using block, forward their arguments, and
 * rethrow any exception with a bare throw. The rules object is therefore disposed on every path,
 * and errors leave the call unchanged. ChangePassword and UnlockUser instead turn failures into a
 * return value. ValidateUser carries the login flow: it checks credentials and account state,
 * reads the application settings, picks a cache key, applies the optional two-factor check, then
 * issues an encrypted token and caches the user's rights. RenewToken and LogOff act on the same
 * CacheManager entries, keyed by user name.
 */
using HIFIS.DOMAIN.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessServices
{
    using DOMAIN.BusinessRules;
    using DOMAIN.Classes;
    using ENUMS.CommonClasses;
    using CONTRACTS.WCFContracts.DataContracts;
    using CONTRACTS.WCFContracts.ServiceContracts;
    using System.Web.Security;
    using System.Security.Cryptography;
    using TWOFACTOR.AUTH;
    using System.ServiceModel;

    /// <summary>
    /// The class declares no fields, so nothing is kept between calls except what is written
    /// through the business rules, UsersService and CacheManager objects it creates.
    /// </summary>
    [GlobalErrorBehaviorAttribute(typeof(ErrorHandler))]
    public class AuthenticationService : IAuthenticationService
    {

        #region Properties
        #endregion Properties


        #region Methods

        #region Applications Methods

        /// <summary>
        /// The empty string is only a starting value: a failure in the rules call is rethrown, so a
        /// caller gets either the rules' name or an exception.
        /// </summary>
        public string GetApplicationName()
        {
            string lApplicationName = "";

            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    lApplicationName = lBusinessRules.GetApplicationName();
                }
                catch (Exception)
                {

                    // A bare throw keeps the original stack trace; the catch adds no handling, and
                    // the using block still disposes the rules object as the exception leaves.
                    throw;
                }
            }
            return lApplicationName;

        }


        #endregion Applications Methods

        #region User Methods

        /// <summary>
        /// The name and pUserIsOnline go to the rules unchanged, and the rules' MembershipUser is
        /// handed back as is.
        /// </summary>
        public MembershipUser GetUserByUserName(string pUuserName, bool pUserIsOnline, UnAuthenticatedAppToken token)
        {
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                MembershipUser user = null;
                try
                {
                    user = lBusinessRules.GetUserByUserName(pUuserName, pUserIsOnline);
                }
                catch (Exception)
                {
                    throw;
                }
                // Returning from inside the using block takes the value first and then disposes
                // the rules object.
                return user;
            }
        }

        /// <summary>
        /// Same lookup as GetUserByUserName but by the provider's key, which is passed through as
        /// an Object with no type check here.
        /// </summary>
        public MembershipUser GetUserByUserKey(Object pProviderUserKey, bool pUserIsOnline)
        {
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                MembershipUser user = null;
                try
                {
                    user = lBusinessRules.GetUserByUserKey(pProviderUserKey, pUserIsOnline);
                }
                catch (Exception)
                {
                    throw;
                }
                return user;
            }
        }

        /// <summary>
        /// Unlike the other user methods, this never throws. The new password must first pass
        /// HIFISSecurity.CheckPasswordComplexity against the configured Membership.Provider, and
        /// only then are the rules asked to change it. A false result can mean the new password
        /// failed the check, the rules refused the change, or an exception occurred; the caller
        /// cannot tell these apart.
        /// </summary>
        public bool ChangePassword(string pUserName, string pOldPassword, string pNewPassword, Authentication authentication)
        {
            bool wasChanged = false;

            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    // When the complexity check fails, the rules are never called and wasChanged
                    // stays false.
                    if (HIFISSecurity.CheckPasswordComplexity(Membership.Provider, pNewPassword))
                        wasChanged = lBusinessRules.ChangePassword(pUserName, pOldPassword, pNewPassword);
                }
                catch (Exception)
                {
                    // Any exception, from the complexity check or from the rules, is swallowed and
                    // reported as false.
                    wasChanged = false;
                }
            }
            return wasChanged;
        }

        /// <summary>
        /// The current password travels with the new question and answer, and the rules' result is
        /// returned as is.
        /// </summary>
        public bool ChangePasswordQuestionAndAnswer(string pUserName, string pPassword, string pNewPasswordQuestion, string pNewPasswordAnswer, Authentication authentication)
        {
            bool wasChanged = false;

            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    wasChanged = lBusinessRules.ChangePasswordQuestionAndAnswer(pUserName, pPassword, pNewPasswordQuestion, pNewPasswordAnswer);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return wasChanged;
        }

        /// <summary>
        /// pStatus is assigned only by the rules call; because the catch rethrows, no path returns
        /// normally without it being set, which is what lets this method compile.
        /// </summary>
        public MembershipUser CreateUser(string pUserName,
                         string pPassword,
                         string pEmail,
                         string pPasswordQuestion,
                         string pPasswordAnswer,
                         bool pIsApproved,
                         Object pProviderUserKey,
                         out MembershipCreateStatus pStatus)
        {
            MembershipUser user = null;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    // pProviderUserKey and pIsApproved go through untouched, so the rules decide
                    // how a null key or an unapproved account is handled.
                    user = lBusinessRules.CreateUser(pUserName,
                                pPassword,
                                pEmail,
                                pPasswordQuestion,
                                pPasswordAnswer,
                                pIsApproved,
                                pProviderUserKey,
                                out pStatus);
                }
                catch (Exception)
                {

                    throw;
                }
            }

            return user;
        }

        /// <summary>
        /// pDeleteAllRelatedData is forwarded unchanged; what counts as related data is decided by
        /// the rules.
        /// </summary>
        public bool DeleteUser(string pUserName, bool pDeleteAllRelatedData)
        {
            bool IsDeleted = false;

            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    IsDeleted = lBusinessRules.DeleteUser(pUserName, pDeleteAllRelatedData);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return IsDeleted;
        }

        /// <summary>
        /// Reports the rules' password-reset setting; the false default never reaches a caller on
        /// failure, because failures are rethrown.
        /// </summary>
        public bool GetEnablePasswordReset()
        {
            bool resetPW = false;

            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    resetPW = lBusinessRules.GetEnablePasswordReset();
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return resetPW;
        }

        /// <summary>
        /// Same pattern as GetEnablePasswordReset, for the password-retrieval setting.
        /// </summary>
        public bool GetEnablePasswordRetrieval()
        {
            bool getPW = false;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    getPW = lBusinessRules.GetEnablePasswordRetrieval();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return getPW;
        }

        /// <summary>
        /// Copies the rules' MembershipUserCollection into a plain array, keeping enumeration
        /// order. pTotalRecords is set by the rules call and is not derived from the array's
        /// length.
        /// </summary>
        public MembershipUser[] FindUsersByEmail(string pEmailToMatch, int pPageIndex, int pPageSize, out int pTotalRecords)
        {
            MembershipUser[] membershipUsers = null;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    MembershipUserCollection members = lBusinessRules.FindUsersByEmail(pEmailToMatch, pPageIndex, pPageSize, out pTotalRecords);
                    List<MembershipUser> memberList = new List<MembershipUser>();
                    // MembershipUserCollection is non-generic, so the foreach casts each item to
                    // MembershipUser; an empty collection gives an empty array rather than null.
                    foreach (MembershipUser member in members)
                    {
                        memberList.Add(member);
                    }
                    membershipUsers = memberList.ToArray();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return membershipUsers;
        }

        /// <summary>
        /// Same paging and array copy as FindUsersByEmail, matching on user name instead of e-mail.
        /// </summary>
        public MembershipUser[] FindUsersByName(string pUsernameToMatch,
                                                    int pPageIndex,
                                                    int pPageSize,
                                                    out int pTotalRecords)
        {
            MembershipUser[] membershipUsers = null;

            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    MembershipUserCollection members = lBusinessRules.FindUsersByName(pUsernameToMatch, pPageIndex, pPageSize, out pTotalRecords);
                    List<MembershipUser> memberList = new List<MembershipUser>();
                    foreach (MembershipUser member in members)
                    {
                        memberList.Add(member);
                    }
                    membershipUsers = memberList.ToArray();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return membershipUsers;
        }

        /// <summary>
        /// Same array copy, with no match text: only the page index and size are passed to narrow
        /// the result.
        /// </summary>
        public MembershipUser[] GetAllUsers(int pPageIndex, int pPageSize, out int pTotalRecords)
        {
            MembershipUser[] membershipUsers = null;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    MembershipUserCollection members = lBusinessRules.GetAllUsers(pPageIndex, pPageSize, out pTotalRecords);
                    List<MembershipUser> memberList = new List<MembershipUser>();
                    foreach (MembershipUser member in members)
                    {
                        memberList.Add(member);
                    }
                    membershipUsers = memberList.ToArray();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return membershipUsers;
        }

        /// <summary>
        /// The count comes straight from the rules; zero is only the starting value.
        /// </summary>
        public int GetNumberOfUsersOnline()
        {
            int numberOnline = 0;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    numberOnline = lBusinessRules.GetNumberOfUsersOnline();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return numberOnline;
        }

        /// <summary>
        /// Passes the user name and the answer to the rules and returns the string they give back.
        /// </summary>
        public string GetPassword(string pUserName, string pAnswer)
        {
            string password = string.Empty;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    password = lBusinessRules.GetPassword(pUserName, pAnswer);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return password;
        }

        /// <summary>
        /// The rules resolve the e-mail to a user name; string.Empty is only the starting value,
        /// since failures are rethrown.
        /// </summary>
        public string GetUserNameByEmail(string pEmail)
        {
            string userName = string.Empty;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    userName = lBusinessRules.GetUserNameByEmail(pEmail);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return userName;
        }

        /// <summary>
        /// Forwards the rules' limit on invalid password attempts.
        /// </summary>
        public int GetMaxInvalidPasswordAttempts()
        {
            int maxInvalidAttempts = 0;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    maxInvalidAttempts = lBusinessRules.GetMaxInvalidPasswordAttempts();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return maxInvalidAttempts;
        }

        /// <summary>
        /// Forwards the rules' minimum count of non-alphanumeric characters for a password.
        /// </summary>
        public int GetMinRequiredNonAlphanumericCharacters(UnAuthenticatedAppToken token)
        {
            int minNonAlpha = 0;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    minNonAlpha = lBusinessRules.GetMinRequiredNonAlphanumericCharacters();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return minNonAlpha;
        }

        /// <summary>
        /// Forwards the rules' minimum password length.
        /// </summary>
        public int GetMinRequiredPasswordLength(UnAuthenticatedAppToken token)
        {
            int minPasswordLength = 0;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    minPasswordLength = lBusinessRules.GetMinRequiredPasswordLength();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return minPasswordLength;
        }

        /// <summary>
        /// Forwards the rules' password attempt window.
        /// </summary>
        public int GetPasswordAttemptWindow()
        {
            int attemptWindow = 0;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    attemptWindow = lBusinessRules.GetPasswordAttemptWindow();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return attemptWindow;
        }

        /// <summary>
        /// passwordFormat has no initial value. This compiles because the catch rethrows, leaving
        /// the assignment in the try as the only way to reach the return.
        /// </summary>
        public MembershipPasswordFormat GetPasswordFormat()
        {
            MembershipPasswordFormat passwordFormat;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    passwordFormat = lBusinessRules.GetPasswordFormat();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return passwordFormat;
        }

        /// <summary>
        /// Returns the strength pattern as text; this method neither compiles nor applies it.
        /// </summary>
        public string GetPasswordStrengthRegularExpression(UnAuthenticatedAppToken token)
        {
            string strengthRegEx = string.Empty;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    strengthRegEx = lBusinessRules.GetPasswordStrengthRegularExpression();
                }
                catch (Exception)
                {

                    throw;
                }
            }
            return strengthRegEx;
        }

        /// <summary>
        /// Forwards whether the rules require a password question and answer.
        /// </summary>
        public bool GetRequiresQuestionAndAnswer()
        {
            bool qAndARequired = false;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    qAndARequired = lBusinessRules.GetRequiresQuestionAndAnswer();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return qAndARequired;
        }

        /// <summary>
        /// Forwards whether the rules require a unique e-mail per user.
        /// </summary>
        public bool GetRequiresUniqueEmail()
        {
            bool requiresUnique = false;
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    requiresUnique = lBusinessRules.GetRequiresUniqueEmail();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return requiresUnique;
        }

        /// <summary>
        /// The only method here that gives AuthenticationBusinessRules a constructor argument.
        /// pProviderUserKey goes to the constructor, while the name and answer go to ResetPassword,
        /// whose new password string is returned as is.
        /// </summary>
        public string ResetPassword(string pUserName, string pAnswer, Guid pProviderUserKey)
        {
            string newPassword = string.Empty;

            using (var lBusinessRules = new AuthenticationBusinessRules(pProviderUserKey))
            {
                try
                {
                    newPassword = lBusinessRules.ResetPassword(pUserName, pAnswer);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return newPassword;
        }

        /// <summary>
        /// Success is set only when the caller passes the canEditUsers check and the rules report
        /// the unlock. A refused right or a false unlock leaves the result as constructed.
        /// Exceptions are not thrown; they are written into the result by
        /// Helper.FormatErrorMessageValidationResults.
        /// </summary>
        public WCFValidationResult UnlockUser(string userName, Authentication authentication)
        {
            WCFValidationResult lWCFValidationResult = new WCFValidationResult(false);

            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    // The rights check uses the caller's Authentication, not the account being
                    // unlocked.
                    var hifisSec = new HIFISSecurity();
                    if (hifisSec.canEditUsers(authentication))
                    {
                        if (lBusinessRules.UnlockUser(userName))
                        {
                            lWCFValidationResult.ValidationResultCode = ValidationResultCode.Success;
                        }
                    }
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref lWCFValidationResult, e);
                }
            }
            return lWCFValidationResult;
        }

        /// <summary>
        /// Saves the given MembershipUser through the rules; nothing is returned, so a failure
        /// shows only as an exception.
        /// </summary>
        public void UpdateUser(MembershipUser pUser, Authentication authentication)
        {
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    lBusinessRules.UpdateUser(pUser);
                }
                catch (Exception)
                {

                    throw;
                }
            }
        }

        /// <summary>
        /// Delegates to UsersService without a business-rules object or try block, so any exception
        /// goes straight to the caller.
        /// </summary>
        public void InitializeTwoFactorToken(string userName, UnAuthenticatedAppToken token)
        {
            var svc = new UsersService();
            svc.InitializeTwoFactorToken(userName);
        }

        /// <summary>
        /// Every outcome is reported through the returned Authentication. A failed password gives
        /// "Lockout" if the account is locked and "Validation" otherwise; an inactive account gives
        /// "Inactive"; a failed two-factor check gives "TwoFactor". Only the full success path
        /// fills the token, settings, user name, organization, first-logon flag and rights.
        /// Exceptions are rethrown rather than returned.
        /// </summary>
        public Authentication ValidateUser(string userName, string password, int? userOrgID, string securityToken, string sessionID)
        {
            Authentication auth = new Authentication();
            using (var lBusinessRules = new AuthenticationBusinessRules())
            {
                try
                {
                    // Credentials are checked first; the active-status, settings and two-factor
                    // work runs only when the password matches.
                    if (lBusinessRules.ValidateUser(userName, password))
                    {
                        var svc = new UsersService();

                        if (svc.isActive(userName))
                        {
                            var tfAuth = new TwoFactorAuthentication();
                            var appSvc = new ApplicationSettingsService();

                            Dictionary<string, object> viewKeyValues = new Dictionary<string, object>();

                            // Settings are flattened into a key-to-value map; assigning through
                            // the indexer means a repeated key overwrites the earlier value
                            // instead of throwing.
                            foreach (AppSetting setting in appSvc.Get(new AppSettingFilter(), auth))
                                viewKeyValues[setting.SettingKey] = setting.SettingValue;

                            ApplicationSettings appSettings = new ApplicationSettings(viewKeyValues);
                            var user = lBusinessRules.GetUserByUserName(userName, false);
                            //A concurrent user gets a cache key per session
                            if (svc.isConcurrent(userName))
                            {
                                // Example: user "user1" in session "S42" gets key "user1S42", and
                                // a second session "S43" gets "user1S43", so both logins keep
                                // their own entries; a non-concurrent user would share the key
                                // "user1".
                                auth.userCache = userName + sessionID;
                            }
                            else
                            {
                                //This will make user only one sign in at a time.
                                auth.userCache = userName;
                            }
                            // The security key is read before the two-factor check because
                            // ValidateToken needs it, and the lookup runs even when two-factor is
                            // off.
                            var securityKey = svc.GetByUserName(userName, auth).SecurityKey;


                            // This reduces to "two-factor is off, or the token is valid"; through
                            // short-circuit evaluation, ValidateToken runs only when two-factor is
                            // on.
                            if ((appSettings.IsTwoFactorAuth()).Equals(false) || ((appSettings.IsTwoFactorAuth()).Equals(true) && tfAuth.ValidateToken(securityToken, securityKey)))
                            {
                                // Remove user from cache if he is already in cache
                                CacheManager cache = new CacheManager();
                                // Clearing the entry under the chosen key first means a
                                // non-concurrent user's earlier login is replaced by this one.
                                cache.Remove(auth.userCache);
                                // The value AddAuthenticationIDToCache returns for this key is
                                // encrypted with HIFISEncrypter and becomes the token.
                                auth.AuthenticationToken = HIFISEncrypter.Encrypt(new HIFISSecurity().AddAuthenticationIDToCache(auth.userCache));
                                auth.AppSettings = appSettings;
                                auth.userName = userName;
                                // With no organization requested, the user's default organization
                                // from UsersService is used; an explicit userOrgID takes
                                // precedence.
                                if (!userOrgID.HasValue)
                                {
                                    userOrgID = svc.GetByUserName(userName, auth).DefaultOrganizationId;
                                }
                                auth.CurrentOrgID = (int)userOrgID.Value;
                                // FirstLogon is true when the membership user's Comment is null or
                                // empty.
                                auth.FirstLogon = string.IsNullOrEmpty(lBusinessRules.GetUserByUserName(userName, true).Comment);
                                // Rights are read for the chosen organization and cached under
                                // "UserRights" with the same key used for the token.
                                auth.UserRights = new UsersService().GetListRightsForUserName(userName, (int)userOrgID.Value, 0, auth);
                                cache.AddOrUpdate("UserRights", auth.userCache, auth.UserRights);
                            }
                            else
                            {
                                // Each error path builds a new one-item list holding its code.
                                auth.ErrorCodes = new List<string>();
                                auth.ErrorCodes.Add("TwoFactor");
                            }
                        }
                        else
                        {
                            auth.ErrorCodes = new List<string>();
                            auth.ErrorCodes.Add("Inactive");
                        }
                    }
                    else
                    {
                        // After a failed password, IsLocked decides between the "Lockout" and
                        // "Validation" codes.
                        if (lBusinessRules.IsLocked(userName))
                        {
                            auth.ErrorCodes = new List<string>();
                            auth.ErrorCodes.Add("Lockout");
                        }
                        else
                        {
                            auth.ErrorCodes = new List<string>();
                            auth.ErrorCodes.Add("Validation");
                        }
                    }
                }
                catch (Exception ex)
                {
                    auth = null;
                    throw ex;
                }
            }
            return auth;
        }

        /// <summary>
        /// Issues a new token for the bare user-name key without checking any password. The entry
        /// under that key is removed first, then a new ID is added and encrypted. The result
        /// carries only the token and user name: no settings, organization or rights. This key
        /// matches the one ValidateUser uses for non-concurrent users.
        /// </summary>
        public Authentication RenewToken(string userName)
        {
            // Remove user from cache if he is already in cache
            CacheManager cache = new CacheManager();
            // Contains guards the Remove, so a user name with no entry is simply skipped.
            if (cache.Contains(userName))
            {
                cache.Remove(userName);
            }

            Authentication auth = new Authentication();
            auth.AuthenticationToken = HIFISEncrypter.Encrypt(new HIFISSecurity().AddAuthenticationIDToCache(userName));
            auth.userName = userName;
            return auth;
        }

        /// <summary>
        /// Removes the cache entry under the user name from HIFISUserCache.GetUserVitals. Nothing
        /// is thrown: the result stays as constructed unless an exception is written into it.
        /// </summary>
        public WCFValidationResult LogOff(Authentication authentication)
        {
            WCFValidationResult lWCFValidationResult = new WCFValidationResult(false);

            try
            {                
                CacheManager cache = new CacheManager();
                cache.Remove(HIFISUserCache.GetUserVitals(authentication).UserName);
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref lWCFValidationResult, e);
            }

            return lWCFValidationResult;

        }
        #endregion User Methods

        #region Role Methods

        /// <summary>
        /// Role methods follow the same forward-and-rethrow pattern with RoleBusinessRules; here
        /// both arrays are passed whole, and how users and roles are paired is left to the rules.
        /// </summary>
        public void AddUsersToRoles(string[] pUserNames, string[] pRoleNames)
        {
            using (var lBusinessRules = new RoleBusinessRules())
            {
                try
                {
                    lBusinessRules.AddUsersToRoles(pUserNames, pRoleNames);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public void CreateRole(string pRoleName)
        {
            using (var lBusinessRules = new RoleBusinessRules())
            {
                try
                {
                    lBusinessRules.CreateRole(pRoleName);
                }
                catch (Exception)
                {

                    throw;
                }
            }
        }

        /// <summary>
        /// pThrowOnPopulatedRole is forwarded, so whether a role with members is deleted or raises
        /// an exception is decided by the rules.
        /// </summary>
        public bool DeleteRole(string pRoleName, bool pThrowOnPopulatedRole)
        {
            bool lDeleted = false;

            using (var lBusinessRules = new RoleBusinessRules())
            {
                try
                {
                    lDeleted = lBusinessRules.DeleteRole(pRoleName, pThrowOnPopulatedRole);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return lDeleted;
        }

        /// <summary>
        /// Returns the rules' array as is; null is only the starting value, since failures are
        /// rethrown.
        /// </summary>
        public string[] FindUsersInRole(string pRoleName, string pUserName)
        {
            string[] lUsersInRole = null;

            using (var lBusinessRules = new RoleBusinessRules())
            {
                try
                {
                    lUsersInRole = lBusinessRules.FindUsersInRole(pRoleName, pUserName);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return lUsersInRole;
        }

        public string[] GetAllRoles()
        {
            string[] lRoles = null;

            using (var lBusinessRules = new RoleBusinessRules())
            {
                try
                {
                    lRoles = lBusinessRules.GetAllRoles();
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return lRoles;
        }

        public string[] GetRolesForUser(string pUserName)
        {
            string[] lRoles = null;

            using (var lBusinessRules = new RoleBusinessRules())
            {
                try
                {
                    lRoles = lBusinessRules.GetRolesForUser(pUserName);
                }
                catch (Exception)
                {

                    throw;
                }
            }
            return lRoles;
        }

        public string[] GetUsersInRole(string pRoleName)
        {
            string[] lUsersInRole = null;

            using (var lBusinessRules = new RoleBusinessRules())
            {
                try
                {
                    lUsersInRole = lBusinessRules.GetUsersInRole(pRoleName);
                }
                catch (Exception)
                {

                    throw;
                }
            }
            return lUsersInRole;
        }

        /// <summary>
        /// Forwards the membership check for one user and one role.
        /// </summary>
        public bool IsUserInRole(string pUserName, string pRoleName)
        {
            bool lInRole = false;
            using (var lBusinessRules = new RoleBusinessRules())
            {
                try
                {
                    lInRole = lBusinessRules.IsUserInRole(pUserName, pRoleName);
                }
                catch (Exception)
                {

                    throw;
                }
            }
            return lInRole;
        }

        public void RemoveUsersFromRoles(string[] pUserNames, string[] pRoleNames)
        {
            using (var lBusinessRules = new RoleBusinessRules())
            {
                try
                {
                    lBusinessRules.RemoveUsersFromRoles(pUserNames, pRoleNames);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Forwards the existence check for a role name.
        /// </summary>
        public bool RoleExists(string pRoleName)
        {
            bool lExists = false;

            using (var lBusinessRules = new RoleBusinessRules())
            {
                try
                {
                    lExists = lBusinessRules.RoleExists(pRoleName);
                }
                catch (Exception)
                {

                    throw;
                }
            }
            return lExists;
        }
        #endregion Role Methods
        #endregion Methods
    }
}
