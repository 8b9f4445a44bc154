// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Text;

namespace Npgsql.EF6
{
    /// <summary>
    /// PostgreSQL for EF's insert, update and delete trees. The values become parameters @p0, @p1, ...;
    /// store-generated columns come back through RETURNING.
    /// </summary>
    internal static class DmlSqlGenerator
    {
        public static string Insert(DbInsertCommandTree tree, List<NpgsqlParameter> parameters)
        {
            var generator = new SqlGenerator(parameters);
            string table = BindTarget(generator, tree.Target);
            var sql = new StringBuilder("INSERT INTO ").Append(table);
            if (tree.SetClauses.Count == 0)
            {
                sql.Append(" DEFAULT VALUES");
            }
            else
            {
                var columns = new List<string>();
                var values = new List<string>();
                foreach (DbSetClause clause in tree.SetClauses)
                {
                    columns.Add(generator.ScalarSql(clause.Property));
                    values.Add(generator.ScalarSql(clause.Value));
                }
                sql.Append(" (").Append(string.Join(", ", columns)).Append(") VALUES (").Append(string.Join(", ", values)).Append(")");
            }
            AppendReturning(generator, tree.Returning, sql);
            generator.Unbind();
            return sql.ToString();
        }

        public static string Update(DbUpdateCommandTree tree, List<NpgsqlParameter> parameters)
        {
            var generator = new SqlGenerator(parameters);
            string table = BindTarget(generator, tree.Target);
            var sql = new StringBuilder("UPDATE ").Append(table).Append(" SET ");
            var assignments = new List<string>();
            foreach (DbSetClause clause in tree.SetClauses)
            {
                assignments.Add(generator.ScalarSql(clause.Property) + " = " + generator.ScalarSql(clause.Value));
            }
            if (assignments.Count == 0)
            {
                // Nothing to set, but EF still expects the row to be counted (and its generated columns returned).
                string key = SqlNames.Quote(((DbScanExpression)tree.Target.Expression).Target.ElementType.KeyMembers[0].Name);
                assignments.Add(key + " = " + key);
            }
            sql.Append(string.Join(", ", assignments));
            sql.Append(" WHERE ").Append(generator.ScalarSql(tree.Predicate));
            AppendReturning(generator, tree.Returning, sql);
            generator.Unbind();
            return sql.ToString();
        }

        public static string Delete(DbDeleteCommandTree tree, List<NpgsqlParameter> parameters)
        {
            var generator = new SqlGenerator(parameters);
            string table = BindTarget(generator, tree.Target);
            string sql = "DELETE FROM " + table + " WHERE " + generator.ScalarSql(tree.Predicate);
            generator.Unbind();
            return sql;
        }

        /// <summary>Binds the target variable to the bare column names of the table and returns the table name.</summary>
        private static string BindTarget(SqlGenerator generator, DbExpressionBinding target)
        {
            var scan = (DbScanExpression)target.Expression;
            EntitySetBase set = scan.Target;
            var fields = new List<KeyValuePair<string, SqlRow>>();
            foreach (EdmMember member in set.ElementType.Members)
            {
                if (member is EdmProperty)
                {
                    fields.Add(new KeyValuePair<string, SqlRow>(member.Name, SqlRow.Scalar(SqlNames.Quote(member.Name))));
                }
            }
            generator.Bind(target.VariableName, SqlRow.Record(fields));
            return SqlNames.Table(set.Schema, set.Table ?? set.Name);
        }

        private static void AppendReturning(SqlGenerator generator, DbExpression returning, StringBuilder sql)
        {
            if (returning == null)
            {
                return;
            }
            SqlRow row = generator.Scalar(returning);
            var leaves = new List<KeyValuePair<string, string>>();
            row.CollectLeaves("c", leaves);
            var columns = new List<string>();
            foreach (var leaf in leaves)
            {
                // EF reads the returned values by their exact (case-sensitive) member names.
                columns.Add(leaf.Value + " AS \"" + leaf.Key.Replace("\"", "\"\"") + "\"");
            }
            sql.Append(" RETURNING ").Append(string.Join(", ", columns));
        }
    }
}
