// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System;
using System.Collections.Generic;

namespace Npgsql.EF6
{
    /// <summary>
    /// The SQL form of one value of a command tree: either a scalar SQL fragment,
    /// or a record whose named fields are themselves rows (the columns of a table, the inputs of a join, ...).
    /// </summary>
    internal sealed class SqlRow
    {
        private SqlRow(string sql, List<KeyValuePair<string, SqlRow>> fields)
        {
            Sql = sql;
            Fields = fields;
        }

        /// <summary>The SQL text of a scalar; null for a record.</summary>
        public string Sql { get; }

        /// <summary>The fields of a record, in order; null for a scalar.</summary>
        public List<KeyValuePair<string, SqlRow>> Fields { get; }

        public bool IsScalar
        {
            get { return Fields == null; }
        }

        public static SqlRow Scalar(string sql)
        {
            return new SqlRow(sql, null);
        }

        public static SqlRow Record(List<KeyValuePair<string, SqlRow>> fields)
        {
            return new SqlRow(null, fields);
        }

        public SqlRow Field(string name)
        {
            if (IsScalar)
            {
                throw new NotSupportedException("The PostgreSQL stand-in provider cannot take field " + name + " of a scalar value.");
            }
            foreach (var field in Fields)
            {
                if (field.Key == name)
                {
                    return field.Value;
                }
            }
            throw new NotSupportedException("The PostgreSQL stand-in provider found no field " + name + " in a row.");
        }

        /// <summary>All scalar leaves, in order, each with the name of the field that holds it.</summary>
        public void CollectLeaves(string name, List<KeyValuePair<string, string>> leaves)
        {
            if (IsScalar)
            {
                leaves.Add(new KeyValuePair<string, string>(name, Sql));
                return;
            }
            foreach (var field in Fields)
            {
                field.Value.CollectLeaves(field.Key, leaves);
            }
        }

        /// <summary>A row of the same shape whose leaves are the given columns of a subquery alias, in leaf order.</summary>
        public SqlRow Rebase(string alias, List<string> columnNames)
        {
            int next = 0;
            return Rebase(alias, columnNames, ref next);
        }

        private SqlRow Rebase(string alias, List<string> columnNames, ref int next)
        {
            if (IsScalar)
            {
                string column = columnNames[next];
                next++;
                return Scalar(alias + "." + column);
            }
            var fields = new List<KeyValuePair<string, SqlRow>>();
            foreach (var field in Fields)
            {
                fields.Add(new KeyValuePair<string, SqlRow>(field.Key, field.Value.Rebase(alias, columnNames, ref next)));
            }
            return Record(fields);
        }
    }
}
