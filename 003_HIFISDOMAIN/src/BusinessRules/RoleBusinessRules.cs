#region Using
using System;
using System.Web.Security;
#endregion

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Role business rules: the roles of the users, kept by the configured role provider (Roles.Provider).
    /// </summary>
    public class RoleBusinessRules : RoleProvider, IDisposable
    {
        #region Fields

        /// <summary>
        /// Read once when the object is built. Every member only forwards to this provider and adds
        /// no rules of its own.
        /// </summary>
        private RoleProvider _provider = Roles.Provider;

        #endregion

        #region RoleProvider Override

        /// <summary>
        /// Get or set the application name that the roles apply to.
        /// </summary>
        public override string ApplicationName
        {
            get
            {
                return _provider.ApplicationName;
            }
            set
            {
                // This sets the name on the configured provider itself, so every other user of
                // Roles.Provider sees the change.
                _provider.ApplicationName = value;
            }
        }

        /// <summary>
        /// Add the users to the roles.
        /// </summary>
        public override void AddUsersToRoles(string[] pUserNames, string[] pRoleNames)
        {
            _provider.AddUsersToRoles(pUserNames, pRoleNames);
        }

        /// <summary>
        /// Create a role.
        /// </summary>
        public override void CreateRole(string pRoleName)
        {
            _provider.CreateRole(pRoleName);
        }

        /// <summary>
        /// Delete a role.
        /// </summary>
        public override bool DeleteRole(string pRoleName, bool pThrowOnPopulatedRole)
        {
            // When pThrowOnPopulatedRole is true, the provider throws if the role still has users.
            return _provider.DeleteRole(pRoleName, pThrowOnPopulatedRole);
        }

        /// <summary>
        /// Get the users of a role whose name contains the user name to match.
        /// </summary>
        public override string[] FindUsersInRole(string pRoleName, string pUserNameToMatch)
        {
            return _provider.FindUsersInRole(pRoleName, pUserNameToMatch);
        }

        /// <summary>
        /// Get all the roles.
        /// </summary>
        public override string[] GetAllRoles()
        {
            return _provider.GetAllRoles();
        }

        /// <summary>
        /// Get the roles of a user.
        /// </summary>
        public override string[] GetRolesForUser(string pUserName)
        {
            return _provider.GetRolesForUser(pUserName);
        }

        /// <summary>
        /// Get the users of a role.
        /// </summary>
        public override string[] GetUsersInRole(string pRoleName)
        {
            return _provider.GetUsersInRole(pRoleName);
        }

        /// <summary>
        /// True when the user is in the role.
        /// </summary>
        public override bool IsUserInRole(string pUserName, string pRoleName)
        {
            return _provider.IsUserInRole(pUserName, pRoleName);
        }

        /// <summary>
        /// Remove the users from the roles.
        /// </summary>
        public override void RemoveUsersFromRoles(string[] pUserNames, string[] pRoleNames)
        {
            _provider.RemoveUsersFromRoles(pUserNames, pRoleNames);
        }

        /// <summary>
        /// True when the role exists.
        /// </summary>
        public override bool RoleExists(string pRoleName)
        {
            return _provider.RoleExists(pRoleName);
        }

        #endregion

        #region Dispose Pattern Methods and Properties
        /// <summary>
        /// Dispose the resource.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // This class has no finalizer; the call keeps the standard pattern for derived types.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose the resource.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the reference is dropped, and the shared provider is not disposed. Any member
            // called after Dispose throws NullReferenceException.
            if (disposing)
            {
                _provider = null;
            }
        }
        #endregion
    }
}
