// Stands in for System.Web.Security.SqlRoleProvider (SQL Server stored procedures): the same roles over the aspnet_* tables of PostgreSQL, through Npgsql.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Web.Security;

namespace Npgsql.Membership
{
    /// <summary>Roles over aspnet_applications, aspnet_users, aspnet_roles and aspnet_usersinroles.</summary>
    public class NpgsqlRoleProvider : RoleProvider
    {
        private string _connectionString;
        private string _applicationName;
        private int _commandTimeout;

        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null) throw new ArgumentNullException("config");
            if (string.IsNullOrEmpty(name)) name = "NpgsqlRoleProvider";
            if (string.IsNullOrEmpty(config["description"]))
            {
                config.Remove("description");
                config.Add("description", "Roles over the aspnet_* tables of PostgreSQL");
            }
            base.Initialize(name, config);

            _commandTimeout = ProviderUtil.GetInt(config, "commandTimeout", 30, true, 0);
            _applicationName = ProviderUtil.GetApplicationName(config);
            _connectionString = ProviderUtil.GetConnectionString(config);
            ProviderUtil.CheckNoUnknownAttributes(config, "connectionStringName", "applicationName", "commandTimeout", "name", "description");
        }

        public override string ApplicationName
        {
            get { return _applicationName; }
            set
            {
                // A null or empty name throws ArgumentNullException in this stub;
                // SqlRoleProvider's setter makes no such check.
                if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
                if (value.Length > 256) throw new ProviderException("The application name is too long.");
                _applicationName = value;
            }
        }

        private const string AppJoin = " JOIN aspnet_applications a ON a.applicationid = r.applicationid AND a.loweredapplicationname = lower(@app) ";

        private string[] ReadNames(NpgsqlConnection conn, NpgsqlTransaction tx, string sql, params object[] nameValues)
        {
            var names = new List<string>();
            using (var cmd = ProviderUtil.Command(conn, tx, _commandTimeout, sql, nameValues))
            using (var r = cmd.ExecuteReader())
            {
                while (r.Read()) names.Add(r.GetString(0));
            }
            return names.ToArray();
        }

        private Guid? RoleId(NpgsqlConnection conn, NpgsqlTransaction tx, string roleName)
        {
            using (var cmd = ProviderUtil.Command(conn, tx, _commandTimeout,
                "SELECT r.roleid FROM aspnet_roles r" + AppJoin + "WHERE r.loweredrolename = lower(@r)", "app", ApplicationName, "r", roleName))
            {
                object o = cmd.ExecuteScalar();
                return o == null || o is DBNull ? (Guid?)null : (Guid)o;
            }
        }

        private Guid? UserId(NpgsqlConnection conn, NpgsqlTransaction tx, string userName)
        {
            using (var cmd = ProviderUtil.Command(conn, tx, _commandTimeout,
                "SELECT r.userid FROM aspnet_users r" + AppJoin + "WHERE r.loweredusername = lower(@u)", "app", ApplicationName, "u", userName))
            {
                object o = cmd.ExecuteScalar();
                return o == null || o is DBNull ? (Guid?)null : (Guid)o;
            }
        }

        public override void CreateRole(string roleName)
        {
            ProviderUtil.CheckParameter(ref roleName, true, true, true, 256, "roleName");
            try
            {
                using (var conn = ProviderUtil.Open(_connectionString))
                using (var tx = conn.BeginTransaction())
                {
                    Guid appId = ProviderUtil.EnsureApplication(conn, tx, _commandTimeout, ApplicationName);
                    if (RoleId(conn, tx, roleName).HasValue)
                        throw new ProviderException("The role '" + roleName + "' already exists.");
                    using (var cmd = ProviderUtil.Command(conn, tx, _commandTimeout,
                        "INSERT INTO aspnet_roles (applicationid, roleid, rolename, loweredrolename, description) VALUES (@appid, @id, @r, lower(@r), NULL)",
                        "appid", appId, "id", Guid.NewGuid(), "r", roleName))
                        cmd.ExecuteNonQuery();
                    tx.Commit();
                }
            }
            catch (PostgresException ex) when (ProviderUtil.IsUniqueViolation(ex))
            {
                throw new ProviderException("The role '" + roleName + "' already exists.");
            }
        }

        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole)
        {
            ProviderUtil.CheckParameter(ref roleName, true, true, true, 256, "roleName");
            using (var conn = ProviderUtil.Open(_connectionString))
            using (var tx = conn.BeginTransaction())
            {
                Guid? roleId = RoleId(conn, tx, roleName);
                if (!roleId.HasValue) return false;
                if (throwOnPopulatedRole)
                {
                    using (var cmd = ProviderUtil.Command(conn, tx, _commandTimeout,
                        "SELECT count(*) FROM aspnet_usersinroles WHERE roleid = @id", "id", roleId.Value))
                    {
                        if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                            throw new ProviderException("This role cannot be deleted because there are users present in it.");
                    }
                }
                using (var cmd = ProviderUtil.Command(conn, tx, _commandTimeout,
                    "DELETE FROM aspnet_usersinroles WHERE roleid = @id; DELETE FROM aspnet_roles WHERE roleid = @id", "id", roleId.Value))
                    cmd.ExecuteNonQuery();
                tx.Commit();
                return true;
            }
        }

        public override bool RoleExists(string roleName)
        {
            ProviderUtil.CheckParameter(ref roleName, true, true, true, 256, "roleName");
            using (var conn = ProviderUtil.Open(_connectionString))
            {
                return RoleId(conn, null, roleName).HasValue;
            }
        }

        public override string[] GetAllRoles()
        {
            using (var conn = ProviderUtil.Open(_connectionString))
            {
                return ReadNames(conn, null, "SELECT r.rolename FROM aspnet_roles r" + AppJoin + "ORDER BY r.rolename", "app", ApplicationName);
            }
        }

        /// <summary>
        /// Puts every user in every role. A role that does not exist, or a user already in a role, is an error and nothing
        /// is added; a user name with no aspnet_users row gets one, as the original does.
        /// </summary>
        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            ProviderUtil.CheckArrayParameter(ref roleNames, true, true, true, 256, "roleNames");
            ProviderUtil.CheckArrayParameter(ref usernames, true, true, true, 256, "usernames");
            using (var conn = ProviderUtil.Open(_connectionString))
            using (var tx = conn.BeginTransaction())
            {
                Guid appId = ProviderUtil.EnsureApplication(conn, tx, _commandTimeout, ApplicationName);
                var roleIds = new Guid[roleNames.Length];
                for (int i = 0; i < roleNames.Length; i++)
                {
                    Guid? id = RoleId(conn, tx, roleNames[i]);
                    if (!id.HasValue) throw new ProviderException("The role '" + roleNames[i] + "' was not found.");
                    roleIds[i] = id.Value;
                }
                var userIds = new Guid[usernames.Length];
                for (int i = 0; i < usernames.Length; i++)
                {
                    Guid? id = UserId(conn, tx, usernames[i]);
                    if (!id.HasValue)
                    {
                        id = Guid.NewGuid();
                        using (var cmd = ProviderUtil.Command(conn, tx, _commandTimeout,
                            "INSERT INTO aspnet_users (applicationid, userid, username, loweredusername, mobilealias, isanonymous, lastactivitydate) " +
                            "VALUES (@appid, @id, @u, lower(@u), NULL, false, @now)",
                            "appid", appId, "id", id.Value, "u", usernames[i], "now", ProviderUtil.UtcNowToSeconds()))
                            cmd.ExecuteNonQuery();
                    }
                    userIds[i] = id.Value;
                }
                for (int i = 0; i < usernames.Length; i++)
                {
                    for (int j = 0; j < roleNames.Length; j++)
                    {
                        using (var cmd = ProviderUtil.Command(conn, tx, _commandTimeout,
                            "INSERT INTO aspnet_usersinroles (userid, roleid) VALUES (@u, @r) ON CONFLICT DO NOTHING", "u", userIds[i], "r", roleIds[j]))
                        {
                            if (cmd.ExecuteNonQuery() == 0)
                                throw new ProviderException("The user '" + usernames[i] + "' is already in role '" + roleNames[j] + "'.");
                        }
                    }
                }
                tx.Commit();
            }
        }

        /// <summary>Takes every user out of every role; an unknown user or role, or a user not in a role, is an error and nothing is removed.</summary>
        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            ProviderUtil.CheckArrayParameter(ref roleNames, true, true, true, 256, "roleNames");
            ProviderUtil.CheckArrayParameter(ref usernames, true, true, true, 256, "usernames");
            using (var conn = ProviderUtil.Open(_connectionString))
            using (var tx = conn.BeginTransaction())
            {
                var userIds = new Guid[usernames.Length];
                for (int i = 0; i < usernames.Length; i++)
                {
                    Guid? id = UserId(conn, tx, usernames[i]);
                    if (!id.HasValue) throw new ProviderException("The user '" + usernames[i] + "' was not found.");
                    userIds[i] = id.Value;
                }
                var roleIds = new Guid[roleNames.Length];
                for (int i = 0; i < roleNames.Length; i++)
                {
                    Guid? id = RoleId(conn, tx, roleNames[i]);
                    if (!id.HasValue) throw new ProviderException("The role '" + roleNames[i] + "' was not found.");
                    roleIds[i] = id.Value;
                }
                for (int i = 0; i < usernames.Length; i++)
                {
                    for (int j = 0; j < roleNames.Length; j++)
                    {
                        using (var cmd = ProviderUtil.Command(conn, tx, _commandTimeout,
                            "DELETE FROM aspnet_usersinroles WHERE userid = @u AND roleid = @r", "u", userIds[i], "r", roleIds[j]))
                        {
                            if (cmd.ExecuteNonQuery() == 0)
                                throw new ProviderException("The user '" + usernames[i] + "' is already not in role '" + roleNames[j] + "'.");
                        }
                    }
                }
                tx.Commit();
            }
        }

        public override string[] GetRolesForUser(string username)
        {
            ProviderUtil.CheckParameter(ref username, true, false, true, 256, "username");
            if (username.Length < 1) return new string[0];
            using (var conn = ProviderUtil.Open(_connectionString))
            {
                return ReadNames(conn, null,
                    "SELECT r.rolename FROM aspnet_roles r" + AppJoin +
                    "JOIN aspnet_usersinroles ur ON ur.roleid = r.roleid JOIN aspnet_users u ON u.userid = ur.userid " +
                    "WHERE u.loweredusername = lower(@u) AND u.applicationid = r.applicationid ORDER BY r.rolename",
                    "app", ApplicationName, "u", username);
            }
        }

        private string[] UsersInRole(string roleName, string usernameToMatch)
        {
            using (var conn = ProviderUtil.Open(_connectionString))
            {
                Guid? roleId = RoleId(conn, null, roleName);
                if (!roleId.HasValue) throw new ProviderException("The role '" + roleName + "' was not found.");
                return ReadNames(conn, null,
                    "SELECT u.username FROM aspnet_usersinroles ur JOIN aspnet_users u ON u.userid = ur.userid WHERE ur.roleid = @id" +
                    (usernameToMatch == null ? "" : " AND u.loweredusername LIKE lower(@p)") + " ORDER BY u.username",
                    "id", roleId.Value, "p", usernameToMatch);
            }
        }

        public override string[] GetUsersInRole(string roleName)
        {
            ProviderUtil.CheckParameter(ref roleName, true, true, true, 256, "roleName");
            return UsersInRole(roleName, null);
        }

        /// <summary>Users of the role whose name matches the pattern (SQL LIKE wildcards % and _, case-insensitive).</summary>
        public override string[] FindUsersInRole(string roleName, string usernameToMatch)
        {
            ProviderUtil.CheckParameter(ref roleName, true, true, true, 256, "roleName");
            ProviderUtil.CheckParameter(ref usernameToMatch, true, true, false, 256, "usernameToMatch");
            return UsersInRole(roleName, usernameToMatch);
        }

        public override bool IsUserInRole(string username, string roleName)
        {
            ProviderUtil.CheckParameter(ref roleName, true, true, true, 256, "roleName");
            ProviderUtil.CheckParameter(ref username, true, false, true, 256, "username");
            if (username.Length < 1) return false;
            using (var conn = ProviderUtil.Open(_connectionString))
            using (var cmd = ProviderUtil.Command(conn, null, _commandTimeout,
                "SELECT count(*) FROM aspnet_roles r" + AppJoin +
                "JOIN aspnet_usersinroles ur ON ur.roleid = r.roleid JOIN aspnet_users u ON u.userid = ur.userid " +
                "WHERE r.loweredrolename = lower(@r) AND u.loweredusername = lower(@u) AND u.applicationid = r.applicationid",
                "app", ApplicationName, "r", roleName, "u", username))
            {
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }
    }
}
