// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;

namespace Npgsql.EF6
{
    /// <summary>
    /// Rewrites the SQL Server dialect of raw SQL sent through EF (Database.SqlQuery, ExecuteSqlCommand, DbSet.SqlQuery)
    /// into PostgreSQL just before it runs. Commands written by this provider are left as they are.
    /// </summary>
    public class TSqlInterceptor : IDbCommandInterceptor
    {
        public void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            Rewrite(command);
        }

        public void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
        }

        public void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            Rewrite(command);
        }

        public void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
        }

        public void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
            Rewrite(command);
        }

        public void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
        }

        private static void Rewrite(DbCommand command)
        {
            if (!(command is NpgsqlCommand) || string.IsNullOrEmpty(command.CommandText) || GeneratedCommands.Contains(command.CommandText))
            {
                return;
            }
            command.CommandText = TSqlRewriter.Rewrite(command.CommandText);
        }
    }
}
