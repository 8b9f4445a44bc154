// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System.Collections.Generic;
using System.Text;

namespace Npgsql.EF6
{
    /// <summary>One token of a raw SQL string, as the T-SQL rewriter sees it.</summary>
    internal sealed class SqlToken
    {
        public SqlToken(SqlTokenKind kind, string text)
        {
            Kind = kind;
            Text = text;
        }

        public SqlTokenKind Kind { get; }

        public string Text { get; }

        public bool IsWord(string word)
        {
            return Kind == SqlTokenKind.Word && string.Equals(Text, word, System.StringComparison.OrdinalIgnoreCase);
        }

        public bool IsSymbol(string symbol)
        {
            return Kind == SqlTokenKind.Symbol && Text == symbol;
        }

        /// <summary>Splits SQL into tokens; string literals, quoted names and comments are kept whole.</summary>
        public static List<SqlToken> Split(string sql)
        {
            var tokens = new List<SqlToken>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                SqlTokenKind kind;
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i]))
                    {
                        i++;
                    }
                    kind = SqlTokenKind.Space;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n')
                    {
                        i++;
                    }
                    kind = SqlTokenKind.Comment;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, System.StringComparison.Ordinal);
                    i = end < 0 ? sql.Length : end + 2;
                    kind = SqlTokenKind.Comment;
                }
                else if (c == '\'' || c == '"')
                {
                    i = EndOfQuoted(sql, i, c);
                    kind = c == '\'' ? SqlTokenKind.String : SqlTokenKind.QuotedName;
                }
                else if (c == '[')
                {
                    int end = sql.IndexOf(']', i + 1);
                    i = end < 0 ? sql.Length : end + 1;
                    kind = SqlTokenKind.BracketName;
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$'))
                    {
                        i++;
                    }
                    kind = SqlTokenKind.Word;
                }
                else if (char.IsDigit(c))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.'))
                    {
                        i++;
                    }
                    kind = SqlTokenKind.Number;
                }
                else
                {
                    i++;
                    kind = SqlTokenKind.Symbol;
                }
                tokens.Add(new SqlToken(kind, sql.Substring(start, i - start)));
            }
            return tokens;
        }

        private static int EndOfQuoted(string sql, int start, char quote)
        {
            int i = start + 1;
            while (i < sql.Length)
            {
                if (sql[i] == quote)
                {
                    if (i + 1 < sql.Length && sql[i + 1] == quote)
                    {
                        i += 2;
                        continue;
                    }
                    return i + 1;
                }
                i++;
            }
            return sql.Length;
        }

        /// <summary>Joins tokens back into text, with a space where two names or numbers would otherwise run together.</summary>
        public static void Append(StringBuilder sql, string text)
        {
            if (text.Length > 0 && sql.Length > 0 && IsNameChar(sql[sql.Length - 1]) && IsNameChar(text[0]))
            {
                sql.Append(' ');
            }
            sql.Append(text);
        }

        private static bool IsNameChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '"';
        }
    }
}
