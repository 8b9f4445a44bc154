// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Npgsql.EF6
{
    /// <summary>
    /// Writes PostgreSQL for the expressions of EF command trees. Relational expressions become SELECT statements
    /// (nested as subqueries where one statement cannot hold them), scalar expressions become SQL fragments.
    /// Tables and columns are written lower case and unquoted (see <see cref="SqlNames"/>), aliases are t1, t2, ...
    /// </summary>
    internal sealed class SqlGenerator
    {
        private readonly List<KeyValuePair<string, SqlRow>> variables = new List<KeyValuePair<string, SqlRow>>();
        private int aliasCount;

        /// <summary>For DML: constants become parameters (@p0, @p1, ...) collected here; null for queries.</summary>
        private readonly List<NpgsqlParameter> constantParameters;

        public SqlGenerator(List<NpgsqlParameter> constantParameters)
        {
            this.constantParameters = constantParameters;
        }

        /// <summary>Writes a whole query (the tree's top expression is a collection).</summary>
        public string Query(DbExpression query)
        {
            SqlSelect select = Select(query);
            return select.Render(new List<string>());
        }

        public void Bind(string variableName, SqlRow row)
        {
            variables.Add(new KeyValuePair<string, SqlRow>(variableName, row));
        }

        public void Unbind()
        {
            variables.RemoveAt(variables.Count - 1);
        }

        // ---------------------------------------------------------------- relational expressions

        /// <summary>A SELECT statement for a relational expression, left open so that the caller may add to it.</summary>
        private SqlSelect Select(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                case DbExpressionKind.CrossJoin:
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                case DbExpressionKind.NewInstance:
                case DbExpressionKind.UnionAll:
                case DbExpressionKind.Intersect:
                case DbExpressionKind.Except:
                    {
                        string from;
                        SqlRow row = FromItem(e, out from);
                        return new SqlSelect(from, row);
                    }
                case DbExpressionKind.Filter:
                    return Filter((DbFilterExpression)e);
                case DbExpressionKind.Project:
                    return Project((DbProjectExpression)e);
                case DbExpressionKind.Sort:
                    return Sort((DbSortExpression)e);
                case DbExpressionKind.Skip:
                    return Skip((DbSkipExpression)e);
                case DbExpressionKind.Limit:
                    return Limit((DbLimitExpression)e);
                case DbExpressionKind.Distinct:
                    return Distinct((DbDistinctExpression)e);
                case DbExpressionKind.GroupBy:
                    return GroupBy((DbGroupByExpression)e);
                default:
                    throw Unsupported(e);
            }
        }

        /// <summary>The text of a FROM item for a relational expression (a table, a join, or a subquery) and its row.</summary>
        private SqlRow FromItem(DbExpression e, out string from)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return Scan((DbScanExpression)e, out from);
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                    return Join((DbJoinExpression)e, out from);
                case DbExpressionKind.CrossJoin:
                    return CrossJoin((DbCrossJoinExpression)e, out from);
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    return Apply((DbApplyExpression)e, out from);
                case DbExpressionKind.NewInstance:
                    return Values((DbNewInstanceExpression)e, out from);
                case DbExpressionKind.UnionAll:
                    return SetOperation((DbBinaryExpression)e, "UNION ALL", out from);
                case DbExpressionKind.Intersect:
                    return SetOperation((DbBinaryExpression)e, "INTERSECT", out from);
                case DbExpressionKind.Except:
                    return SetOperation((DbBinaryExpression)e, "EXCEPT", out from);
                default:
                    return Subquery(Select(e), out from);
            }
        }

        private SqlRow Subquery(SqlSelect select, out string from)
        {
            string alias = NewAlias();
            var names = new List<string>();
            from = "(" + select.Render(names) + ") AS " + alias;
            return select.Row.Rebase(alias, names);
        }

        private SqlRow Scan(DbScanExpression e, out string from)
        {
            EntitySetBase set = e.Target;
            string alias = NewAlias();
            from = SqlNames.Table(set.Schema, set.Table ?? set.Name) + " AS " + alias;
            var fields = new List<KeyValuePair<string, SqlRow>>();
            foreach (EdmMember member in set.ElementType.Members)
            {
                if (member is EdmProperty)
                {
                    fields.Add(new KeyValuePair<string, SqlRow>(member.Name, SqlRow.Scalar(alias + "." + SqlNames.Quote(member.Name))));
                }
            }
            return SqlRow.Record(fields);
        }

        private SqlRow Join(DbJoinExpression e, out string from)
        {
            string left;
            string right;
            SqlRow leftRow = FromItem(e.Left.Expression, out left);
            SqlRow rightRow = FromItem(e.Right.Expression, out right);
            Bind(e.Left.VariableName, leftRow);
            Bind(e.Right.VariableName, rightRow);
            string condition = ScalarSql(e.JoinCondition);
            Unbind();
            Unbind();
            string kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN "
                : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
            from = "(" + left + kind + right + " ON " + condition + ")";
            return SqlRow.Record(new List<KeyValuePair<string, SqlRow>>
            {
                new KeyValuePair<string, SqlRow>(e.Left.VariableName, leftRow),
                new KeyValuePair<string, SqlRow>(e.Right.VariableName, rightRow)
            });
        }

        private SqlRow CrossJoin(DbCrossJoinExpression e, out string from)
        {
            var fields = new List<KeyValuePair<string, SqlRow>>();
            var parts = new List<string>();
            foreach (DbExpressionBinding input in e.Inputs)
            {
                string part;
                fields.Add(new KeyValuePair<string, SqlRow>(input.VariableName, FromItem(input.Expression, out part)));
                parts.Add(part);
            }
            from = "(" + string.Join(" CROSS JOIN ", parts) + ")";
            return SqlRow.Record(fields);
        }

        private SqlRow Apply(DbApplyExpression e, out string from)
        {
            string left;
            SqlRow leftRow = FromItem(e.Input.Expression, out left);
            Bind(e.Input.VariableName, leftRow);
            string right;
            SqlRow rightRow = Subquery(Select(e.Apply.Expression), out right);
            Unbind();
            if (e.ExpressionKind == DbExpressionKind.CrossApply)
            {
                from = "(" + left + " CROSS JOIN LATERAL " + right + ")";
            }
            else
            {
                from = "(" + left + " LEFT OUTER JOIN LATERAL " + right + " ON TRUE)";
            }
            return SqlRow.Record(new List<KeyValuePair<string, SqlRow>>
            {
                new KeyValuePair<string, SqlRow>(e.Input.VariableName, leftRow),
                new KeyValuePair<string, SqlRow>(e.Apply.VariableName, rightRow)
            });
        }

        /// <summary>A collection constructor, such as the single row {1} EF selects from: SELECTs joined by UNION ALL.</summary>
        private SqlRow Values(DbNewInstanceExpression e, out string from)
        {
            var collection = e.ResultType.EdmType as CollectionType;
            if (collection == null)
            {
                throw Unsupported(e);
            }
            var names = new List<string>();
            var parts = new List<string>();
            SqlRow shape;
            if (e.Arguments.Count == 0)
            {
                shape = NullRow(collection.TypeUsage);
                parts.Add(new SqlSelect("(SELECT 1) AS " + NewAlias(), shape).Render(names) + " WHERE FALSE");
            }
            else
            {
                shape = Scalar(e.Arguments[0]);
                foreach (DbExpression argument in e.Arguments)
                {
                    var select = new SqlSelect("(SELECT 1) AS " + NewAlias(), Scalar(argument));
                    var partNames = new List<string>();
                    parts.Add(select.Render(partNames));
                    if (names.Count == 0)
                    {
                        names = partNames;
                    }
                }
            }
            string alias = NewAlias();
            from = "(" + string.Join(" UNION ALL ", parts) + ") AS " + alias;
            return shape.Rebase(alias, names);
        }

        private SqlRow SetOperation(DbBinaryExpression e, string op, out string from)
        {
            SqlSelect left = Select(e.Left);
            SqlSelect right = Select(e.Right);
            var names = new List<string>();
            string leftSql = left.Render(names);
            string rightSql = right.Render(new List<string>());
            string alias = NewAlias();
            from = "((" + leftSql + ") " + op + " (" + rightSql + ")) AS " + alias;
            return left.Row.Rebase(alias, names);
        }

        private SqlSelect Filter(DbFilterExpression e)
        {
            SqlSelect select = Select(e.Input.Expression);
            if (select.IsGrouped || select.Distinct || select.OrderBy != null || select.HasPaging)
            {
                select = Wrap(select);
            }
            Bind(e.Input.VariableName, select.Row);
            select.Where.Add(ScalarSql(e.Predicate));
            Unbind();
            return select;
        }

        private SqlSelect Project(DbProjectExpression e)
        {
            SqlSelect select = Select(e.Input.Expression);
            // A projection over a sorted or paged statement is written into that statement (its columns composed),
            // so that the order is kept; otherwise a statement that already computes its columns becomes a subquery.
            bool ordered = select.OrderBy != null || select.HasPaging;
            if (select.Distinct || ((select.IsProjected || select.IsGrouped) && !ordered))
            {
                select = Wrap(select);
            }
            Bind(e.Input.VariableName, select.Row);
            select.Row = Scalar(e.Projection);
            Unbind();
            select.IsProjected = true;
            return select;
        }

        private SqlSelect Sort(DbSortExpression e)
        {
            SqlSelect select = Select(e.Input.Expression);
            if (select.Distinct || select.HasPaging)
            {
                select = Wrap(select);
            }
            Bind(e.Input.VariableName, select.Row);
            select.OrderBy = OrderBy(e.SortOrder);
            Unbind();
            return select;
        }

        private SqlSelect Skip(DbSkipExpression e)
        {
            SqlSelect select = Select(e.Input.Expression);
            if (select.Distinct || select.HasPaging)
            {
                select = Wrap(select);
            }
            Bind(e.Input.VariableName, select.Row);
            select.OrderBy = OrderBy(e.SortOrder);
            Unbind();
            select.Offset = ScalarSql(e.Count);
            return select;
        }

        private SqlSelect Limit(DbLimitExpression e)
        {
            SqlSelect select = Select(e.Argument);
            if (select.Limit != null || (e.WithTies && select.OrderBy == null))
            {
                select = Wrap(select);
            }
            select.Limit = ScalarSql(e.Limit);
            select.LimitWithTies = e.WithTies && select.OrderBy != null;
            return select;
        }

        private SqlSelect Distinct(DbDistinctExpression e)
        {
            SqlSelect select = Select(e.Argument);
            if (select.OrderBy != null || select.HasPaging)
            {
                select = Wrap(select);
            }
            select.Distinct = true;
            return select;
        }

        private SqlSelect GroupBy(DbGroupByExpression e)
        {
            SqlSelect select = Select(e.Input.Expression);
            if (select.IsProjected || select.IsGrouped || select.Distinct || select.OrderBy != null || select.HasPaging)
            {
                select = Wrap(select);
            }
            var rowType = (RowType)((CollectionType)e.ResultType.EdmType).TypeUsage.EdmType;
            var fields = new List<KeyValuePair<string, SqlRow>>();
            int index = 0;
            Bind(e.Input.VariableName, select.Row);
            foreach (DbExpression key in e.Keys)
            {
                string keySql = KeySql(key);
                select.GroupBy.Add(keySql);
                fields.Add(new KeyValuePair<string, SqlRow>(rowType.Properties[index].Name, SqlRow.Scalar(keySql)));
                index++;
            }
            Unbind();
            Bind(e.Input.GroupVariableName, select.Row);
            foreach (DbAggregate aggregate in e.Aggregates)
            {
                var functionAggregate = aggregate as DbFunctionAggregate;
                if (functionAggregate == null)
                {
                    throw new NotSupportedException("The PostgreSQL stand-in provider does not support group aggregates.");
                }
                string argument = ScalarSql(functionAggregate.Arguments[0]);
                string sql = CanonicalFunctions.Aggregate(functionAggregate.Function.Name, argument, functionAggregate.Distinct, aggregate.ResultType);
                fields.Add(new KeyValuePair<string, SqlRow>(rowType.Properties[index].Name, SqlRow.Scalar(sql)));
                index++;
            }
            Unbind();
            select.Row = SqlRow.Record(fields);
            select.IsGrouped = true;
            select.IsProjected = true;
            return select;
        }

        private SqlSelect Wrap(SqlSelect select)
        {
            string from;
            SqlRow row = Subquery(select, out from);
            return new SqlSelect(from, row);
        }

        private string OrderBy(IList<DbSortClause> clauses)
        {
            var parts = new List<string>();
            foreach (DbSortClause clause in clauses)
            {
                // NULLs sort first ascending and last descending, as on SQL Server.
                parts.Add(KeySql(clause.Expression) + (clause.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST"));
            }
            return string.Join(", ", parts);
        }

        /// <summary>A sort or grouping key; a bare constant is cast so that PostgreSQL does not read it as a column number.</summary>
        private string KeySql(DbExpression key)
        {
            string sql = ScalarSql(key);
            if (key.ExpressionKind == DbExpressionKind.Constant || key.ExpressionKind == DbExpressionKind.ParameterReference)
            {
                return "CAST(" + sql + " AS " + TypeNames.CastType(key.ResultType) + ")";
            }
            return sql;
        }

        // ---------------------------------------------------------------- scalar expressions

        public string ScalarSql(DbExpression e)
        {
            SqlRow row = Scalar(e);
            if (!row.IsScalar)
            {
                throw new NotSupportedException("The PostgreSQL stand-in provider expected a single value, not a row (" + e.ExpressionKind + ").");
            }
            return row.Sql;
        }

        public SqlRow Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    return SqlRow.Scalar(Constant((DbConstantExpression)e));
                case DbExpressionKind.Null:
                    if (e.ResultType.EdmType is RowType)
                    {
                        return NullRow(e.ResultType);
                    }
                    return SqlRow.Scalar("CAST(NULL AS " + TypeNames.CastType(e.ResultType) + ")");
                case DbExpressionKind.ParameterReference:
                    return SqlRow.Scalar("@" + ((DbParameterReferenceExpression)e).ParameterName);
                case DbExpressionKind.VariableReference:
                    return Variable(((DbVariableReferenceExpression)e).VariableName);
                case DbExpressionKind.Property:
                    {
                        var property = (DbPropertyExpression)e;
                        return Scalar(property.Instance).Field(property.Property.Name);
                    }
                case DbExpressionKind.NewInstance:
                    return NewRow((DbNewInstanceExpression)e);
                case DbExpressionKind.Equals:
                    return Binary(e, " = ");
                case DbExpressionKind.NotEquals:
                    return Binary(e, " <> ");
                case DbExpressionKind.LessThan:
                    return Binary(e, " < ");
                case DbExpressionKind.LessThanOrEquals:
                    return Binary(e, " <= ");
                case DbExpressionKind.GreaterThan:
                    return Binary(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals:
                    return Binary(e, " >= ");
                case DbExpressionKind.And:
                    return Binary(e, " AND ");
                case DbExpressionKind.Or:
                    return Binary(e, " OR ");
                case DbExpressionKind.Not:
                    return SqlRow.Scalar("(NOT " + ScalarSql(((DbNotExpression)e).Argument) + ")");
                case DbExpressionKind.IsNull:
                    return IsNull(((DbIsNullExpression)e).Argument);
                case DbExpressionKind.Plus:
                case DbExpressionKind.Minus:
                case DbExpressionKind.Multiply:
                case DbExpressionKind.Divide:
                case DbExpressionKind.Modulo:
                case DbExpressionKind.UnaryMinus:
                    return SqlRow.Scalar(Arithmetic((DbArithmeticExpression)e));
                case DbExpressionKind.Case:
                    return SqlRow.Scalar(Case((DbCaseExpression)e));
                case DbExpressionKind.Cast:
                    return SqlRow.Scalar(Cast((DbCastExpression)e));
                case DbExpressionKind.Like:
                    return SqlRow.Scalar(Like((DbLikeExpression)e));
                case DbExpressionKind.In:
                    return SqlRow.Scalar(In((DbInExpression)e));
                case DbExpressionKind.Function:
                    return SqlRow.Scalar(Function((DbFunctionExpression)e));
                case DbExpressionKind.Element:
                    return SqlRow.Scalar(Element(((DbElementExpression)e).Argument));
                case DbExpressionKind.IsEmpty:
                    return SqlRow.Scalar("(NOT EXISTS (" + Select(((DbIsEmptyExpression)e).Argument).Render(new List<string>()) + "))");
                case DbExpressionKind.Any:
                case DbExpressionKind.All:
                    return SqlRow.Scalar(Quantifier((DbQuantifierExpression)e));
                default:
                    throw Unsupported(e);
            }
        }

        private SqlRow Variable(string name)
        {
            for (int i = variables.Count - 1; i >= 0; i--)
            {
                if (variables[i].Key == name)
                {
                    return variables[i].Value;
                }
            }
            throw new InvalidOperationException("The PostgreSQL stand-in provider found no variable " + name + ".");
        }

        private SqlRow NewRow(DbNewInstanceExpression e)
        {
            var rowType = e.ResultType.EdmType as RowType;
            if (rowType == null)
            {
                throw Unsupported(e);
            }
            var fields = new List<KeyValuePair<string, SqlRow>>();
            for (int i = 0; i < e.Arguments.Count; i++)
            {
                fields.Add(new KeyValuePair<string, SqlRow>(rowType.Properties[i].Name, Scalar(e.Arguments[i])));
            }
            return SqlRow.Record(fields);
        }

        private SqlRow NullRow(TypeUsage type)
        {
            var rowType = type.EdmType as RowType;
            if (rowType == null)
            {
                return SqlRow.Scalar("CAST(NULL AS " + TypeNames.CastType(type) + ")");
            }
            var fields = new List<KeyValuePair<string, SqlRow>>();
            foreach (EdmProperty property in rowType.Properties)
            {
                fields.Add(new KeyValuePair<string, SqlRow>(property.Name, NullRow(property.TypeUsage)));
            }
            return SqlRow.Record(fields);
        }

        private SqlRow Binary(DbExpression e, string op)
        {
            var binary = (DbBinaryExpression)e;
            return SqlRow.Scalar("(" + ScalarSql(binary.Left) + op + ScalarSql(binary.Right) + ")");
        }

        private SqlRow IsNull(DbExpression argument)
        {
            SqlRow row = Scalar(argument);
            var leaves = new List<KeyValuePair<string, string>>();
            row.CollectLeaves("c", leaves);
            var tests = leaves.Select(leaf => leaf.Value + " IS NULL");
            return SqlRow.Scalar("(" + string.Join(" AND ", tests) + ")");
        }

        private string Arithmetic(DbArithmeticExpression e)
        {
            if (e.ExpressionKind == DbExpressionKind.UnaryMinus)
            {
                return "(-" + ScalarSql(e.Arguments[0]) + ")";
            }
            string op;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Plus:
                    op = " + ";
                    break;
                case DbExpressionKind.Minus:
                    op = " - ";
                    break;
                case DbExpressionKind.Multiply:
                    op = " * ";
                    break;
                case DbExpressionKind.Divide:
                    op = " / ";
                    break;
                default:
                    op = " % ";
                    break;
            }
            return "(" + ScalarSql(e.Arguments[0]) + op + ScalarSql(e.Arguments[1]) + ")";
        }

        private string Case(DbCaseExpression e)
        {
            var sql = new StringBuilder("CASE");
            for (int i = 0; i < e.When.Count; i++)
            {
                sql.Append(" WHEN ").Append(ScalarSql(e.When[i])).Append(" THEN ").Append(ScalarSql(e.Then[i]));
            }
            sql.Append(" ELSE ").Append(ScalarSql(e.Else)).Append(" END");
            return sql.ToString();
        }

        private string Cast(DbCastExpression e)
        {
            string argument = ScalarSql(e.Argument);
            PrimitiveTypeKind to = TypeNames.Kind(e.ResultType);
            PrimitiveTypeKind from = TypeNames.Kind(e.Argument.ResultType);
            bool toInteger = to == PrimitiveTypeKind.Byte || to == PrimitiveTypeKind.Int16 || to == PrimitiveTypeKind.Int32 || to == PrimitiveTypeKind.Int64;
            bool fromFraction = from == PrimitiveTypeKind.Decimal || from == PrimitiveTypeKind.Double || from == PrimitiveTypeKind.Single;
            if (toInteger && fromFraction)
            {
                // SQL Server and .NET drop the fraction where PostgreSQL rounds.
                argument = "trunc(" + argument + ")";
            }
            return "CAST(" + argument + " AS " + TypeNames.CastType(e.ResultType) + ")";
        }

        private string Like(DbLikeExpression e)
        {
            string sql = "(" + ScalarSql(e.Argument) + " LIKE " + ScalarSql(e.Pattern);
            if (e.Escape.ExpressionKind != DbExpressionKind.Null)
            {
                sql += " ESCAPE " + ScalarSql(e.Escape);
            }
            return sql + ")";
        }

        private string In(DbInExpression e)
        {
            if (e.List.Count == 0)
            {
                return "FALSE";
            }
            var items = e.List.Select(item => ScalarSql(item));
            return "(" + ScalarSql(e.Item) + " IN (" + string.Join(", ", items) + "))";
        }

        private string Element(DbExpression argument)
        {
            SqlSelect select = Select(argument);
            var leaves = new List<KeyValuePair<string, string>>();
            select.Row.CollectLeaves("c", leaves);
            if (leaves.Count != 1)
            {
                throw new NotSupportedException("The PostgreSQL stand-in provider supports only single-column scalar subqueries.");
            }
            return "(" + select.Render(new List<string>()) + ")";
        }

        private string Quantifier(DbQuantifierExpression e)
        {
            string from;
            SqlRow row = FromItem(e.Input.Expression, out from);
            Bind(e.Input.VariableName, row);
            string predicate = ScalarSql(e.Predicate);
            Unbind();
            if (e.ExpressionKind == DbExpressionKind.Any)
            {
                return "(EXISTS (SELECT 1 FROM " + from + " WHERE " + predicate + "))";
            }
            return "(NOT EXISTS (SELECT 1 FROM " + from + " WHERE NOT COALESCE(" + predicate + ", FALSE)))";
        }

        private string Function(DbFunctionExpression e)
        {
            EdmFunction function = e.Function;
            // A function outside the Edm namespace throws here. The Npgsql EF6 provider instead
            // also translates store functions, such as the full-text search functions it ships.
            if (function.NamespaceName != "Edm")
            {
                throw new NotSupportedException("The PostgreSQL stand-in provider supports only canonical functions, not " + function.FullName + ".");
            }
            if (CanonicalFunctions.IsAggregate(function.Name) && e.Arguments.Count == 1
                && e.Arguments[0].ResultType.EdmType is CollectionType)
            {
                // An aggregate over a collection: a scalar subquery.
                string from;
                SqlRow row = Subquery(Select(e.Arguments[0]), out from);
                var leaves = new List<KeyValuePair<string, string>>();
                row.CollectLeaves("c", leaves);
                string aggregate = CanonicalFunctions.Aggregate(function.Name, leaves[0].Value, false, e.ResultType);
                return "(SELECT " + aggregate + " FROM " + from + ")";
            }
            var arguments = e.Arguments.Select(argument => ScalarSql(argument)).ToList();
            return CanonicalFunctions.Translate(function.Name, arguments, e);
        }

        private string Constant(DbConstantExpression e)
        {
            if (constantParameters != null)
            {
                var parameter = new NpgsqlParameter("p" + constantParameters.Count, TypeNames.ParameterType(e.ResultType));
                parameter.Value = e.Value;
                constantParameters.Add(parameter);
                return "@" + parameter.ParameterName;
            }
            return Literal(e.Value, TypeNames.Kind(e.ResultType));
        }

        /// <summary>A typed SQL literal for a constant.</summary>
        public static string Literal(object value, PrimitiveTypeKind kind)
        {
            CultureInfo invariant = CultureInfo.InvariantCulture;
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean:
                    return (bool)value ? "TRUE" : "FALSE";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16:
                    return "CAST(" + Convert.ToString(value, invariant) + " AS smallint)";
                case PrimitiveTypeKind.Int32:
                    {
                        int number = (int)value;
                        return number < 0 ? "(" + number.ToString(invariant) + ")" : number.ToString(invariant);
                    }
                case PrimitiveTypeKind.Int64:
                    return "CAST(" + ((long)value).ToString(invariant) + " AS bigint)";
                case PrimitiveTypeKind.Decimal:
                    return "CAST(" + ((decimal)value).ToString(invariant) + " AS numeric)";
                case PrimitiveTypeKind.Double:
                    return "CAST('" + ((double)value).ToString("R", invariant) + "' AS double precision)";
                case PrimitiveTypeKind.Single:
                    return "CAST('" + ((float)value).ToString("R", invariant) + "' AS real)";
                case PrimitiveTypeKind.String:
                    return "'" + ((string)value).Replace("'", "''") + "'";
                case PrimitiveTypeKind.DateTime:
                    return "CAST('" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", invariant) + "' AS timestamp)";
                case PrimitiveTypeKind.DateTimeOffset:
                    return "CAST('" + ((DateTimeOffset)value).ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", invariant) + "' AS timestamptz)";
                case PrimitiveTypeKind.Time:
                    {
                        var time = (TimeSpan)value;
                        return "CAST('" + time.Hours.ToString("00", invariant) + ":" + time.Minutes.ToString("00", invariant) + ":"
                            + time.Seconds.ToString("00", invariant) + "." + (time.Ticks % TimeSpan.TicksPerSecond / 10).ToString("000000", invariant)
                            + "' AS time)";
                    }
                case PrimitiveTypeKind.Guid:
                    return "CAST('" + ((Guid)value).ToString() + "' AS uuid)";
                case PrimitiveTypeKind.Binary:
                    {
                        var hex = new StringBuilder();
                        foreach (byte b in (byte[])value)
                        {
                            hex.Append(b.ToString("x2", invariant));
                        }
                        return "decode('" + hex + "', 'hex')";
                    }
                default:
                    throw new NotSupportedException("The PostgreSQL stand-in provider cannot write a constant of type " + kind + ".");
            }
        }

        private string NewAlias()
        {
            aliasCount++;
            return "t" + aliasCount.ToString(CultureInfo.InvariantCulture);
        }

        private static NotSupportedException Unsupported(DbExpression e)
        {
            return new NotSupportedException("The PostgreSQL stand-in provider does not support the expression kind " + e.ExpressionKind + " here.");
        }
    }
}
