// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System;
using System.Data.Entity.Infrastructure;
using System.Threading;
using System.Threading.Tasks;

namespace Npgsql.EF6
{
    /// <summary>
    /// The execution strategy of the "Npgsql" provider. SQL Server let the program read a query's rows while lazy loading
    /// runs further commands on the same connection (multiple active result sets); PostgreSQL runs one command at a time.
    /// A strategy that reports RetriesOnFailure makes EF read each query's results into memory before handing them out,
    /// which frees the connection for those further commands. It runs each operation once, without retrying.
    /// </summary>
    public class BufferingExecutionStrategy : IDbExecutionStrategy
    {
        public bool RetriesOnFailure
        {
            get { return true; }
        }

        public void Execute(Action operation)
        {
            operation();
        }

        public TResult Execute<TResult>(Func<TResult> operation)
        {
            return operation();
        }

        public Task ExecuteAsync(Func<Task> operation, CancellationToken cancellationToken)
        {
            // The token goes unchecked here; EF's own DbExecutionStrategy throws on an already
            // cancelled token.
            return operation();
        }

        public Task<TResult> ExecuteAsync<TResult>(Func<Task<TResult>> operation, CancellationToken cancellationToken)
        {
            return operation();
        }
    }
}
