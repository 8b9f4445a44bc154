// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System;
using System.Collections.Generic;

namespace Npgsql.EF6
{
    /// <summary>
    /// Writes table, column and alias names the way the schema is created: lower case and unquoted,
    /// quoted (still lower case) only where PostgreSQL would not take the bare word.
    /// </summary>
    public static class SqlNames
    {
        // PostgreSQL's reserved key words, those that may only be function or type names,
        // and those that may not be function or type names (all refused or ambiguous as bare column names).
        private static readonly HashSet<string> ReservedWords = new HashSet<string>(StringComparer.Ordinal)
        {
            "all", "analyse", "analyze", "and", "any", "array", "as", "asc", "asymmetric", "both", "case", "cast",
            "check", "collate", "column", "constraint", "create", "current_catalog", "current_date", "current_role",
            "current_time", "current_timestamp", "current_user", "default", "deferrable", "desc", "distinct", "do",
            "else", "end", "except", "false", "fetch", "for", "foreign", "from", "grant", "group", "having", "in",
            "initially", "intersect", "into", "lateral", "leading", "limit", "localtime", "localtimestamp", "not",
            "null", "offset", "on", "only", "or", "order", "placing", "primary", "references", "returning", "select",
            "session_user", "some", "symmetric", "table", "then", "to", "trailing", "true", "union", "unique", "user",
            "using", "variadic", "when", "where", "window", "with",
            "authorization", "binary", "collation", "concurrently", "cross", "current_schema", "freeze", "full",
            "ilike", "inner", "is", "isnull", "join", "left", "like", "natural", "notnull", "outer", "overlaps",
            "right", "similar", "tablesample", "verbose",
            "between", "bigint", "bit", "boolean", "char", "character", "coalesce", "dec", "decimal", "exists",
            "extract", "float", "greatest", "grouping", "inout", "int", "integer", "interval", "least", "national",
            "nchar", "none", "normalize", "nullif", "numeric", "out", "overlay", "position", "precision", "real",
            "row", "setof", "smallint", "substring", "time", "timestamp", "treat", "trim", "values", "varchar",
            "xmlattributes", "xmlconcat", "xmlelement", "xmlexists", "xmlforest", "xmlnamespaces", "xmlparse",
            "xmlpi", "xmlroot", "xmlserialize", "xmltable"
        };

        /// <summary>The name in lower case, quoted only if it is a reserved word or not a plain identifier.</summary>
        public static string Quote(string name)
        {
            string lower = name.ToLowerInvariant();
            if (IsPlain(lower) && !ReservedWords.Contains(lower))
            {
                return lower;
            }
            return "\"" + lower.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>True if the word is one PostgreSQL refuses (or may misread) as a bare column name.</summary>
        public static bool IsReserved(string name)
        {
            return ReservedWords.Contains(name.ToLowerInvariant());
        }

        /// <summary>A schema-qualified table name; the SQL Server default schema dbo is left out.</summary>
        public static string Table(string schema, string table)
        {
            if (string.IsNullOrEmpty(schema) || string.Equals(schema, "dbo", StringComparison.OrdinalIgnoreCase))
            {
                return Quote(table);
            }
            return Quote(schema) + "." + Quote(table);
        }

        private static bool IsPlain(string name)
        {
            if (name.Length == 0 || char.IsDigit(name[0]))
            {
                return false;
            }
            foreach (char c in name)
            {
                bool ok = (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '_';
                if (!ok)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
