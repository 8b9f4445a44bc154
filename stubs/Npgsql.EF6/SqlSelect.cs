// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System;
using System.Collections.Generic;
using System.Text;

namespace Npgsql.EF6
{
    /// <summary>
    /// One SELECT statement being built. Its output row is kept as SQL over its FROM clause until the statement
    /// is written, so that a filter, projection, sort or paging over it can often be added to the same statement.
    /// </summary>
    internal sealed class SqlSelect
    {
        public SqlSelect(string from, SqlRow row)
        {
            From = from;
            Row = row;
            Where = new List<string>();
            GroupBy = new List<string>();
        }

        public string From { get; }

        /// <summary>The output row, as SQL over the FROM clause.</summary>
        public SqlRow Row { get; set; }

        public List<string> Where { get; }

        public List<string> GroupBy { get; }

        /// <summary>True once the output row holds computed expressions rather than plain columns.</summary>
        public bool IsProjected { get; set; }

        public bool IsGrouped { get; set; }

        public bool Distinct { get; set; }

        public string OrderBy { get; set; }

        public string Limit { get; set; }

        public bool LimitWithTies { get; set; }

        public string Offset { get; set; }

        public bool HasPaging
        {
            get { return Limit != null || Offset != null; }
        }

        /// <summary>Writes the statement; columnNames receives the output column names in leaf order.</summary>
        public string Render(List<string> columnNames)
        {
            var leaves = new List<KeyValuePair<string, string>>();
            Row.CollectLeaves("c", leaves);
            var used = new HashSet<string>(StringComparer.Ordinal);
            var sql = new StringBuilder("SELECT ");
            if (Distinct)
            {
                sql.Append("DISTINCT ");
            }
            for (int i = 0; i < leaves.Count; i++)
            {
                string name = UniqueName(leaves[i].Key, used);
                columnNames.Add(name);
                if (i > 0)
                {
                    sql.Append(", ");
                }
                sql.Append(leaves[i].Value).Append(" AS ").Append(name);
            }
            sql.Append(" FROM ").Append(From);
            if (Where.Count > 0)
            {
                sql.Append(" WHERE ").Append(string.Join(" AND ", Where));
            }
            if (IsGrouped && GroupBy.Count > 0)
            {
                sql.Append(" GROUP BY ").Append(string.Join(", ", GroupBy));
            }
            if (OrderBy != null)
            {
                sql.Append(" ORDER BY ").Append(OrderBy);
            }
            if (LimitWithTies)
            {
                if (Offset != null)
                {
                    sql.Append(" OFFSET (").Append(Offset).Append(") ROWS");
                }
                sql.Append(" FETCH FIRST (").Append(Limit).Append(") ROWS WITH TIES");
            }
            else
            {
                if (Limit != null)
                {
                    sql.Append(" LIMIT ").Append(Limit);
                }
                if (Offset != null)
                {
                    sql.Append(" OFFSET ").Append(Offset);
                }
            }
            return sql.ToString();
        }

        private static string UniqueName(string hint, HashSet<string> used)
        {
            string name = SqlNames.Quote(hint);
            int suffix = 1;
            while (used.Contains(name))
            {
                suffix++;
                name = SqlNames.Quote(hint + "_" + suffix);
            }
            used.Add(name);
            return name;
        }
    }
}
