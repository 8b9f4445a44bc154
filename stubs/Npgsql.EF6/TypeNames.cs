// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System;
using System.Data.Entity.Core.Metadata.Edm;
using NpgsqlTypes;

namespace Npgsql.EF6
{
    /// <summary>PostgreSQL type names and Npgsql parameter types for EDM and store types.</summary>
    internal static class TypeNames
    {
        public static PrimitiveTypeKind Kind(TypeUsage type)
        {
            var primitive = type.EdmType as PrimitiveType;
            if (primitive == null)
            {
                throw new NotSupportedException("The PostgreSQL stand-in provider supports only primitive values, not " + type.EdmType.FullName + ".");
            }
            return primitive.PrimitiveTypeKind;
        }

        /// <summary>The type to write in CAST(... AS type) for a value of this EDM type.</summary>
        public static string CastType(TypeUsage type)
        {
            switch (Kind(type))
            {
                case PrimitiveTypeKind.Boolean:
                    return "boolean";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16:
                    return "smallint";
                case PrimitiveTypeKind.Int32:
                    return "integer";
                case PrimitiveTypeKind.Int64:
                    return "bigint";
                case PrimitiveTypeKind.Single:
                    return "real";
                case PrimitiveTypeKind.Double:
                    return "double precision";
                case PrimitiveTypeKind.Decimal:
                    return "numeric";
                case PrimitiveTypeKind.String:
                    return "text";
                case PrimitiveTypeKind.Binary:
                    return "bytea";
                case PrimitiveTypeKind.DateTime:
                    return "timestamp";
                case PrimitiveTypeKind.DateTimeOffset:
                    return "timestamptz";
                case PrimitiveTypeKind.Time:
                    return "time";
                case PrimitiveTypeKind.Guid:
                    return "uuid";
                default:
                    throw new NotSupportedException("The PostgreSQL stand-in provider has no type for " + Kind(type) + ".");
            }
        }

        /// <summary>The column type of a table column, from its store type and facets.</summary>
        public static string ColumnType(EdmProperty column)
        {
            switch (column.TypeName)
            {
                case "tinyint":
                    return "smallint";
                case "float8":
                    return "double precision";
                case "numeric":
                    if (column.Precision.HasValue && !column.IsPrecisionConstant)
                    {
                        return "numeric(" + column.Precision.Value + "," + (column.Scale ?? 0) + ")";
                    }
                    return "numeric";
                case "varchar":
                case "char":
                    if (column.MaxLength.HasValue && !column.IsMaxLength)
                    {
                        return column.TypeName + "(" + column.MaxLength.Value + ")";
                    }
                    return column.TypeName == "char" ? "char(1)" : "varchar";
                default:
                    return column.TypeName;
            }
        }

        /// <summary>The Npgsql type of a parameter holding a value of this EDM type.</summary>
        public static NpgsqlDbType ParameterType(TypeUsage type)
        {
            switch (Kind(type))
            {
                case PrimitiveTypeKind.Boolean:
                    return NpgsqlDbType.Boolean;
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16:
                    return NpgsqlDbType.Smallint;
                case PrimitiveTypeKind.Int32:
                    return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Int64:
                    return NpgsqlDbType.Bigint;
                case PrimitiveTypeKind.Single:
                    return NpgsqlDbType.Real;
                case PrimitiveTypeKind.Double:
                    return NpgsqlDbType.Double;
                case PrimitiveTypeKind.Decimal:
                    return NpgsqlDbType.Numeric;
                case PrimitiveTypeKind.String:
                    return NpgsqlDbType.Text;
                case PrimitiveTypeKind.Binary:
                    return NpgsqlDbType.Bytea;
                case PrimitiveTypeKind.DateTime:
                    return NpgsqlDbType.Timestamp;
                case PrimitiveTypeKind.DateTimeOffset:
                    return NpgsqlDbType.TimestampTz;
                case PrimitiveTypeKind.Time:
                    return NpgsqlDbType.Time;
                case PrimitiveTypeKind.Guid:
                    return NpgsqlDbType.Uuid;
                default:
                    throw new NotSupportedException("The PostgreSQL stand-in provider has no parameter type for " + Kind(type) + ".");
            }
        }
    }
}
