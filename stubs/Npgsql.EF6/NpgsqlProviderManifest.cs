// Stand-in: a small EF6 provider for PostgreSQL over Npgsql (no EF6 provider for PostgreSQL is served here).
using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Text;
using System.Xml;

namespace Npgsql.EF6
{
    /// <summary>
    /// The PostgreSQL store types (read from NpgsqlProviderManifest.xml) and how EDM primitive types map to them.
    /// </summary>
    public class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>The only manifest token: no feature here depends on the server version (PostgreSQL 13 or later).</summary>
        public const string Token = "PostgreSQL";

        public NpgsqlProviderManifest()
            : base(ReadManifest())
        {
        }

        private static XmlReader ReadManifest()
        {
            var stream = typeof(NpgsqlProviderManifest).Assembly.GetManifestResourceStream("Npgsql.EF6.NpgsqlProviderManifest.xml");
            return XmlReader.Create(stream);
        }

        /// <summary>
        /// A full DbXmlEnabledProviderManifest hands back the store schema definition and mapping
        /// readers here; this one throws for every informationType.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            // Only the database-first tools ask for the store schema description and mapping.
            throw new ProviderIncompatibleException("The PostgreSQL stand-in provider does not describe its store schema (" + informationType + ").");
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            string name = storeType.EdmType.Name;
            PrimitiveType edmPrimitive = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            switch (name)
            {
                case "varchar":
                case "char":
                    {
                        bool fixedLength = name == "char";
                        Facet maxLength;
                        if (storeType.Facets.TryGetValue("MaxLength", false, out maxLength) && maxLength.Value is int)
                        {
                            return TypeUsage.CreateStringTypeUsage(edmPrimitive, true, fixedLength, (int)maxLength.Value);
                        }
                        return TypeUsage.CreateStringTypeUsage(edmPrimitive, true, fixedLength);
                    }
                case "text":
                    return TypeUsage.CreateStringTypeUsage(edmPrimitive, true, false);
                case "bytea":
                    return TypeUsage.CreateBinaryTypeUsage(edmPrimitive, false);
                case "numeric":
                    {
                        Facet precision;
                        Facet scale;
                        if (storeType.Facets.TryGetValue("Precision", false, out precision) && precision.Value is byte
                            && storeType.Facets.TryGetValue("Scale", false, out scale) && scale.Value is byte)
                        {
                            return TypeUsage.CreateDecimalTypeUsage(edmPrimitive, (byte)precision.Value, (byte)scale.Value);
                        }
                        return TypeUsage.CreateDecimalTypeUsage(edmPrimitive);
                    }
                case "timestamp":
                case "date":
                    return TypeUsage.CreateDateTimeTypeUsage(edmPrimitive, null);
                case "timestamptz":
                    return TypeUsage.CreateDateTimeOffsetTypeUsage(edmPrimitive, null);
                case "time":
                    return TypeUsage.CreateTimeTypeUsage(edmPrimitive, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edmPrimitive);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var primitive = edmType.EdmType as PrimitiveType;
            if (primitive == null)
            {
                throw new NotSupportedException("The PostgreSQL stand-in provider has no store type for " + edmType.EdmType.FullName + ".");
            }
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean:
                    return Default("boolean");
                case PrimitiveTypeKind.Byte:
                    return Default("tinyint");
                case PrimitiveTypeKind.Int16:
                    return Default("smallint");
                case PrimitiveTypeKind.Int32:
                    return Default("integer");
                case PrimitiveTypeKind.Int64:
                    return Default("bigint");
                case PrimitiveTypeKind.Single:
                    return Default("real");
                case PrimitiveTypeKind.Double:
                    return Default("float8");
                case PrimitiveTypeKind.Decimal:
                    {
                        Facet precision;
                        Facet scale;
                        bool hasPrecision = edmType.Facets.TryGetValue("Precision", false, out precision) && precision.Value is byte;
                        bool hasScale = edmType.Facets.TryGetValue("Scale", false, out scale) && scale.Value is byte;
                        if (!hasPrecision)
                        {
                            return TypeUsage.CreateDecimalTypeUsage(StoreType("numeric"));
                        }
                        byte s = hasScale ? (byte)scale.Value : (byte)0;
                        return TypeUsage.CreateDecimalTypeUsage(StoreType("numeric"), (byte)precision.Value, s);
                    }
                case PrimitiveTypeKind.String:
                    {
                        Facet fixedLengthFacet;
                        bool fixedLength = edmType.Facets.TryGetValue("FixedLength", false, out fixedLengthFacet)
                            && fixedLengthFacet.Value is bool && (bool)fixedLengthFacet.Value;
                        Facet maxLengthFacet;
                        bool hasMaxLength = edmType.Facets.TryGetValue("MaxLength", false, out maxLengthFacet)
                            && maxLengthFacet.Value is int && !maxLengthFacet.IsUnbounded;
                        if (!hasMaxLength)
                        {
                            return TypeUsage.CreateStringTypeUsage(StoreType("text"), true, false);
                        }
                        int maxLength = (int)maxLengthFacet.Value;
                        return TypeUsage.CreateStringTypeUsage(StoreType(fixedLength ? "char" : "varchar"), true, fixedLength, maxLength);
                    }
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(StoreType("bytea"), false);
                case PrimitiveTypeKind.DateTime:
                    return Default("timestamp");
                case PrimitiveTypeKind.DateTimeOffset:
                    return Default("timestamptz");
                case PrimitiveTypeKind.Time:
                    return Default("time");
                case PrimitiveTypeKind.Guid:
                    return Default("uuid");
                // Kinds with no case above, such as SByte and the spatial Geography and Geometry
                // kinds, throw here.
                default:
                    throw new NotSupportedException("The PostgreSQL stand-in provider has no store type for " + primitive.PrimitiveTypeKind + ".");
            }
        }

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '\\';
            return true;
        }

        public override string EscapeLikeArgument(string argument)
        {
            var result = new StringBuilder();
            foreach (char c in argument)
            {
                if (c == '\\' || c == '%' || c == '_')
                {
                    result.Append('\\');
                }
                result.Append(c);
            }
            return result.ToString();
        }

        public override bool SupportsInExpression()
        {
            return true;
        }

        private TypeUsage Default(string storeTypeName)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreType(storeTypeName));
        }

        private PrimitiveType StoreType(string storeTypeName)
        {
            foreach (PrimitiveType type in GetStoreTypes())
            {
                if (type.Name == storeTypeName)
                {
                    return type;
                }
            }
            throw new InvalidOperationException("Store type " + storeTypeName + " is missing from the manifest.");
        }
    }
}
