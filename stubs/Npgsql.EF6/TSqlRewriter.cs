// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System;
using System.Collections.Generic;
using System.Text;

namespace Npgsql.EF6
{
    /// <summary>
    /// Rewrites the SQL Server dialect of the program's raw SQL (Database.SqlQuery, ExecuteSqlCommand, DbSet.SqlQuery)
    /// into PostgreSQL: [names] and dbo., N'..', TOP n, EXEC, SCOPE_IDENTITY(), GETDATE(), ISNULL, LEN, CONVERT and CAST
    /// types, DATEDIFF, WITH (NOLOCK), SET IDENTITY_INSERT, string concatenation with +, sys.extended_properties.
    /// Stored procedures are called as set-returning functions: EXEC [dbo].[sp_X] @a, @b becomes SELECT * FROM sp_x(@a, @b).
    /// </summary>
    public static class TSqlRewriter
    {
        public static string Rewrite(string sql)
        {
            List<SqlToken> tokens = Simplify(SqlToken.Split(sql));
            return Rewrite(tokens, 0, tokens.Count);
        }

        /// <summary>Token by token changes: names, N'..', functions without arguments, NOLOCK, + between strings.</summary>
        private static List<SqlToken> Simplify(List<SqlToken> input)
        {
            var tokens = new List<SqlToken>();
            for (int i = 0; i < input.Count; i++)
            {
                SqlToken token = input[i];
                if (token.Kind == SqlTokenKind.BracketName)
                {
                    string name = token.Text.Substring(1, Math.Max(0, token.Text.Length - 2));
                    token = new SqlToken(SqlTokenKind.Word, SqlNames.Quote(name));
                    if (name.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                    {
                        token = new SqlToken(SqlTokenKind.Word, "dbo");
                    }
                }
                if (token.IsWord("dbo") && i + 1 < input.Count && input[i + 1].IsSymbol("."))
                {
                    i++;
                    continue;
                }
                if (token.IsWord("sys") && i + 2 < input.Count && input[i + 1].IsSymbol(".") && input[i + 2].IsWord("extended_properties"))
                {
                    tokens.Add(new SqlToken(SqlTokenKind.Word, "hifis_extended_properties"));
                    i += 2;
                    continue;
                }
                if (token.IsWord("N") && i + 1 < input.Count && input[i + 1].Kind == SqlTokenKind.String)
                {
                    continue;
                }
                if (token.IsWord("@@IDENTITY"))
                {
                    tokens.Add(new SqlToken(SqlTokenKind.Word, "CAST(lastval() AS numeric)"));
                    continue;
                }
                int close = EmptyCallEnd(input, i);
                if (close > 0)
                {
                    string replacement = EmptyCallReplacement(token.Text);
                    if (replacement != null)
                    {
                        tokens.Add(new SqlToken(SqlTokenKind.Word, replacement));
                        i = close;
                        continue;
                    }
                }
                if (token.IsWord("ISNULL") && NextIs(input, i, "("))
                {
                    token = new SqlToken(SqlTokenKind.Word, "COALESCE");
                }
                if (token.IsWord("LEN") && NextIs(input, i, "("))
                {
                    token = new SqlToken(SqlTokenKind.Word, "length");
                }
                int nolockEnd = NoLockEnd(input, i);
                if (nolockEnd > 0)
                {
                    i = nolockEnd;
                    continue;
                }
                if (token.IsSymbol("+") && (PreviousIsString(tokens) || NextIsString(input, i)))
                {
                    token = new SqlToken(SqlTokenKind.Symbol, "||");
                }
                tokens.Add(token);
            }
            return tokens;
        }

        private static string EmptyCallReplacement(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "SCOPE_IDENTITY":
                    return "CAST(lastval() AS numeric)";
                case "GETDATE":
                case "SYSDATETIME":
                    return "CAST(now() AS timestamp)";
                case "GETUTCDATE":
                case "SYSUTCDATETIME":
                    return "CAST(now() AT TIME ZONE 'UTC' AS timestamp)";
                default:
                    return null;
            }
        }

        /// <summary>The index of ')' if tokens[i] is a word followed by "()", else -1.</summary>
        private static int EmptyCallEnd(List<SqlToken> tokens, int i)
        {
            if (tokens[i].Kind != SqlTokenKind.Word)
            {
                return -1;
            }
            int open = NextSolid(tokens, i + 1);
            if (open < 0 || !tokens[open].IsSymbol("("))
            {
                return -1;
            }
            int close = NextSolid(tokens, open + 1);
            if (close < 0 || !tokens[close].IsSymbol(")"))
            {
                return -1;
            }
            return close;
        }

        /// <summary>The index of the last token of "WITH (NOLOCK)" or "(NOLOCK)" starting at i, else -1.</summary>
        private static int NoLockEnd(List<SqlToken> tokens, int i)
        {
            int open = i;
            if (tokens[i].IsWord("WITH"))
            {
                open = NextSolid(tokens, i + 1);
                if (open < 0)
                {
                    return -1;
                }
            }
            if (!tokens[open].IsSymbol("("))
            {
                return -1;
            }
            int hint = NextSolid(tokens, open + 1);
            if (hint < 0 || !tokens[hint].IsWord("NOLOCK"))
            {
                return -1;
            }
            int close = NextSolid(tokens, hint + 1);
            if (close < 0 || !tokens[close].IsSymbol(")"))
            {
                return -1;
            }
            return close;
        }

        private static bool NextIs(List<SqlToken> tokens, int i, string symbol)
        {
            int next = NextSolid(tokens, i + 1);
            return next >= 0 && tokens[next].IsSymbol(symbol);
        }

        private static bool NextIsString(List<SqlToken> tokens, int i)
        {
            int next = NextSolid(tokens, i + 1);
            if (next >= 0 && tokens[next].IsWord("N") && next + 1 < tokens.Count && tokens[next + 1].Kind == SqlTokenKind.String)
            {
                return true;
            }
            return next >= 0 && tokens[next].Kind == SqlTokenKind.String;
        }

        private static bool PreviousIsString(List<SqlToken> tokens)
        {
            for (int i = tokens.Count - 1; i >= 0; i--)
            {
                if (tokens[i].Kind != SqlTokenKind.Space && tokens[i].Kind != SqlTokenKind.Comment)
                {
                    return tokens[i].Kind == SqlTokenKind.String;
                }
            }
            return false;
        }

        /// <summary>The index of the next token that is not space or comment, at or after i; -1 if none.</summary>
        private static int NextSolid(List<SqlToken> tokens, int i)
        {
            for (; i < tokens.Count; i++)
            {
                if (tokens[i].Kind != SqlTokenKind.Space && tokens[i].Kind != SqlTokenKind.Comment)
                {
                    return i;
                }
            }
            return -1;
        }

        private static int MatchingParen(List<SqlToken> tokens, int open, int end)
        {
            int depth = 0;
            for (int i = open; i < end; i++)
            {
                if (tokens[i].IsSymbol("("))
                {
                    depth++;
                }
                else if (tokens[i].IsSymbol(")"))
                {
                    depth--;
                    if (depth == 0)
                    {
                        return i;
                    }
                }
            }
            return end;
        }

        /// <summary>The comma-separated arguments between open and close, as [start, end) ranges.</summary>
        private static List<int[]> Arguments(List<SqlToken> tokens, int open, int close)
        {
            var ranges = new List<int[]>();
            int depth = 0;
            int start = open + 1;
            for (int i = open + 1; i < close; i++)
            {
                if (tokens[i].IsSymbol("("))
                {
                    depth++;
                }
                else if (tokens[i].IsSymbol(")"))
                {
                    depth--;
                }
                else if (depth == 0 && tokens[i].IsSymbol(","))
                {
                    ranges.Add(new[] { start, i });
                    start = i + 1;
                }
            }
            ranges.Add(new[] { start, close });
            return ranges;
        }

        private static string Text(List<SqlToken> tokens, int start, int end)
        {
            var text = new StringBuilder();
            for (int i = start; i < end; i++)
            {
                SqlToken.Append(text, tokens[i].Text);
            }
            return text.ToString().Trim();
        }

        /// <summary>
        /// Rewrites tokens [start, end): one statement list at one parenthesis level.
        /// A TOP n found here becomes LIMIT n at the end of its statement.
        /// </summary>
        private static string Rewrite(List<SqlToken> tokens, int start, int end)
        {
            var sql = new StringBuilder();
            string pendingLimit = null;
            int i = start;
            while (i < end)
            {
                SqlToken token = tokens[i];
                int next = NextSolid(tokens, i + 1);
                if (next >= end)
                {
                    next = -1;
                }
                bool call = next >= 0 && tokens[next].IsSymbol("(");

                if (token.IsSymbol(";"))
                {
                    if (pendingLimit != null)
                    {
                        SqlToken.Append(sql, " LIMIT " + pendingLimit);
                        pendingLimit = null;
                    }
                    sql.Append(token.Text);
                    i++;
                    continue;
                }
                if (token.IsSymbol("("))
                {
                    int close = MatchingParen(tokens, i, end);
                    SqlToken.Append(sql, "(" + Rewrite(tokens, i + 1, close) + ")");
                    i = close + 1;
                    continue;
                }
                if (token.IsWord("TOP") && next >= 0)
                {
                    if (tokens[next].IsSymbol("("))
                    {
                        int close = MatchingParen(tokens, next, end);
                        pendingLimit = "(" + Rewrite(tokens, next + 1, close) + ")";
                        i = close + 1;
                    }
                    else
                    {
                        pendingLimit = tokens[next].Text;
                        i = next + 1;
                    }
                    continue;
                }
                if (call && (token.IsWord("CONVERT") || token.IsWord("CAST") || token.IsWord("DATEDIFF")))
                {
                    int close = MatchingParen(tokens, next, end);
                    SqlToken.Append(sql, Function(token.Text.ToUpperInvariant(), tokens, next, close));
                    i = close + 1;
                    continue;
                }
                if ((token.IsWord("EXEC") || token.IsWord("EXECUTE")) && next >= 0)
                {
                    int statementEnd = StatementEnd(tokens, i, end);
                    SqlToken.Append(sql, Execute(tokens, next, statementEnd));
                    i = statementEnd;
                    continue;
                }
                if (token.IsWord("SET") && next >= 0 && tokens[next].IsWord("IDENTITY_INSERT"))
                {
                    int statementEnd = StatementEnd(tokens, i, end);
                    string replacement = IdentityInsert(tokens, next + 1, statementEnd);
                    i = statementEnd;
                    if (replacement.Length == 0 && i < end)
                    {
                        // SET IDENTITY_INSERT ... ON: the statement and its semicolon go away.
                        i++;
                    }
                    SqlToken.Append(sql, replacement);
                    continue;
                }
                if (token.IsWord("ALTER") && next >= 0 && tokens[next].IsWord("FULLTEXT"))
                {
                    // Full-text catalogs have no counterpart: nothing to rebuild.
                    SqlToken.Append(sql, "DO $$BEGIN END$$");
                    i = StatementEnd(tokens, i, end);
                    continue;
                }
                SqlToken.Append(sql, token.Text);
                i++;
            }
            if (pendingLimit != null)
            {
                string text = sql.ToString().TrimEnd();
                sql.Clear();
                sql.Append(text).Append(" LIMIT ").Append(pendingLimit);
            }
            return sql.ToString();
        }

        private static int StatementEnd(List<SqlToken> tokens, int start, int end)
        {
            int depth = 0;
            for (int i = start; i < end; i++)
            {
                if (tokens[i].IsSymbol("("))
                {
                    depth++;
                }
                else if (tokens[i].IsSymbol(")"))
                {
                    depth--;
                }
                else if (depth == 0 && tokens[i].IsSymbol(";"))
                {
                    return i;
                }
            }
            return end;
        }

        private static string Function(string name, List<SqlToken> tokens, int open, int close)
        {
            List<int[]> arguments = Arguments(tokens, open, close);
            if (name == "CONVERT" && arguments.Count >= 2)
            {
                string type = PostgresType(Text(tokens, arguments[0][0], arguments[0][1]));
                return "CAST(" + Rewrite(tokens, arguments[1][0], arguments[1][1]).Trim() + " AS " + type + ")";
            }
            if (name == "CAST" && arguments.Count == 1)
            {
                int depth = 0;
                for (int i = close - 1; i > open; i--)
                {
                    if (tokens[i].IsSymbol(")"))
                    {
                        depth++;
                    }
                    else if (tokens[i].IsSymbol("("))
                    {
                        depth--;
                    }
                    else if (depth == 0 && tokens[i].IsWord("AS"))
                    {
                        return "CAST(" + Rewrite(tokens, open + 1, i).Trim() + " AS " + PostgresType(Text(tokens, i + 1, close)) + ")";
                    }
                }
            }
            if (name == "DATEDIFF" && arguments.Count == 3)
            {
                string part = Text(tokens, arguments[0][0], arguments[0][1]).ToLowerInvariant();
                string from = Rewrite(tokens, arguments[1][0], arguments[1][1]).Trim();
                string to = Rewrite(tokens, arguments[2][0], arguments[2][1]).Trim();
                return CanonicalFunctions.DateDiff(DatePart(part), from, to);
            }
            return name + "(" + Rewrite(tokens, open + 1, close) + ")";
        }

        private static string DatePart(string part)
        {
            switch (part)
            {
                case "year":
                case "yy":
                case "yyyy":
                    return "year";
                case "month":
                case "mm":
                case "m":
                    return "month";
                case "day":
                case "dd":
                case "d":
                    return "day";
                case "hour":
                case "hh":
                    return "hour";
                case "minute":
                case "mi":
                case "n":
                    return "minute";
                case "second":
                case "ss":
                case "s":
                    return "second";
                default:
                    throw new NotSupportedException("The PostgreSQL stand-in provider does not rewrite DATEDIFF(" + part + ", ...).");
            }
        }

        /// <summary>The PostgreSQL type for a SQL Server type name in CAST or CONVERT.</summary>
        private static string PostgresType(string type)
        {
            string t = type.Replace(" ", "").ToLowerInvariant();
            int paren = t.IndexOf('(');
            string name = paren < 0 ? t : t.Substring(0, paren);
            string size = paren < 0 ? null : t.Substring(paren);
            switch (name)
            {
                case "nvarchar":
                case "varchar":
                    return size == null || size == "(max)" ? "text" : "varchar" + size;
                case "nchar":
                case "char":
                    return size == null ? "char(1)" : "char" + size;
                case "ntext":
                case "text":
                case "sysname":
                    return "text";
                case "datetime":
                case "datetime2":
                case "smalldatetime":
                    return "timestamp";
                case "datetimeoffset":
                    return "timestamptz";
                case "bit":
                    return "boolean";
                case "int":
                    return "integer";
                case "tinyint":
                    return "smallint";
                case "uniqueidentifier":
                    return "uuid";
                case "money":
                case "smallmoney":
                    return "numeric(19,4)";
                case "float":
                    return "double precision";
                case "varbinary":
                case "binary":
                case "image":
                    return "bytea";
                default:
                    return type.Trim();
            }
        }

        /// <summary>EXEC proc @a, @name = @b  becomes  SELECT * FROM proc(@a, name => @b).</summary>
        private static string Execute(List<SqlToken> tokens, int start, int end)
        {
            int i = start;
            var name = new StringBuilder();
            while (i < end && (tokens[i].Kind == SqlTokenKind.Word || tokens[i].Kind == SqlTokenKind.QuotedName || tokens[i].IsSymbol(".")))
            {
                name.Append(tokens[i].Text);
                i++;
            }
            var arguments = new List<string>();
            var current = new List<SqlToken>();
            for (; i <= end; i++)
            {
                if (i == end || tokens[i].IsSymbol(","))
                {
                    string argument = ExecArgument(current);
                    if (argument.Length > 0)
                    {
                        arguments.Add(argument);
                    }
                    current.Clear();
                }
                else if (!tokens[i].IsWord("OUTPUT") && !tokens[i].IsWord("OUT"))
                {
                    current.Add(tokens[i]);
                }
            }
            return "SELECT * FROM " + name + "(" + string.Join(", ", arguments) + ")";
        }

        private static string ExecArgument(List<SqlToken> tokens)
        {
            int first = NextSolid(tokens, 0);
            if (first < 0)
            {
                return "";
            }
            int equals = NextSolid(tokens, first + 1);
            if (tokens[first].Kind == SqlTokenKind.Word && tokens[first].Text.StartsWith("@", StringComparison.Ordinal)
                && equals >= 0 && tokens[equals].IsSymbol("="))
            {
                return tokens[first].Text.Substring(1).ToLowerInvariant() + " => " + Rewrite(tokens, equals + 1, tokens.Count).Trim();
            }
            return Rewrite(tokens, 0, tokens.Count).Trim();
        }

        /// <summary>
        /// SET IDENTITY_INSERT t ON goes away (identity columns take given values); OFF moves the identity past the largest value.
        /// </summary>
        private static string IdentityInsert(List<SqlToken> tokens, int start, int end)
        {
            int last = end - 1;
            while (last > start && (tokens[last].Kind == SqlTokenKind.Space || tokens[last].Kind == SqlTokenKind.Comment))
            {
                last--;
            }
            if (tokens[last].IsWord("ON"))
            {
                return "";
            }
            string table = Text(tokens, start, last).Replace("'", "''");
            return "DO $$DECLARE c text; BEGIN FOR c IN SELECT attname FROM pg_attribute WHERE attrelid = '" + table
                + "'::regclass AND attidentity <> '' LOOP EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), COALESCE(max(%I), 0) + 1, false) FROM %s', '"
                + table + "', c, c, '" + table + "'); END LOOP; END$$";
        }
    }
}
