// Stand-in for SQL Server's Entity Framework 6 provider (EntityFramework.SqlServer's provider
// manifest): the PostgreSQL store types for the model's CLR types. PostgreSQL has no one-byte
// integer, so the Byte kind is stored as int2 (smallint).
namespace SqlServerOnPostgres
{
    using System;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.IO;
    using System.Xml;

    public class PgProviderManifest : DbXmlEnabledProviderManifest
    {
        const string Xml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ProviderManifest Namespace=""PostgreSQL"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest"">
  <Types>
    <Type Name=""boolean"" PrimitiveTypeKind=""Boolean"" />
    <Type Name=""int2"" PrimitiveTypeKind=""Byte"" />
    <Type Name=""smallint"" PrimitiveTypeKind=""Int16"" />
    <Type Name=""integer"" PrimitiveTypeKind=""Int32"" />
    <Type Name=""bigint"" PrimitiveTypeKind=""Int64"" />
    <Type Name=""float4"" PrimitiveTypeKind=""Single"" />
    <Type Name=""float8"" PrimitiveTypeKind=""Double"" />
    <Type Name=""numeric"" PrimitiveTypeKind=""Decimal"">
      <FacetDescriptions>
        <Precision Minimum=""1"" Maximum=""38"" DefaultValue=""18"" Constant=""false"" />
        <Scale Minimum=""0"" Maximum=""38"" DefaultValue=""0"" Constant=""false"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""varchar"" PrimitiveTypeKind=""String"">
      <FacetDescriptions>
        <MaxLength Minimum=""1"" Maximum=""10485760"" DefaultValue=""4000"" Constant=""false"" />
        <Unicode DefaultValue=""true"" Constant=""true"" />
        <FixedLength DefaultValue=""false"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""text"" PrimitiveTypeKind=""String"">
      <FacetDescriptions>
        <MaxLength DefaultValue=""1073741823"" Constant=""true"" />
        <Unicode DefaultValue=""true"" Constant=""true"" />
        <FixedLength DefaultValue=""false"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""bytea"" PrimitiveTypeKind=""Binary"">
      <FacetDescriptions>
        <MaxLength DefaultValue=""1073741823"" Constant=""true"" />
        <FixedLength DefaultValue=""false"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""timestamp"" PrimitiveTypeKind=""DateTime"">
      <FacetDescriptions>
        <Precision DefaultValue=""6"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""uuid"" PrimitiveTypeKind=""Guid"" />
  </Types>
</ProviderManifest>";

        public PgProviderManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        PrimitiveType Store(string name) => StoreTypeNameToStorePrimitiveType[name];

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            Facet facet;
            switch (kind)
            {
                case PrimitiveTypeKind.Decimal:
                    byte precision = edmType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte p ? p : (byte)18;
                    byte scale = edmType.Facets.TryGetValue("Scale", false, out facet) && facet.Value is byte s ? s : (byte)0;
                    return TypeUsage.CreateDecimalTypeUsage(Store("numeric"), precision, scale);
                // Unicode and FixedLength facets are ignored, so a string never becomes a
                // fixed-length or non-Unicode type the way SQL Server's choice among char, nchar,
                // varchar and nvarchar would. Unbounded lengths, or lengths over 10485760, go to
                // text where SQL Server uses nvarchar(max).
                case PrimitiveTypeKind.String:
                    if (edmType.Facets.TryGetValue("MaxLength", false, out facet) && !facet.IsUnbounded && facet.Value is int length && length <= 10485760)
                        return TypeUsage.CreateStringTypeUsage(Store("varchar"), true, false, length);
                    return TypeUsage.CreateStringTypeUsage(Store("text"), true, false);
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(Store("bytea"), false);
            }
            foreach (var type in StoreTypeNameToStorePrimitiveType.Values)
                if (type.PrimitiveTypeKind == kind)
                    return TypeUsage.CreateDefaultTypeUsage(type);
            // Kinds with no type in the manifest throw here, such as Time, DateTimeOffset and the
            // spatial kinds, whereas SQL Server's manifest maps them.
            throw new NotSupportedException(kind.ToString());
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            Facet facet;
            switch (storeType.EdmType.Name)
            {
                case "numeric":
                    byte precision = storeType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte p ? p : (byte)18;
                    byte scale = storeType.Facets.TryGetValue("Scale", false, out facet) && facet.Value is byte s ? s : (byte)0;
                    return TypeUsage.CreateDecimalTypeUsage(edm, precision, scale);
                case "varchar":
                    return storeType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int length
                        ? TypeUsage.CreateStringTypeUsage(edm, true, false, length) : TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "text":
                    return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "bytea":
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
            }
            return TypeUsage.CreateDefaultTypeUsage(edm);
        }

        /// <summary>
        /// No store schema information is given here, whereas SQL Server's manifest supplies schema
        /// definition and mapping readers.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType) => null;

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '~';
            return true;
        }

        public override string EscapeLikeArgument(string argument)
            => argument.Replace("~", "~~").Replace("%", "~%").Replace("_", "~_");
    }
}
