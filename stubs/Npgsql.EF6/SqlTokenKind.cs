// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
namespace Npgsql.EF6
{
    /// <summary>The kinds of token the T-SQL rewriter tells apart.</summary>
    internal enum SqlTokenKind
    {
        Space,
        Comment,
        String,
        QuotedName,
        BracketName,
        Word,
        Number,
        Symbol
    }
}
