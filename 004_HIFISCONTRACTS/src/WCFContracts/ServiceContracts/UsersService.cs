using System;
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

/// <summary>
/// Service that returns users information that manages the two step login process.
/// It gets users organizations and users organizations list etc.
/// </summary>
[ServiceContract]
public interface IUsersService
{
    /// <summary>
    /// Gets the user activity log list.
    /// </summary>
    /// <param name="id">id of the user we do searches from</param>
    /// <param name="index">starting point</param>
    /// <param name="length">length of list</param>
    /// <param name="orderProperty">variable we are filtering by</param>
    /// <param name="orderByDesc">is set to ascending or descending</param>
    /// <param name="filters"> declare in WCF, WCF Audit Filter</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    PagedList<Audit> GetUserActivityLogList(int id, int index, int length, string orderProperty, bool orderByDesc,
        AuditFilter filters, Authentication authentication);

    /// <summary>
    /// Check if User is loged on
    /// </summary>
    /// <param name="userName">Username to check for authentication</param>
    /// <param name="token">The token.</param>
    /// <returns>true: if user was authenticated whitin the last five minutes</returns>
    [OperationContract]
    bool IsAuthenticated(string userName, UnAuthenticatedAppToken token);

    /// <summary>
    /// Gets the list.
    /// </summary>
    /// <param name="authentication">The authentication.</param>
    /// <param name="usersFilter">The users filter.</param>
    /// <returns></returns>
    [OperationContract]
    List<UserProfile> GetList(Authentication authentication, UsersFilter usersFilter);

    /// <summary>
    /// Gets the list paginated.
    /// </summary>
    /// <param name="filters">The filters.</param>
    /// <param name="pagination">The pagination.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    PagedList<UserProfile> GetListPaginated(UsersFilter filters, Pagination pagination, Authentication authentication);

    /// <summary>
    /// Gets list of user along with the role permissions and user stats information
    /// </summary>
    /// <param name="authentication">Authentication object</param>
    /// <param name="usersFilter">Filters to apply to list</param>
    [OperationContract]
    List<UserProfile> GetListFullInfo(Authentication authentication, UsersFilter usersFilter);

    /// <summary>
    /// Gets list of template rights
    /// </summary>
    /// <param name="authentication">Authentication object</param>
    /// <param name="usersFilter">Filters to apply to the list</param>
    [OperationContract]
    List<TemplateRights> GetListTemplates(Authentication authentication, UsersFilter usersFilter);

    /// <summary>
    /// The underscore is part of the operation name that clients bind to, so renaming it breaks
    /// existing clients. This returns full UserProfile objects, while the ListItem lookups for a
    /// user's organizations return list items.
    /// </summary>
    [OperationContract]
    List<UserProfile> GetUserList_ForOrganization(int organizationID, Authentication authentication);

    /// <summary>
    /// Gets the user by its identifier.
    /// </summary>
    /// <param name="userID">The user identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <param name="usersFilter">The users filter.</param>
    /// <returns></returns>
    [OperationContract]
    UserProfile Get(int userID, Authentication authentication, UsersFilter usersFilter);

    /// <summary>
    /// Gets the user account by person ID.
    /// </summary>
    /// <param name="personID">UserID to get</param>
    /// <param name="authentication">Authentication object</param>
    /// <returns>requested user or null if no such user exsist</returns>
    [OperationContract]
    UserProfile GetByPersonID(int personID, Authentication authentication);

    /// <summary>
    /// Gets user by user name.
    /// </summary>
    /// <param name="userName">User name to get</param>
    /// <returns>requested user or null if no such user exsist</returns>
    [OperationContract]
    UserProfile GetByUserName(string userName, Authentication authentication);

    /// <summary>
    /// Gets the user forgot password.
    /// </summary>
    /// <param name="identifier">The identifier.</param>
    /// <param name="findByUsername">if set to <c>true</c> [find by username].</param>
    /// <returns></returns>
    [OperationContract]
    UserProfile GetUserForgotPassword(string identifier, bool findByUsername, UnAuthenticatedAppToken token);

    /// <summary>
    /// Handle Forgot and reset password
    /// </summary>
    /// <param name="userID">The user identifier.</param>
    /// <param name="guid">The reset identifier.</param>
    /// <param name="expiry">The expiry of the reset.</param>
    /// <returns>validation results</returns>
    [OperationContract]
    WCFValidationResult AddUserPasswordAuthorization(int userID, Guid guid, DateTime expiry, UnAuthenticatedAppToken token);

    /// <summary>
    /// Gets user profile
    /// </summary>
    /// <param name="userName">Username to get</param>
    /// <param name="currentOrgId">Users current Organizatin id</param>
    /// <returns>The requested user</returns>
    [OperationContract]
    UserProfile GetByUserNameAndCurrentOrg(string userName, int currentOrgId);

    /// <summary>
    /// Determines whether the specified unique identifier is valid reset.
    /// </summary>
    /// <param name="guid">The unique identifier.</param>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    [OperationContract]
    bool IsValidReset(Guid guid, UnAuthenticatedAppToken token);

    /// <summary>
    /// Resets the user password.
    /// </summary>
    /// <param name="guid">The unique identifier.</param>
    /// <param name="password">The password.</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult ResetUserPassword(Guid guid, string password, UnAuthenticatedAppToken token);

    /// <summary>
    /// Sends the reset password attempt messageto admin.
    /// </summary>
    /// <param name="wcf">The message</param>
    /// <param name="token">The token.</param>
    /// <returns>Validation Results.</returns>
    [OperationContract]
    WCFValidationResult SendResetPasswordAttemptMessagetoAdmin(Message wcf, UnAuthenticatedAppToken token);

    /// <summary>
    /// Performs the deep copy.
    /// </summary>
    /// <param name="copyToUserID">The copy to user.</param>
    /// <param name="copyFromUserId">The copy from user id.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>
    /// Validation Results.
    /// </returns>
    [OperationContract]
    WCFValidationResult CloneUserRights(int copyToUserID, int copyFromUserId, Authentication authentication);

    /// <summary>
    /// Gets list of rights.
    /// </summary>
    /// <param name="rightGroupID">type of right</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    List<Right> GetListRights(byte rightGroupID, Authentication authentication);

    /// <summary>
    /// Update users's rights record for specified org across multiple orgs
    /// </summary>
    /// <param name="orgID">Org ID where we are updating the user's rights</param>      
    /// <param name="rightID">ID of the record to be updated</param>      
    /// <param name="userID">User we will be updating</param>      
    /// <param name="isAllowed">Check this right?</param>      
    /// <param name="templateID">if this right is part of a template set, pass the selected template id in; use null otherwise</param>      
    /// <returns>Validation Results.</returns>
    [OperationContract]
    WCFValidationResult UpdateUserRight(int orgID, int rightID, int userID, bool isAllowed, int? templateID, Authentication authentication);

    /// <summary>
    /// Gets the list of organizations of a user.
    /// </summary>
    /// <param name="userID">User admin for which to retrieve list of organizations.</param>
    /// <param name="excludeOrgID">optional parameter to exclude this Org ID from the list</param>
    /// <param name="excludeClusterFilter">optional parameter to bypasss the cluster filter and retrieve full list of organizations</param>
    /// <returns>List of user organization list items.</returns>
    [OperationContract]
    List<ListItem> GetUsersOrganizationList(int userID, Authentication authentication, int? excludeOrgID = null, bool excludeClusterFilter = false);


    /// <summary>
    /// Gets list of template rights
    /// </summary>
    /// <param name="authentication">Authentication object</param>
    /// <returns></returns>
    [OperationContract]
    List<ListItem> GetTemplateListItems(Authentication authentication);

    /// <summary>
    /// Gets list of rights
    /// </summary>
    /// <param name="userID">ID of the user requesting rights</param>
    /// <param name="orgID">ID of org to apply rights for; pass null if you want rights for current org</param>
    /// <param name="rightGroupID">Group of rights to return; if not specified, return Application group rights</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    List<UserRight> GetListRightsForUser(int userID, int? orgID, byte rightGroupID, Authentication authentication);

    /// <summary>
    /// Unlike GetListRightsForUser, orgID is not nullable here, so the caller must always name the
    /// organization. rightGroupID has no default and must be sent on every call.
    /// </summary>
    [OperationContract]
    List<UserRight> GetListRightsForUserName(string userName, int orgID, byte rightGroupID, Authentication authentication);

    /// <summary>
    /// Gets list of rights for a specified user within multiple orgs
    /// </summary>
    /// <param name="userID">ID of the user requesting rights</param>
    /// <param name="orgIDs">List of org IDs to retrieve rights</param>
    /// <param name="rightGroupID">Group of rights to return; if not specified, return Application group rights</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    Dictionary<int, List<UserRight>> GetListRightsForUserOrgs(int userID, List<int> orgIDs, byte rightGroupID, Authentication authentication);

    /// <summary>
    /// Gets the right ids for current user.
    /// </summary>
    /// <param name="orgID">The org identifier.</param>
    /// <param name="authentication">The authentication</param>
    /// <returns></returns>
    [OperationContract]
    List<int> GetRightIDsForCurrentUser(int orgID, Authentication authentication);

    /// <summary>
    /// Gets list of organizatinos for a specified user name
    /// </summary>
    /// <param name="userName">user name for which to retrieve list of organizations</param>      
    [OperationContract]
    List<ListItem> GetUsersOrganizationListByUserName(string userName, UnAuthenticatedAppToken token);

    /// <summary>
    /// Gets list of organizatinos for a specified user
    /// </summary>
    /// <param name="userID">user for which to retrieve list of organizations</param>      
    [OperationContract]
    List<ListItem> GetUsersOrganizationListByUserID(int userID, Authentication authentication);

    /// <summary>
    /// Method to update the rights for a newly added service provider for all users associated to it
    /// </summary>
    /// <param name="serviceProviderID">Service Provider for which a new orgnization was added</param>      
    /// <param name="authentication">The authentication</param>
    [OperationContract]
    WCFValidationResult AddNew_ServiceProvider_RightsToUser(int userID, int? templateID, int serviceProviderID, Authentication authentication);

    // AGENCY REPORTS 

    #region Agency Reports

    [OperationContract]
    List<int> GetAuthorizedReportOrgs(int reportID, int userID, Authentication authentication);

    #endregion


    /// <summary>
    /// Inserts a new user into the system.
    /// </summary>
    /// <param name="wcf">The user profile.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult Insert(UserProfile wcf, Authentication authentication);

    /// <summary>
    /// Updates a user in the system.
    /// </summary>
    /// <param name="wcf">The user profile.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult Update(UserProfile wcf, Authentication authentication);

    /// <summary>
    /// Deletes a user from the system.
    /// </summary>
    /// <param name="userID">The user identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult Delete(int userID, Authentication authentication);

    /// <summary>
    /// The culture travels as a plain string; this contract applies no format check to it.
    /// </summary>
    [OperationContract]
    WCFValidationResult UpdateCulture(int userID, string culture, Authentication authentication);

    /// <summary>
    /// Inserts the template rights.
    /// </summary>
    /// <param name="wcf">The WCF</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>
    /// Validation Results.
    /// </returns>
    [OperationContract]
    WCFValidationResult InsertTemplateRights(TemplateRights wcf, Authentication authentication);

    /// <summary>
    /// Updates the template rights.
    /// </summary>
    /// <param name="wcf">The WCF</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>
    /// Validation Results.
    /// </returns>
    [OperationContract]
    WCFValidationResult UpdateTemplateRights(TemplateRights wcf, Authentication authentication);

    /// <summary>
    /// Gets the template rights.
    /// </summary>
    /// <param name="templateRightID">The template right identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>
    /// The data contract.
    /// </returns>
    [OperationContract]
    TemplateRights GetTemplateRights(int templateRightID, Authentication authentication);

    /// <summary>
    /// Gets list of rights for specified template.
    /// </summary>
    /// <param name="templateID">ID of template in question</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    List<UserRight> GetListRightsForTemplate(int templateID, Authentication authentication);

    /// <summary>
    /// Gets template ID for specified organization
    /// </summary>
    /// <param name="orgID">organization in question</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    int? GetTemplateRightsID(int orgID, Authentication authentication);

    /// <summary>
    /// Gets template ID for specified organization, otherwise the user's current template
    /// </summary>
    /// <param name="orgID">organization in question</param>
    /// <param name="userID">user in question</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    int? GetTemplateRightsIDForUser(int orgID, int userID, Authentication authentication);

    /// <summary>
    /// Updates the user rights for specified user. If templateID is not null, link the user to the specified template; otherwise, clone the
    /// rights of the user's current organization to this one
    /// </summary>
    /// <param name="userName">The user name.</param>
    /// <param name="templateID">Optional ID of the template; if specified, link user's rights to the template; if null, make
    /// a copy of the user's current organization rights</param>
    /// <param name="orgID">The organization identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult LinkTemplateToUserOrganization(string userName, int? templateID, int orgID, Authentication authentication);

    /// <summary>
    /// Updates the user rights.
    /// </summary>
    /// <param name="userName">Name of the user.</param>
    /// <param name="orgID">The org identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult UnLinkTemplateCopyRights(string userName, int orgID, Authentication authentication);

    /// <summary>
    /// Method to support service providers REGIONALLY where we allow Service Provider Administrators to subscribe to templates that are
    /// linked to their parent organizations. Note that template rights CANNOT be updated in this way for a child organization (i.e. rights are read-only in this case)
    /// </summary>
    /// <param name="fromOrgID">ID of the Service Provider organization containing the desired template</param>   
    /// <param name="toOrgID">ID of the Service Provider organization we're updating rights for</param>   
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult SubscribeToTemplateRights(int fromOrgID, int toOrgID, Authentication authentication);

    /// <summary>
    /// Resets the user credentials.
    /// </summary>
    /// <param name="userName">Name of the user.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult ResetUserCredentials(string userName, Authentication authentication);

    /// <summary>
    /// Deactivates the account.
    /// </summary>
    /// <param name="userName">Name of the user.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult DeactivateAccount(string userName, Authentication authentication);

    /// <summary>
    /// Logs the off user.
    /// </summary>
    /// <param name="userName">Name of the user.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult LogOffUser(string userName, Authentication authentication);
}
