// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure.Interception;

namespace Npgsql.EF6
{
    /// <summary>
    /// The EF6 provider services for invariant name "Npgsql": commands from command trees, the provider manifest,
    /// and database creation from the store model. Creating it also registers the T-SQL rewriting interceptor.
    /// </summary>
    public class NpgsqlServices : DbProviderServices
    {
        private static readonly NpgsqlServices instance = new NpgsqlServices();

        private readonly NpgsqlProviderManifest manifest = new NpgsqlProviderManifest();

        private NpgsqlServices()
        {
            DbInterception.Add(new TSqlInterceptor());
            AddDependencyResolver(new System.Data.Entity.Infrastructure.DependencyResolution.ExecutionStrategyResolver<BufferingExecutionStrategy>("Npgsql", null, () => new BufferingExecutionStrategy()));
        }

        public static NpgsqlServices Instance
        {
            get { return instance; }
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // Returns a fixed token and never opens or reads the connection, whereas the Npgsql
            // EF6 provider opens the connection it is given and uses the server version it reports
            // as the token.
            return NpgsqlProviderManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // The token is ignored and the one shared manifest is returned for every token,
            // whereas the Npgsql EF6 provider throws on a null token and builds a new manifest
            // from the token it receives.
            return manifest;
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            var parameters = new List<NpgsqlParameter>();
            string sql;
            if (commandTree is DbQueryCommandTree)
            {
                sql = new SqlGenerator(null).Query(((DbQueryCommandTree)commandTree).Query);
            }
            else if (commandTree is DbInsertCommandTree)
            {
                sql = DmlSqlGenerator.Insert((DbInsertCommandTree)commandTree, parameters);
            }
            else if (commandTree is DbUpdateCommandTree)
            {
                sql = DmlSqlGenerator.Update((DbUpdateCommandTree)commandTree, parameters);
            }
            else if (commandTree is DbDeleteCommandTree)
            {
                sql = DmlSqlGenerator.Delete((DbDeleteCommandTree)commandTree, parameters);
            }
            else
            {
                throw new NotSupportedException("The PostgreSQL stand-in provider does not support " + commandTree.GetType().Name + ".");
            }
            command.CommandText = GeneratedCommands.Remember(sql);
            foreach (KeyValuePair<string, TypeUsage> queryParameter in commandTree.Parameters)
            {
                command.Parameters.Add(new NpgsqlParameter(queryParameter.Key, TypeNames.ParameterType(queryParameter.Value)));
            }
            foreach (NpgsqlParameter parameter in parameters)
            {
                command.Parameters.Add(parameter);
            }
            return CreateCommandDefinition(command);
        }

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            return GeneratedCommands.Remember(DdlBuilder.CreateScript(storeItemCollection));
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var npgsqlConnection = (NpgsqlConnection)connection;
            string database = new NpgsqlConnectionStringBuilder(npgsqlConnection.ConnectionString).Database;
            if (!DatabaseExists(npgsqlConnection, commandTimeout))
            {
                ExecuteOnServer(npgsqlConnection, commandTimeout, "CREATE DATABASE " + DatabaseName(database));
            }
            using (NpgsqlConnection target = npgsqlConnection.CloneWith(npgsqlConnection.ConnectionString))
            {
                target.Open();
                using (var command = new NpgsqlCommand(DbCreateDatabaseScript(NpgsqlProviderManifest.Token, storeItemCollection), target))
                {
                    SetTimeout(command, commandTimeout);
                    command.ExecuteNonQuery();
                }
            }
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return DatabaseExists((NpgsqlConnection)connection, commandTimeout);
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var npgsqlConnection = (NpgsqlConnection)connection;
            string database = new NpgsqlConnectionStringBuilder(npgsqlConnection.ConnectionString).Database;
            NpgsqlConnection.ClearPool(npgsqlConnection);
            ExecuteOnServer(npgsqlConnection, commandTimeout, "DROP DATABASE IF EXISTS " + DatabaseName(database) + " WITH (FORCE)");
        }

        private static bool DatabaseExists(NpgsqlConnection connection, int? commandTimeout)
        {
            string database = new NpgsqlConnectionStringBuilder(connection.ConnectionString).Database;
            using (NpgsqlConnection server = ServerConnection(connection))
            {
                server.Open();
                using (var command = new NpgsqlCommand("SELECT count(*) FROM pg_database WHERE datname = @name", server))
                {
                    SetTimeout(command, commandTimeout);
                    command.Parameters.AddWithValue("name", database);
                    return Convert.ToInt64(command.ExecuteScalar()) > 0;
                }
            }
        }

        private static void ExecuteOnServer(NpgsqlConnection connection, int? commandTimeout, string sql)
        {
            using (NpgsqlConnection server = ServerConnection(connection))
            {
                server.Open();
                using (var command = new NpgsqlCommand(sql, server))
                {
                    SetTimeout(command, commandTimeout);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>A connection to the server's postgres database, with the same credentials.</summary>
        private static NpgsqlConnection ServerConnection(NpgsqlConnection connection)
        {
            var builder = new NpgsqlConnectionStringBuilder(connection.ConnectionString);
            builder.Database = "postgres";
            builder.Pooling = false;
            return connection.CloneWith(builder.ToString());
        }

        /// <summary>A database name exactly as the connection string gives it.</summary>
        private static string DatabaseName(string database)
        {
            return "\"" + database.Replace("\"", "\"\"") + "\"";
        }

        private static void SetTimeout(NpgsqlCommand command, int? commandTimeout)
        {
            if (commandTimeout.HasValue)
            {
                command.CommandTimeout = commandTimeout.Value;
            }
        }
    }
}
