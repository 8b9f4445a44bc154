// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System.Collections.Concurrent;

namespace Npgsql.EF6
{
    /// <summary>The command texts this provider wrote itself, which the T-SQL interceptor leaves alone.</summary>
    internal static class GeneratedCommands
    {
        private static readonly ConcurrentDictionary<string, bool> Texts = new ConcurrentDictionary<string, bool>();

        public static string Remember(string sql)
        {
            Texts.TryAdd(sql, true);
            return sql;
        }

        public static bool Contains(string sql)
        {
            return Texts.ContainsKey(sql);
        }
    }
}
