// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;

namespace Npgsql.EF6
{
    /// <summary>PostgreSQL for the EDM canonical functions that LINQ to Entities uses.</summary>
    internal static class CanonicalFunctions
    {
        public static bool IsAggregate(string name)
        {
            switch (name)
            {
                case "Count":
                case "BigCount":
                case "Sum":
                case "Avg":
                case "Min":
                case "Max":
                case "StDev":
                case "StDevP":
                case "Var":
                case "VarP":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>An aggregate, cast back to the type EF expects (PostgreSQL widens count and sum to bigint or numeric).</summary>
        public static string Aggregate(string name, string argument, bool distinct, TypeUsage resultType)
        {
            string inner = (distinct ? "DISTINCT " : "") + argument;
            string type = TypeNames.CastType(resultType);
            switch (name)
            {
                case "Count":
                    return "CAST(count(" + inner + ") AS integer)";
                case "BigCount":
                    return "count(" + inner + ")";
                case "Sum":
                    return "CAST(sum(" + inner + ") AS " + type + ")";
                case "Avg":
                    if (IsInteger(resultType))
                    {
                        return "CAST(trunc(avg(" + inner + ")) AS " + type + ")";
                    }
                    return "CAST(avg(" + inner + ") AS " + type + ")";
                case "Min":
                    return "min(" + inner + ")";
                case "Max":
                    return "max(" + inner + ")";
                case "StDev":
                    return "CAST(stddev_samp(" + inner + ") AS " + type + ")";
                case "StDevP":
                    return "CAST(stddev_pop(" + inner + ") AS " + type + ")";
                case "Var":
                    return "CAST(var_samp(" + inner + ") AS " + type + ")";
                case "VarP":
                    return "CAST(var_pop(" + inner + ") AS " + type + ")";
                default:
                    throw new NotSupportedException("The PostgreSQL stand-in provider does not support the aggregate Edm." + name + ".");
            }
        }

        public static string Translate(string name, List<string> a, DbFunctionExpression e)
        {
            string resultType = e.ResultType.EdmType is PrimitiveType ? TypeNames.CastType(e.ResultType) : null;
            switch (name)
            {
                // strings
                case "Concat":
                    return "(" + a[0] + " || " + a[1] + ")";
                case "Contains":
                    return "(strpos(" + a[0] + ", " + a[1] + ") > 0)";
                case "StartsWith":
                    return "starts_with(" + a[0] + ", " + a[1] + ")";
                case "EndsWith":
                    return "(right(" + a[0] + ", length(" + a[1] + ")) = " + a[1] + ")";
                case "IndexOf":
                    return "strpos(" + a[1] + ", " + a[0] + ")";
                case "Left":
                    return "left(" + a[0] + ", " + Int(a[1]) + ")";
                case "Right":
                    return "right(" + a[0] + ", " + Int(a[1]) + ")";
                case "Substring":
                    return "substr(" + a[0] + ", " + Int(a[1]) + ", " + Int(a[2]) + ")";
                case "Length":
                    return "length(" + a[0] + ")";
                case "ToUpper":
                    return "upper(" + a[0] + ")";
                case "ToLower":
                    return "lower(" + a[0] + ")";
                case "Trim":
                    return "btrim(" + a[0] + ")";
                case "LTrim":
                    return "ltrim(" + a[0] + ")";
                case "RTrim":
                    return "rtrim(" + a[0] + ")";
                case "Replace":
                    return "replace(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Reverse":
                    return "reverse(" + a[0] + ")";

                // dates and times
                case "CurrentDateTime":
                    return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime":
                    return "CAST(now() AT TIME ZONE 'UTC' AS timestamp)";
                case "CurrentDateTimeOffset":
                    return "now()";
                case "Year":
                    return DatePart("year", a[0]);
                case "Month":
                    return DatePart("month", a[0]);
                case "Day":
                    return DatePart("day", a[0]);
                case "Hour":
                    return DatePart("hour", a[0]);
                case "Minute":
                    return DatePart("minute", a[0]);
                case "Second":
                    return "CAST(floor(date_part('second', " + a[0] + ")) AS integer)";
                case "Millisecond":
                    return "(CAST(floor(date_part('milliseconds', " + a[0] + ")) AS integer) % 1000)";
                case "DayOfYear":
                    return DatePart("doy", a[0]);
                case "TruncateTime":
                    return "date_trunc('day', CAST(" + a[0] + " AS timestamp))";
                case "CreateDateTime":
                    return "make_timestamp(" + a[0] + ", " + a[1] + ", " + a[2] + ", " + a[3] + ", " + a[4] + ", CAST(" + a[5] + " AS double precision))";
                case "CreateTime":
                    return "make_time(" + a[0] + ", " + a[1] + ", CAST(" + a[2] + " AS double precision))";
                case "AddYears":
                    return AddInterval(a, "1 year", e);
                case "AddMonths":
                    return AddInterval(a, "1 month", e);
                case "AddDays":
                    return AddInterval(a, "1 day", e);
                case "AddHours":
                    return AddInterval(a, "1 hour", e);
                case "AddMinutes":
                    return AddInterval(a, "1 minute", e);
                case "AddSeconds":
                    return AddInterval(a, "1 second", e);
                case "AddMilliseconds":
                    return AddInterval(a, "1 millisecond", e);
                case "DiffYears":
                    return DateDiff("year", a[0], a[1]);
                case "DiffMonths":
                    return DateDiff("month", a[0], a[1]);
                case "DiffDays":
                    return DateDiff("day", a[0], a[1]);
                case "DiffHours":
                    return DateDiff("hour", a[0], a[1]);
                case "DiffMinutes":
                    return DateDiff("minute", a[0], a[1]);
                case "DiffSeconds":
                    return DateDiff("second", a[0], a[1]);

                // numbers
                case "Abs":
                    return "abs(" + a[0] + ")";
                case "Ceiling":
                    return "ceiling(" + a[0] + ")";
                case "Floor":
                    return "floor(" + a[0] + ")";
                case "Round":
                    return "CAST(round(CAST(" + a[0] + " AS numeric)" + (a.Count > 1 ? ", " + a[1] : "") + ") AS " + resultType + ")";
                case "Truncate":
                    return "CAST(trunc(CAST(" + a[0] + " AS numeric)" + (a.Count > 1 ? ", " + a[1] : "") + ") AS " + resultType + ")";
                case "Power":
                    return "CAST(power(" + a[0] + ", " + a[1] + ") AS " + resultType + ")";
                case "BitwiseAnd":
                    return "(" + a[0] + " & " + a[1] + ")";
                case "BitwiseOr":
                    return "(" + a[0] + " | " + a[1] + ")";
                case "BitwiseXor":
                    return "(" + a[0] + " # " + a[1] + ")";
                case "BitwiseNot":
                    return "(~ " + a[0] + ")";

                // others
                case "NewGuid":
                    return "gen_random_uuid()";
                // EDM canonical functions with no case above, among them DiffMilliseconds,
                // AddNanoseconds, CreateDateTimeOffset, GetTotalOffsetMinutes and the spatial
                // functions, end up here and throw.
                default:
                    throw new NotSupportedException("The PostgreSQL stand-in provider does not support the function Edm." + name + ".");
            }
        }

        /// <summary>Lengths and positions may come as bigint (DbFunctions.Left/Right take long); the string functions want integer.</summary>
        private static string Int(string argument)
        {
            return "CAST(" + argument + " AS integer)";
        }

        private static string DatePart(string part, string argument)
        {
            return "CAST(date_part('" + part + "', " + argument + ") AS integer)";
        }

        private static string AddInterval(List<string> a, string unit, DbFunctionExpression e)
        {
            return "CAST(" + a[0] + " + " + a[1] + " * INTERVAL '" + unit + "' AS " + TypeNames.CastType(e.ResultType) + ")";
        }

        /// <summary>Counts the unit boundaries crossed from one time to another, as SQL Server's DATEDIFF does.</summary>
        public static string DateDiff(string unit, string from, string to)
        {
            string years = "(date_part('year', " + to + ") - date_part('year', " + from + "))";
            switch (unit)
            {
                case "year":
                    return "CAST(" + years + " AS integer)";
                case "month":
                    return "CAST(" + years + " * 12 + date_part('month', " + to + ") - date_part('month', " + from + ") AS integer)";
                default:
                    int seconds = unit == "day" ? 86400 : unit == "hour" ? 3600 : unit == "minute" ? 60 : 1;
                    return "CAST((date_part('epoch', date_trunc('" + unit + "', CAST(" + to + " AS timestamp))) - date_part('epoch', date_trunc('"
                        + unit + "', CAST(" + from + " AS timestamp)))) / " + seconds + " AS integer)";
            }
        }

        private static bool IsInteger(TypeUsage type)
        {
            PrimitiveTypeKind kind = TypeNames.Kind(type);
            return kind == PrimitiveTypeKind.Byte || kind == PrimitiveTypeKind.Int16 || kind == PrimitiveTypeKind.Int32 || kind == PrimitiveTypeKind.Int64;
        }
    }
}
