#region Using
using System;
using System.Linq;
using System.Collections.Specialized;
using System.Web.Security;
using System.Collections.Generic;
using System.Web;

#endregion

namespace HIFIS.DOMAIN.BusinessRules
{
    #region using

   

    #endregion
    public class AuthenticationBusinessRules : SqlMembershipProvider, IDisposable
    {
        #region Constructors

        #endregion

        #region Business Rules


        /// <summary>
        /// Default constructor.
        /// </summary>
        public AuthenticationBusinessRules() { }


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="providerUserKey">The provider user key. (Also called userId)</param>
        public AuthenticationBusinessRules(Guid providerUserKey)
        {
            this.ProviderUserKey = providerUserKey;
        }
        #endregion

        #region Fields

        private MembershipProvider _provider = Membership.Provider;

        private int _autoUnlockTimeout = 60;

        #endregion

        #region MembershipProvider Override

        /// <summary>
        /// Initialize the membership object.
        /// </summary>
        /// <param name="name">The membership name.</param>
        /// <param name="config">The configurations. Note: If you added autoUnlockTimeout in web.config</param>
        public override void Initialize(string name, NameValueCollection config)
        {
            var unlockTimeout = config["autoUnlockTimeout"];
            if (!string.IsNullOrEmpty(unlockTimeout))
            {
                _autoUnlockTimeout = int.Parse(unlockTimeout);
                config.Remove("autoUnlockTimeout");
            }
            base.Initialize(name, config);
        }

        /// <summary>
        /// Get the application Name that the account applies to.
        /// </summary>
        /// <returns>The application name that the account applies to.</returns>
        public string GetApplicationName()
        {
            return this.ApplicationName;
        }

        /// <summary>
        /// Set the application name.
        /// </summary>
        /// <param name="pApplicationName">The name of the Application to which to update the password.</param>
        public void SetApplicationName(string pApplicationName)
        {
            this.ApplicationName = pApplicationName;
        }

        /// <summary>
        /// Get the application Name that the account applies to.
        /// </summary>
        public override string ApplicationName
        {
            get
            {
                return _provider.ApplicationName;
            }
            set
            {
                _provider.ApplicationName = value;
            }
        }


        /// <summary>
        /// Get the User Row by the user key.
        /// </summary>
        /// <param name="providerUserKey">The provider user key. The userId is formed in the other word</param>
        /// <param name="userIsOnline">If true, updates the LastActivityDate property for the user by the current time.</param>
        /// <returns>Information about the requested membership user or null if the username does not exist in the database.</returns>
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            return _provider.GetUser(providerUserKey, userIsOnline);
        }


        /// <summary>
        /// Get the User Row by the user name.
        /// </summary>
        /// <param name="pUserName">The user to retrieve from the data source.</param>
        /// <param name="userIsOnline">If true, updates the LastActivityDate property for the user by the current time.</param>
        /// <returns>Information about the requested membership user or null if the username does not exist in the database.</returns>
        public override MembershipUser GetUser(string pUserName, bool userIsOnline)
        {
            return _provider.GetUser(pUserName, userIsOnline);
        }


        /// <summary>
        /// Get the User Row by the user name.
        /// </summary>
        /// <param name="pUserName">The user to retrieve from the data source. The user name could be an email address.</param>
        /// <param name="pUserIsOnline">If true, updates the LastActivityDate property for the user by the current time.</param>
        /// <returns>Information about the requested membership user or null if the username does not exist in the database.</returns>
        public MembershipUser GetUserByUserName(string pUserName, bool pUserIsOnline)
        {
            MembershipUser mUser = null;
            string strUserName = "";

            try
            {
                strUserName = GetUserNameByEmail(pUserName);
                if ((strUserName == null) || (strUserName == string.Empty))
                {
                    strUserName = pUserName;
                }
                mUser = GetUser(strUserName, pUserIsOnline);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                throw;
            }

            return mUser;
        }


        /// <summary>
        /// Get the User Row by the user key.
        /// </summary>
        /// <param name="pProviderUserKey">The provider user key. The userId is formed in the other word</param>
        /// <param name="pUserIsOnline">If true, updates the LastActivityDate property for the user by the current time.</param>
        /// <returns>Information about the requested membership user or null if the username does not exist in the database.</returns>
        public MembershipUser GetUserByUserKey(object pProviderUserKey, bool pUserIsOnline)
        {
            return _provider.GetUser(pProviderUserKey, pUserIsOnline);
        }

        /// <summary>
        /// The ChangePassword can change the password.
        /// </summary>
        /// <param name="pUserName">The user to update the password for.</param>
        /// <param name="pOldPassword">The current password for the specified user.</param>
        /// <param name="pNewPassword">The new password for the specified user.</param>
        /// <returns>True if the password was updated successfully; otherwise, false.</returns>
        public override bool ChangePassword(string pUserName, string pOldPassword, string pNewPassword)
        {
            return _provider.ChangePassword(pUserName, pOldPassword, pNewPassword);
        }

        /// <summary>
        /// This can change the password question and answer.  This cannot modify the password.
        /// </summary>
        /// <param name="pUserName">The user to update the password question and answer for.</param>
        /// <param name="pPassword">The password for the specified user.</param>
        /// <param name="pNewPasswordQuestion">The new password question for the specified user.</param>
        /// <param name="pNewPasswordAnswer">The new password answer for the specified user.</param>
        /// <returns>True if the password question and answer are updated successfully; otherwise, false.</returns>
        public override bool ChangePasswordQuestionAndAnswer(string pUserName, string pPassword, 
            string pNewPasswordQuestion, string pNewPasswordAnswer)
        {
            return _provider.ChangePasswordQuestionAndAnswer(pUserName, pPassword, pNewPasswordQuestion, pNewPasswordAnswer);
        }

        /// <summary>
        /// Create a User.
        /// </summary>
        /// <param name="pUserName">The username for the new user.</param>
        /// <param name="pPassword">The password for the new user.</param>
        /// <param name="pEmail">The e-mail address for the new user.</param>
        /// <param name="pPasswordQuestion">The password question for the new user.</param>
        /// <param name="pPasswordAnswer">The password answer for the new user</param>
        /// <param name="pIsApproved">Whether or not the new user is approved to be validated.</param>
        /// <param name="pProviderUserKey">The unique identifier from the membership data source for the user.</param>
        /// <param name="pStatus">A MembershipCreateStatus enumeration value indicating whether the user was created successfully.</param>
        /// <returns>A MembershipUser object populated with the information for the newly created user.</returns>
        public override MembershipUser CreateUser(string pUserName, string pPassword, string pEmail, string pPasswordQuestion,
            string pPasswordAnswer, bool pIsApproved, object pProviderUserKey, out MembershipCreateStatus pStatus)
        {
            var usr = _provider.CreateUser(pUserName, pPassword, pEmail, pPasswordQuestion, pPasswordAnswer, pIsApproved, pProviderUserKey, out pStatus);

            return usr;
        }


        /// <summary>
        ///  Delete a user.
        /// </summary>
        /// <param name="pUserName">The name of the user to delete.</param>
        /// <param name="pDeleteAllRelatedData">True to delete data related to the user from the database; false to leave data related to the user in the database.</param>
        /// <returns>True if the user was successfully deleted; otherwise, false.</returns>
        public override bool DeleteUser(string pUserName, bool pDeleteAllRelatedData)
        {
            return _provider.DeleteUser(pUserName, pDeleteAllRelatedData);
        }

        /// <summary>
        /// Get if user can initiate reset password function.
        /// </summary>
        public override bool EnablePasswordReset
        {
            get { return _provider.EnablePasswordReset; }
        }

        /// <summary>
        /// Get if user can initiate reset password function.
        /// </summary>
        /// <returns>Indicates whether the membership provider is configured to allow users to reset their passwords.</returns>
        public bool GetEnablePasswordReset()
        {
            return EnablePasswordReset;
        }


        /// <summary>
        /// Get if user has the right to retrieve password.
        /// </summary>
        public override bool EnablePasswordRetrieval
        {
            get { return _provider.EnablePasswordRetrieval; }
        }

        /// <summary>
        /// Get if user has the right to retrieve password.
        /// </summary>
        /// <returns>Indicates whether the membership provider is configured to allow users to retrieve their passwords.</returns>
        public bool GetEnablePasswordRetrieval()
        {
            return EnablePasswordRetrieval;
        }

        /// <summary>
        /// Gets a collection of MembershipUser objects in which the e-mail address field contains the specified e-mail address to match.
        /// </summary>
        /// <param name="pEmail">The e-mail address to search for.</param>
        /// <param name="pPageIndex">The index of the page of results to return.</param>
        /// <param name="pPageSize">The size of the page of results to return.</param>
        /// <param name="pTotalRecords">The total number of matching MembershipUser objects.</param>
        /// <returns>A MembershipUserCollection collection that contains a page of <paramref name="pPageSize"/> MembershipUser objects beginning at the page specified by <paramref name="pPageIndex"/></returns>
        public override MembershipUserCollection FindUsersByEmail(string pEmail, int pPageIndex, int pPageSize, out int pTotalRecords)
        {
            return _provider.FindUsersByEmail(pEmail, pPageIndex, pPageSize, out pTotalRecords);
        }
        /// <summary>
        /// Gets a collection of MembershipUser objects in which the user name field contains the specified user name.
        /// </summary>
        /// <param name="pUserName">The user name to search for.</param>
        /// <param name="pPageIndex">The index of the page of results to return.</param>
        /// <param name="pPageSize">The size of the page of results to return.</param>
        /// <param name="pTotalRecords">The total number of matching MembershipUser objects.</param>
        /// <returns>A MembershipUserCollection collection that contains a page of <paramref name="pPageSize"/>MembershipUser objects beginning at the page specified by <paramref name="pPageIndex"/></returns>
        public override MembershipUserCollection FindUsersByName(string pUserName, int pPageIndex, int pPageSize, out int pTotalRecords)
        {
            return _provider.FindUsersByName(pUserName, pPageIndex, pPageSize, out pTotalRecords);
        }


        /// <summary>
        /// Return all users
        /// </summary>
        /// <param name="pPageIndex">The index of the page of results to return.</param>
        /// <param name="pPageSize">The size of the page of results to return.</param>
        /// <param name="pTotalRecords">The total number of matching MembershipUser objects.</param>
        /// <returns>A MembershipUserCollection collection that contains all MembershipUser objects.</returns>
        public override MembershipUserCollection GetAllUsers(int pPageIndex, int pPageSize, out int pTotalRecords)
        {
            var temp = _provider.GetAllUsers(0, pPageSize, out pTotalRecords);

            var page = _provider.GetAllUsers(0, pTotalRecords, out pTotalRecords);
            return page;
        }


        /// <summary>
        /// Gets the number of currently authenticated and authorized users.
        /// </summary>
        /// <returns>The number of currently authenticated and authorized users.</returns>
        public override int GetNumberOfUsersOnline()
        {
            return _provider.GetNumberOfUsersOnline();
        }


        /// <summary>
        /// Get the password for the specified user name from the data source.
        /// </summary>
        /// <param name="pUserName">The user to retrieve the password for. </param>
        /// <param name="pAnswer">The answer to the user's password question. </param>
        /// <returns>Depending on the implementation, the password for the specified user name.</returns>
        public override string GetPassword(string pUserName, string pAnswer)
        {
            return _provider.GetPassword(pUserName, pAnswer);
        }

        /// <summary>
        /// Get the User Name by the given email address.
        /// </summary>
        /// <param name="pEmail">The given email address.</param>
        /// <returns>The user name that has the email address.</returns>
        public override string GetUserNameByEmail(string pEmail)
        {
            return _provider.GetUserNameByEmail(pEmail);
        }

        /// <summary>
        /// Get Max Invalid Password Attempts.
        /// </summary>
        public override int MaxInvalidPasswordAttempts
        {
            get
            {
                return _provider.MaxInvalidPasswordAttempts;
            }
        }
        /// <summary>
        /// Get Max Invalid Password Attempts.
        /// </summary>
        /// <returns>The number of failed password attempts or failed password answer attempts allowed before the user is locked out.</returns>
        public int GetMaxInvalidPasswordAttempts()
        {
            return MaxInvalidPasswordAttempts;
        }


        /// <summary>
        /// Get the Min Required Non Alphanumeric Characters
        /// </summary>
        public override int MinRequiredNonAlphanumericCharacters
        {
            get
            {
                return _provider.MinRequiredNonAlphanumericCharacters;
            }
        }
        /// <summary>
        /// Get the Min Required Non Alphanumeric Characters
        /// </summary>
        /// <returns>The minimum different types of special characters that are required in passwords for this membership data source.</returns>
        public int GetMinRequiredNonAlphanumericCharacters()
        {
            return MinRequiredNonAlphanumericCharacters;
        }

        /// <summary>
        /// Get the Min Required Password Length.
        /// </summary>
        public override int MinRequiredPasswordLength
        {
            get
            {
                return _provider.MinRequiredPasswordLength;
            }
        }

        /// <summary>
        /// Get the Min Required Password Length.
        /// </summary>
        /// <returns>The minimum length required for passwords in the membership data source.</returns>
        public int GetMinRequiredPasswordLength()
        {
            return MinRequiredPasswordLength;
        }


        /// <summary>
        /// Get the time window, in minutes, during which failed password or failed password answer attempts are tracked.
        /// </summary>
        public override int PasswordAttemptWindow
        {
            get
            {
                return _provider.PasswordAttemptWindow;
            }
        }
        /// <summary>
        /// Get the time window, in minutes, during which failed password or failed password answer attempts are tracked.
        /// </summary>
        /// <returns>The duration, in minutes, that failed password attempts and failed password question answer attempts are tracked.</returns>
        public int GetPasswordAttemptWindow()
        {
            return PasswordAttemptWindow;
        }

        /// <summary>
        /// Get the format for storing passwords in the membership data store.
        /// </summary>
        public override MembershipPasswordFormat PasswordFormat
        {
            get
            {
                return _provider.PasswordFormat;
            }
        }

        /// <summary>
        /// Get the format for storing passwords in the membership data store.
        /// </summary>
        /// <returns>One of the MembershipPasswordFormat enumeration values indicating the format that passwords are stored in.</returns>
        public MembershipPasswordFormat GetPasswordFormat()
        {
            return PasswordFormat;
        }


        /// <summary>
        /// Get the regular expression used to evaluate a password.
        /// </summary>
        public override string PasswordStrengthRegularExpression
        {
            get
            {
                return _provider.PasswordStrengthRegularExpression;
            }
        }
        /// <summary>
        /// Get the regular expression used to evaluate a password.
        /// </summary>
        /// <returns>A regular expression used to evaluate a password. </returns>
        public string GetPasswordStrengthRegularExpression()
        {
            return PasswordStrengthRegularExpression;
        }


        /// <summary>
        /// Get true if a password question and answer is required.
        /// </summary>
        public override bool RequiresQuestionAndAnswer
        {
            get { return _provider.RequiresQuestionAndAnswer; }
        }
        /// <summary>
        /// Get true if a password question and answer is required.
        /// </summary>
        /// <returns>Indicates whether a password question and answer is required.</returns>
        public bool GetRequiresQuestionAndAnswer()
        {
            return RequiresQuestionAndAnswer;
        }



        /// <summary>
        /// Get true if the email address should be unique.
        /// </summary>
        public override bool RequiresUniqueEmail
        {
            get
            {
                return _provider.RequiresUniqueEmail;
            }
        }
        /// <summary>
        /// Get true if the email address should be unique.
        /// </summary>
        /// <returns>Indicates whether the email address should be unique.</returns>
        public bool GetRequiresUniqueEmail()
        {
            return RequiresUniqueEmail;
        }
        /// <summary>
        /// Reset a password.
        /// </summary>
        /// <param name="pUserName">The user to reset the password for.</param>
        /// <param name="pAnswer">The password answer for the specified user.</param>
        /// <returns>The new password for the specified user.</returns>
        public override string ResetPassword(string pUserName, string pAnswer)
        {
            string strNewPassword = "";

            strNewPassword = ResetPassword(_provider, pUserName, pAnswer);
            return strNewPassword;
        }
        /// <summary>
        /// Reset the password.
        /// </summary>
        /// <param name="provider">The membership provider.</param>
        /// <param name="pUserName">The user to reset the password for.</param>
        /// <param name="pAnswer">The password answer for the specified user.</param>
        /// <returns>The new password for the specified user.</returns>
        public string ResetPassword(MembershipProvider provider, string pUserName, string pAnswer)
        {
            string strNewPassword = "";

            strNewPassword = provider.ResetPassword(pUserName, pAnswer);
            return strNewPassword;
        }

        /// <summary>
        /// Unlock a user.
        /// </summary>
        /// <param name="pUserName">The name of the locked-out user to unlock.</param>
        /// <returns>True if the unlock operation is successful; otherwise, false.</returns>
        public override bool UnlockUser(string pUserName)
        {
            bool bln = _provider.UnlockUser(pUserName);
            

            return bln;
        }


        /// <summary>
        /// Update the user.
        /// </summary>
        /// <param name="pUser">A MembershipUser object that represents the user to update and the updated information for the user.</param>
        public override void UpdateUser(MembershipUser pUser)
        {
            _provider.UpdateUser(pUser);
        }



        /// <summary>
        /// Verifies that password of the specified user is valid
        /// </summary>
        /// <param name="pUserName">The name of the user to be validated.</param>
        /// <param name="pPassword">The password for the specified user.</param>
        /// <returns>True if the specifies user name and password are valid; otherwise, false.</returns>
        public override bool ValidateUser(string pUserName, string pPassword) 
        {
            return _provider.ValidateUser(pUserName, pPassword);
        }


        /// <summary>
        /// Check if the user is locked.
        /// </summary>
        /// <param name="pUserName">Name of the user to be checked</param>
        /// <returns>True if the user is locked; otherwise, false.</returns>
        public bool IsLocked(string pUserName)
        {
            MembershipUser user = _provider.GetUser(pUserName, true);
            if(user == null) return false;

            return user.IsLockedOut;
        }
        /// <summary>
        /// Auto unlock the user.
        /// </summary>
        /// <param name="user">The MembershipUser object that represents the user.</param>
        /// <returns>True if the user is auto unlocked; otherwise, false.</returns>
        private bool AutoUnlockUser(MembershipUser user)
        {
            if (user != null && user.IsLockedOut && user.LastLockoutDate.ToUniversalTime().AddMinutes(_autoUnlockTimeout) < DateTime.UtcNow)
            {
                var isUnlock = user.UnlockUser();
                if (isUnlock) return true;
            }
            return false;
        }

        /// <summary>
        /// Check to see if the current user has an administration role.
        /// </summary>
        private bool IsCurrentUserAnAdministrator
        {
            get
            {
                var isAdministrator = false;

                MembershipUser user = _provider.GetUser(ProviderUserKey, true);

                if (user != null)
                {
                    using (var roleBusinessRules = new RoleBusinessRules())
                    {

                        isAdministrator = roleBusinessRules.GetRolesForUser(user.UserName).Contains("Administrator");
                    }
                }
                return isAdministrator;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get or set the provider user key.
        /// </summary>
        public Guid ProviderUserKey
        {
            get;
            set;

        }

        #endregion

        #region Dispose Pattern Methods and Properties
        private bool _isDisposed { get; set; }
        /// <summary>
        /// Dispose the resource.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            _isDisposed = true;
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose the resource.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _provider = null;
            }
        }
        #endregion
    }
}
