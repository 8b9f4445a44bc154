/*
 * Declares a WCF contract for user-account and role management whose operations mirror the members
 * of the ASP.NET MembershipProvider and RoleProvider classes, passing MembershipUser and
 * MembershipCreateStatus values from System.Web.Security across the service boundary. Some
 * operations take an Authentication, some an UnAuthenticatedAppToken, and many take neither.
 * ValidateUser and RenewToken are the operations here that return an Authentication, the value
 * that LogOff and the other authenticated operations accept.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Web.Security;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IAuthenticationService
    {
        [OperationContract]
        string GetApplicationName();

        #region GetUserMethods

        /// <summary>
        /// Takes an UnAuthenticatedAppToken rather than an Authentication, as do the three
        /// password-rule getters below.
        /// </summary>
        [OperationContract]
        MembershipUser GetUserByUserName(string pUuserName, bool pUserIsOnline, UnAuthenticatedAppToken token);

        /// <summary>
        /// The key is typed object, so over WCF its runtime type must be one the data contract
        /// serializer can resolve.
        /// </summary>
        [OperationContract]
        MembershipUser GetUserByUserKey(object pProviderUserKey, bool pUserIsOnline);



        #endregion



        #region ChangeAndResetMethods

        [OperationContract]
        bool ChangePassword(string pUserName, string pOldPassword, string pNewPassword, Authentication authentication);

        [OperationContract]
        bool ChangePasswordQuestionAndAnswer(string pUserName, string pPassword, string pNewPasswordQuestion, string pNewPasswordAnswer, Authentication authentication);

        #endregion

        #region IntroductionMethods

        /// <summary>
        /// The creation outcome comes back through the out MembershipCreateStatus, which WCF
        /// carries in the reply message alongside the returned user.
        /// </summary>
        [OperationContract]
        MembershipUser CreateUser(string pUserName, string pPassword, string pEmail, string pPasswordQuestion, string pPasswordAnswer, bool pIsApproved, object pProviderUserKey, out MembershipCreateStatus pStatus);


        [OperationContract]
        bool DeleteUser(string pUserName, bool pDeleteAllRelatedData);


        [OperationContract]
        bool GetEnablePasswordReset();

        [OperationContract]
        bool GetEnablePasswordRetrieval();

        /// <summary>
        /// Paged search: pPageIndex and pPageSize pick the slice returned, and pTotalRecords comes
        /// back as an out value in the same reply, as in the two paged operations that follow.
        /// </summary>
        [OperationContract]
        MembershipUser[] FindUsersByEmail(string pEmailToMatch, int pPageIndex, int pPageSize, out int pTotalRecords);

        [OperationContract]
        MembershipUser[] FindUsersByName(string pUsernameToMatch, int pPageIndex, int pPageSize, out int pTotalRecords);

        [OperationContract]
        MembershipUser[] GetAllUsers(int pPageIndex, int pPageSize, out int pTotalRecords);

        [OperationContract]
        int GetNumberOfUsersOnline();

        [OperationContract]
        string GetPassword(string pUserName, string pAnswer);


        [OperationContract]
        string GetUserNameByEmail(string pEmail);

        [OperationContract]
        int GetMaxInvalidPasswordAttempts();


        [OperationContract]
        int GetMinRequiredNonAlphanumericCharacters(UnAuthenticatedAppToken token);

        [OperationContract]
        int GetMinRequiredPasswordLength(UnAuthenticatedAppToken token);

        [OperationContract]
        int GetPasswordAttemptWindow();

        [OperationContract]
        MembershipPasswordFormat GetPasswordFormat();

        [OperationContract]
        string GetPasswordStrengthRegularExpression(UnAuthenticatedAppToken token);

        [OperationContract]
        bool GetRequiresQuestionAndAnswer();

        [OperationContract]
        bool GetRequiresUniqueEmail();

        #endregion

        #region ProcessingApprovalMethods

        [OperationContract]
        string ResetPassword(string pUserName, string pAnswer, System.Guid pProviderUserKey);

        [OperationContract]
        WCFValidationResult UnlockUser(string userName, Authentication authentication);


        [OperationContract]
        void UpdateUser(MembershipUser pUser, Authentication authentication);

        /// <summary>
        /// Returns the Authentication that the operations taking an Authentication argument accept.
        /// Besides the credentials, it receives an optional organization ID, a security token and a
        /// session ID.
        /// </summary>
        [OperationContract]
        Authentication ValidateUser(string userName, string password, int? userOrgID, string securityToken, string sessionID);

        /// <summary>
        /// The other operation here that returns an Authentication. It takes only a user name.
        /// </summary>
        [OperationContract]
        Authentication RenewToken(string userName);

        /// <summary>
        /// Declares no return value, but since it is not marked IsOneWay the caller still waits for
        /// the WCF reply.
        /// </summary>
        [OperationContract]
        void InitializeTwoFactorToken(string userName, UnAuthenticatedAppToken token);
        [OperationContract]
        WCFValidationResult LogOff(Authentication authentication);



        #endregion

        #region RoleProvider

        /// <summary>
        /// The role operations follow RoleProvider signatures and carry no Authentication or token
        /// argument.
        /// </summary>
        [OperationContract]
        void AddUsersToRoles(string[] pUserNames, string[] pRoleNames);

        [OperationContract]
        void CreateRole(string pRoleName);

        [OperationContract]
        bool DeleteRole(string pRoleName, bool pThrowOnPopulatedRole);


        /// <summary>
        /// The role name comes first, then the user name to match within that role.
        /// </summary>
        [OperationContract]
        string[] FindUsersInRole(string pRoleName, string pUserName);

        [OperationContract]
        string[] GetAllRoles();

        [OperationContract]
        string[] GetRolesForUser(string pUserName);

        [OperationContract]
        string[] GetUsersInRole(string pRoleName);

        [OperationContract]
        bool IsUserInRole(string pUserName, string pRoleName);

        [OperationContract]
        void RemoveUsersFromRoles(string[] pUserNames, string[] pRoleNames);

        [OperationContract]
        bool RoleExists(string pRoleName);

        #endregion

    }
}
