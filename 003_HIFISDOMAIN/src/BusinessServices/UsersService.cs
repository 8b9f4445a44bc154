/*
 * Serves user accounts, rights, rights templates, password resets and two-factor setup as the
 * IUsersService operations. Nearly every method hands its arguments to a UsersBusinessRules object
 * built over the UnitOfWork inherited from BaseService, and returns that object's answer
 * unchanged, so validation, permission checks and data access all happen there. The class holds no
 * state of its own besides the inherited unit of work. Only IsAuthenticated and
 * InitializeTwoFactorToken do more than a single delegation.
 */
using System;
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.TWOFACTOR.AUTH;
using HIFIS.DOMAIN.Utilities;


namespace HIFIS.DOMAIN.BusinessServices
{
    public class UsersService : BaseService, IUsersService
    {
        /// <summary>
        /// Each read builds a new UsersBusinessRules over the same UnitOfWork, so two uses of br in
        /// one method get two rules objects; anything they share goes through the unit of work, not
        /// through this property.
        /// </summary>
        private UsersBusinessRules br
        {
            get
            {
                return new UsersBusinessRules(this.UnitOfWork);
            }
        }

        /// <summary>
        /// Builds its own rules object instead of using br, to the same effect; the rules method
        /// takes authentication before filters, the reverse of this signature's order.
        /// </summary>
        public PagedList<Audit> GetUserActivityLogList(int id, int index, int length, string orderProperty, bool orderByDesc, AuditFilter filters, Authentication authentication)
        {
            UsersBusinessRules br = new UsersBusinessRules(this.UnitOfWork);
            return br.GetUserActivityLogList(id, index, length, orderProperty, orderByDesc, authentication, filters);
        }

        /// <summary>
        /// Internal helpers for other code in this assembly; both forward the name and return the
        /// rules object's answer as is.
        /// </summary>
        internal bool isActive(string userName)
        {
            return this.br.isActive(userName);
        }

        internal bool isConcurrent(string username)
        {
            return this.br.isConcurrent(username);
        }

        /// <summary>
        /// Looks the user up through the same (name, int) Get overload that
        /// GetByUserNameAndCurrentOrg uses, with 1 in the organization position, then hands the
        /// user's SecurityKey to TwoFactorAuthentication.PublishToken, which writes only a log line
        /// and neither the key nor a token. If the lookup returns null, reading SecurityKey throws
        /// a NullReferenceException.
        /// </summary>
        public void InitializeTwoFactorToken(string userName)
        {
       

            string securityKey = this.br.Get(userName, 1).SecurityKey;
            TwoFactorAuthentication twfa = new TwoFactorAuthentication();
            twfa.PublishToken(securityKey);
        }

        /// <summary>
        /// Answers from the cache alone: the result is whatever CacheManager.ContainsRegion returns
        /// for the "SecurityID" region and this user name, and nothing is read through the unit of
        /// work.
        /// </summary>
        public bool IsAuthenticated(string userName, UnAuthenticatedAppToken token)
        {

            CacheManager cacheManager = new CacheManager();

            return cacheManager.ContainsRegion("SecurityID",  userName);

           
           
        }

        public List<UserProfile> GetList(Authentication authentication, UsersFilter usersFilter)
        {
            return this.br.GetList(authentication, usersFilter);
        }

        public PagedList<UserProfile> GetListPaginated(UsersFilter filters, Pagination pagination, Authentication authentication)
        {
            return this.br.GetListPaginated(filters, pagination, authentication);
        }

        public List<UserProfile> GetListFullInfo(Authentication authentication, UsersFilter usersFilter)
        {
            return this.br.GetListFullInfo(authentication, usersFilter);
        }

        public List<TemplateRights> GetListTemplates(Authentication authentication, UsersFilter usersFilter )
        {
            return this.br.GetListTemplates(authentication, usersFilter);
        }

        public List<UserProfile> GetUserList_ForOrganization(int organizationID, Authentication authentication)
        {
            return this.br.GetUserList_ForOrganizations(organizationID, authentication);
        }

        public UserProfile GetByPersonID(int persionID, Authentication authentication)
        {
            return this.br.GetByPersonID(persionID, authentication);
        }

        /// <summary>
        /// The userID overload; GetByUserName below reaches another Get overload with a name and
        /// the authentication, and GetByUserNameAndCurrentOrg one with a name and an organization
        /// ID.
        /// </summary>
        public UserProfile Get(int userID, Authentication authentication, UsersFilter usersFilter)
        {
            return this.br.Get(userID, authentication, usersFilter);
        }

        public UserProfile GetByUserName(string userName, Authentication authentication)
        {
            return this.br.Get(userName, authentication);
        }

        /// <summary>
        /// Like the other methods here that take an UnAuthenticatedAppToken, this passes only its
        /// remaining arguments to the rules object; the reset methods below identify a reset by the
        /// Guid they forward.
        /// </summary>
        public UserProfile GetUserForgotPassword(string identifier, bool findByUsername, UnAuthenticatedAppToken token)
        {
            return this.br.GetUserForgotPassword(identifier, findByUsername);
        }

        public WCFValidationResult AddUserPasswordAuthorization(int userID, Guid guid, DateTime expiry, UnAuthenticatedAppToken token)
        {
            return this.br.AddUserPasswordAuthorization(userID, guid, expiry);
        }

        public UserProfile GetByUserNameAndCurrentOrg(string userName, int currentOrgID)
        {
            return this.br.Get(userName, currentOrgID);
        }

        public WCFValidationResult ResetUserPassword(Guid guid, string password, UnAuthenticatedAppToken token)
        {
            return this.br.ResetUserPassword(guid, password);
        }

        public WCFValidationResult SendResetPasswordAttemptMessagetoAdmin(Message wcf, UnAuthenticatedAppToken token)
        {
            return this.br.SendResetPasswordAttemptMessagetoAdmin(wcf);
        }

        public bool IsValidReset(Guid guid, UnAuthenticatedAppToken token)
        {
            return this.br.IsValidReset(guid);
        }

        public WCFValidationResult CloneUserRights(int copyToUserID, int copyFromUserId, Authentication authentication)
        {
            return this.br.CloneUserRights(copyToUserID, copyFromUserId, authentication);
        }

        public List<Right> GetListRights(byte rightGroupID, Authentication authentication)
        {
            return this.br.GetListRights(rightGroupID, authentication);
        }

        /// <summary>
        /// orgID may be null here; GetListRightsForUserName below takes a user name and a required
        /// orgID, and so reaches a different GetListRightsForUser overload.
        /// </summary>
        public List<UserRight> GetListRightsForUser(int userID, int? orgID, byte rightGroupID, Authentication authentication)
        {
            return this.br.GetListRightsForUser(userID, orgID, rightGroupID, authentication);
        }

        /// <summary>
        /// Copies the rules object's result into a new Dictionary, so the caller can add or remove
        /// keys without touching the source, though each List&lt;UserRight&gt; value is still the
        /// same list object. The constructor throws ArgumentNullException if the rules object
        /// returns null.
        /// </summary>
        public Dictionary<int, List<UserRight>> GetListRightsForUserOrgs(int userID, List<int> orgIDs, byte rightGroupID, Authentication authentication)
        {
            return new Dictionary<int, List<UserRight>>(this.br.GetListRightsForUserOrgs(userID, orgIDs, rightGroupID, authentication));
        }

        public List<int> GetRightIDsForCurrentUser(int orgID, Authentication authentication)
        {
            return this.br.GetRightIDsForCurrentUser(orgID, authentication);
        }

        public List<UserRight> GetListRightsForUserName(string userName, int orgID, byte rightGroupID, Authentication authentication)
        {
             return this.br.GetListRightsForUser(userName, orgID, rightGroupID, authentication);
        }

        public List<ListItem> GetUsersOrganizationListByUserName(string userName, UnAuthenticatedAppToken token)
        {
            return this.br.GetUsersOrganizationListByUserName(userName);

        }

        public List<ListItem> GetUsersOrganizationListByUserID(int userID, Authentication authentication)
        {
            return this.br.GetUsersOrganizationListByUserID(userID, authentication);

        }

        public WCFValidationResult UpdateUserRight(int orgID, int rightID, int userID, bool isAllowed, int? templateID, Authentication authentication)
        {
            return this.br.UpdateUserRight(orgID, rightID, userID, isAllowed, templateID, authentication);
        }

        public List<ListItem> GetUsersOrganizationList(int userID, Authentication authentication, int? excludeOrgID = null, bool excludeClusterFilter = false)
        {
            return this.br.GetUsersOrganizationList(userID, authentication, excludeOrgID, excludeClusterFilter);

        }

        public WCFValidationResult AddNew_ServiceProvider_RightsToUser(int userID, int? templateID, int serviceProviderID, Authentication authentication)
        {
            return this.br.AddNew_ServiceProvider_RightsToUser(userID, templateID, serviceProviderID, authentication);
        }

        public WCFValidationResult LinkTemplateToUserOrganization(string userName, int? templateID, int orgID, Authentication authentication)
        {
            return this.br.LinkTemplateToUserOrganization(userName, templateID, orgID, authentication);

        }

        public WCFValidationResult UnLinkTemplateCopyRights(string userName, int orgID, Authentication authentication)
        {
            return this.br.UnLinkTemplateCopyRights(userName, orgID, authentication);
        }

        public WCFValidationResult SubscribeToTemplateRights(int fromOrgID, int toOrgID, Authentication authentication)
        {
            return this.br.SubscribeToTemplateRights(fromOrgID, toOrgID, authentication);

        }

        public List<int> GetAuthorizedReportOrgs(int reportID, int userID, Authentication authentication)
        {
            return this.br.GetAuthorizedReportOrgs(reportID, userID, authentication);

        }

        public List<ListItem> GetTemplateListItems(Authentication authentication)
        {
            return this.br.GetTemplateListItems(authentication);

        }

        public WCFValidationResult InsertTemplateRights(TemplateRights wcf, Authentication authentication)
        {
            return this.br.InsertTemplateRights(wcf, authentication);
        }

        public WCFValidationResult UpdateTemplateRights(TemplateRights wcf, Authentication authentication)
        {
            return this.br.UpdateTemplateRights(wcf, authentication);
        }

        public TemplateRights GetTemplateRights(int templateRightID, Authentication authentication)
        {
            return this.br.GetTemplateRights(templateRightID, authentication);
        }

        public List<UserRight> GetListRightsForTemplate(int templateID, Authentication authentication)
        {
            return this.br.GetListRightsForTemplate(templateID, authentication);
        }

        /// <summary>
        /// Both pass the nullable ID from the rules object through unchanged; the ForUser variant
        /// also sends a userID.
        /// </summary>
        public int? GetTemplateRightsID(int orgID, Authentication authentication)
        {
            return this.br.GetTemplateRightsID(orgID, authentication);
        }

        public int? GetTemplateRightsIDForUser(int orgID, int userID, Authentication authentication)
        {
            return this.br.GetTemplateRightsIDForUser(orgID, userID, authentication);
        }

        /// <summary>
        /// The account actions from here to UpdateCulture return the rules object's
        /// WCFValidationResult as is, so success, failure and messages all come from there; this
        /// class adds no checks or exceptions of its own.
        /// </summary>
        public WCFValidationResult ResetUserCredentials(string userName, Authentication authentication)
        {
            return this.br.ResetUserCredentials(userName, authentication);
        }

        public HIFIS.CONTRACTS.WCFContracts.DataContracts.WCFValidationResult DeactivateAccount(string userName, Authentication authentication)
        {
            return this.br.DeactivateAccount(userName, authentication);
        }

        public WCFValidationResult LogOffUser(string userName, Authentication authentication)
        {
            return this.br.LogOffUser(userName, authentication);
        }

        public WCFValidationResult Insert(UserProfile wcf, Authentication authentication)
        {
            return this.br.Insert(wcf, authentication);
        }

        public WCFValidationResult Update(UserProfile wcf, Authentication authentication)
        {
            return this.br.Update(wcf, authentication);
        }

        public WCFValidationResult Delete(int userID, Authentication authentication)
        {
            return this.br.Delete(userID, authentication);
        }

        public WCFValidationResult UpdateCulture(int userID, string culture, Authentication authentication)
        {
            return this.br.UpdateCulture(userID, culture, authentication);
        }
    }
}
