// Stands in for the internal helpers of ASP.NET's SqlMembershipProvider/SqlRoleProvider (SecUtility, SqlConnectionHelper): config values, parameter checks, PostgreSQL access.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Globalization;

namespace Npgsql.Membership
{
    using NpgsqlTypes;

    internal static class ProviderUtil
    {
        /// <summary>The "no date" value the standard layout keeps in its NOT NULL date columns (SQL Server's 1754-01-01).</summary>
        internal static readonly DateTime NoDate = new DateTime(1754, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        internal static string DefaultApplicationName()
        {
            try
            {
                string vpath = System.Web.Hosting.HostingEnvironment.ApplicationVirtualPath;
                if (!string.IsNullOrEmpty(vpath)) return vpath;
                string name = System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName;
                int dot = name.LastIndexOf('.');
                return dot > 0 ? name.Substring(0, dot) : name;
            }
            catch
            {
                return "/";
            }
        }

        internal static string GetConnectionString(NameValueCollection config)
        {
            string name = config["connectionStringName"];
            if (string.IsNullOrEmpty(name))
                throw new ProviderException("The attribute 'connectionStringName' is missing or empty.");
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[name];
            if (cs == null || string.IsNullOrWhiteSpace(cs.ConnectionString))
                throw new ProviderException("The connection name '" + name + "' was not found in the applications configuration or the connection string is empty.");
            return cs.ConnectionString;
        }

        internal static string GetApplicationName(NameValueCollection config)
        {
            string app = config["applicationName"];
            if (string.IsNullOrEmpty(app)) app = DefaultApplicationName();
            if (app.Length > 256) throw new ProviderException("The application name is too long.");
            return app;
        }

        internal static bool GetBool(NameValueCollection config, string key, bool defaultValue)
        {
            string s = config[key];
            if (s == null) return defaultValue;
            bool result;
            if (bool.TryParse(s, out result)) return result;
            throw new ProviderException("The value must be boolean (true or false) for property '" + key + "'.");
        }

        internal static int GetInt(NameValueCollection config, string key, int defaultValue, bool zeroAllowed, int maxValue)
        {
            string s = config[key];
            if (s == null) return defaultValue;
            int result;
            if (!int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
                throw new ProviderException("The value must be an integer for property '" + key + "'.");
            if (zeroAllowed ? result < 0 : result <= 0)
                throw new ProviderException("The value must be a " + (zeroAllowed ? "non-negative" : "positive") + " integer for property '" + key + "'.");
            if (maxValue > 0 && result > maxValue)
                throw new ProviderException("The value '" + s + "' can not be greater than '" + maxValue.ToString(CultureInfo.InvariantCulture) + "' for property '" + key + "'.");
            return result;
        }

        /// <summary>Throws if an attribute is left that the provider does not know (as the real providers do).</summary>
        internal static void CheckNoUnknownAttributes(NameValueCollection config, params string[] known)
        {
            foreach (string k in known) config.Remove(k);
            if (config.Count > 0)
            {
                string attr = config.GetKey(0);
                if (!string.IsNullOrEmpty(attr))
                    throw new ProviderException("Attribute not recognized '" + attr + "'");
            }
        }

        /// <summary>Trims the value and tells whether it passes the checks (SecUtility.ValidateParameter).</summary>
        internal static bool ValidateParameter(ref string param, bool checkForNull, bool checkIfEmpty, bool checkForCommas, int maxSize)
        {
            if (param == null) return !checkForNull;
            param = param.Trim();
            if (checkIfEmpty && param.Length < 1) return false;
            if (maxSize > 0 && param.Length > maxSize) return false;
            if (checkForCommas && param.Contains(",")) return false;
            return true;
        }

        /// <summary>Trims the value and throws ArgumentNullException/ArgumentException if it fails the checks (SecUtility.CheckParameter).</summary>
        internal static void CheckParameter(ref string param, bool checkForNull, bool checkIfEmpty, bool checkForCommas, int maxSize, string paramName)
        {
            if (param == null)
            {
                if (checkForNull) throw new ArgumentNullException(paramName);
                return;
            }
            param = param.Trim();
            if (checkIfEmpty && param.Length < 1)
                throw new ArgumentException("The parameter '" + paramName + "' must not be empty.", paramName);
            if (maxSize > 0 && param.Length > maxSize)
                throw new ArgumentException("The parameter '" + paramName + "' is too long: it must not exceed " + maxSize.ToString(CultureInfo.InvariantCulture) + " chars in length.", paramName);
            if (checkForCommas && param.Contains(","))
                throw new ArgumentException("The parameter '" + paramName + "' must not contain commas.", paramName);
        }

        internal static void CheckArrayParameter(ref string[] param, bool checkForNull, bool checkIfEmpty, bool checkForCommas, int maxSize, string paramName)
        {
            if (param == null) throw new ArgumentNullException(paramName);
            if (param.Length < 1) throw new ArgumentException("The array parameter '" + paramName + "' should not be empty.", paramName);
            // Duplicates are matched ignoring case in this stub, so "Bob" and "bob" in one array
            // throw; SecUtility keys a Hashtable with its default case-sensitive comparer, so it
            // lets that pair through.
            var seen = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < param.Length; i++)
            {
                CheckParameter(ref param[i], checkForNull, checkIfEmpty, checkForCommas, maxSize, paramName + "[ " + i.ToString(CultureInfo.InvariantCulture) + " ]");
                if (!seen.Add(param[i]))
                    throw new ArgumentException("The array '" + paramName + "' should not contain duplicate values.", paramName);
            }
        }

        internal static void CheckPaging(int pageIndex, int pageSize)
        {
            if (pageIndex < 0) throw new ArgumentException("The pageIndex must be greater than or equal to zero.", "pageIndex");
            if (pageSize < 1) throw new ArgumentException("The pageSize must be greater than zero.", "pageSize");
            if ((long)pageIndex * pageSize + pageSize - 1 > int.MaxValue)
                throw new ArgumentException("The combination of pageIndex and pageSize cannot exceed the maximum value of System.Int32.", "pageIndex and pageSize");
        }

        internal static NpgsqlConnection Open(string connectionString)
        {
            var conn = new NpgsqlConnection(connectionString);
            conn.Open();
            return conn;
        }

        /// <summary>A parameterized command; parameters are given as name, value pairs (@name in the SQL).</summary>
        internal static NpgsqlCommand Command(NpgsqlConnection conn, NpgsqlTransaction tx, int timeout, string sql, params object[] nameValues)
        {
            var cmd = new NpgsqlCommand(sql, conn, tx);
            // A commandTimeout of 0 leaves Npgsql's 30-second default in place in this stub;
            // SqlRoleProvider passes 0 to SqlCommand.CommandTimeout, which means no time limit.
            if (timeout > 0) cmd.CommandTimeout = timeout;
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                string name = (string)nameValues[i];
                object value = nameValues[i + 1];
                if (value == null)
                    cmd.Parameters.Add(new NpgsqlParameter(name, NpgsqlDbType.Text) { Value = DBNull.Value });
                else if (value is string)
                    cmd.Parameters.Add(new NpgsqlParameter(name, NpgsqlDbType.Text) { Value = value });
                else if (value is DateTime)
                    cmd.Parameters.Add(new NpgsqlParameter(name, NpgsqlDbType.Timestamp) { Value = value });
                else
                    cmd.Parameters.AddWithValue(name, value);
            }
            return cmd;
        }

        /// <summary>The id of the application of that name, created if missing (aspnet_Applications_CreateApplication).</summary>
        internal static Guid EnsureApplication(NpgsqlConnection conn, NpgsqlTransaction tx, int timeout, string applicationName)
        {
            const string sql =
                "WITH ins AS (INSERT INTO aspnet_applications (applicationname, loweredapplicationname, applicationid) " +
                "VALUES (@app, lower(@app), @id) ON CONFLICT (loweredapplicationname) DO NOTHING RETURNING applicationid) " +
                "SELECT applicationid FROM ins UNION ALL " +
                "SELECT applicationid FROM aspnet_applications WHERE loweredapplicationname = lower(@app) LIMIT 1";
            using (var cmd = Command(conn, tx, timeout, sql, "app", applicationName, "id", Guid.NewGuid()))
            {
                return (Guid)cmd.ExecuteScalar();
            }
        }

        /// <summary>A date read from the database (kept in UTC) as local time, the way MembershipUser carries dates.</summary>
        internal static DateTime ToLocal(object dbValue)
        {
            if (dbValue == null || dbValue is DBNull) return NoDate.ToLocalTime();
            return DateTime.SpecifyKind((DateTime)dbValue, DateTimeKind.Utc).ToLocalTime();
        }

        internal static DateTime UtcNowToSeconds()
        {
            DateTime now = DateTime.UtcNow;
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Utc);
        }

        internal static bool IsUniqueViolation(Exception ex)
        {
            var pg = ex as PostgresException;
            return pg != null && pg.SqlState == PostgresErrorCodes.UniqueViolation;
        }
    }
}
