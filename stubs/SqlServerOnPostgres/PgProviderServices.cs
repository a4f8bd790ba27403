// Stand-in for SQL Server's Entity Framework 6 provider (EntityFramework.SqlServer's
// SqlProviderServices): commands from command trees, and create/exists/delete of a database with
// the DDL for the model's tables on PostgreSQL. Tables live in schema "dbo"; PostgreSQL names
// indexes per schema and cuts names at 63 bytes, so index and key names are made unique and short.
namespace SqlServerOnPostgres
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Common;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using Npgsql;
    using NpgsqlTypes;

    public class PgProviderServices : DbProviderServices
    {
        public static readonly PgProviderServices Instance = new PgProviderServices();

        readonly Lazy<PgProviderManifest> _manifest = new Lazy<PgProviderManifest>(() => new PgProviderManifest());

        // A constant token: Entity Framework need not open a database that may not exist yet.
        protected override string GetDbProviderManifestToken(DbConnection connection) => "PostgreSQL15";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => _manifest.Value;

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var generator = new PgSqlGenerator();
            var command = new PgCommand { CommandText = generator.Generate(commandTree) };
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(new NpgsqlParameter(parameter.Key, DbType(parameter.Value)));
            for (int i = 0; i < generator.Parameters.Count; i++)
                command.Parameters.Add(new NpgsqlParameter("p" + i, DbType(generator.Parameters[i].Key)) { Value = Value(generator.Parameters[i].Value) });
            return CreateCommandDefinition(command);
        }

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value) => parameter.Value = Value(value);

        static object Value(object value)
        {
            if (value is Enum)
                value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            return value == null ? DBNull.Value : value is byte b ? (short)b : value;
        }

        static NpgsqlDbType DbType(TypeUsage type)
        {
            var kind = type.EdmType is EnumType e ? e.UnderlyingType.PrimitiveTypeKind : ((PrimitiveType)type.EdmType).PrimitiveTypeKind;
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return NpgsqlDbType.Boolean;
                // Byte is sent as smallint, and Value turns a byte into a short to match. SQL
                // Server's provider uses tinyint here, a type PostgreSQL does not have.
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.Int16: return NpgsqlDbType.Smallint;
                case PrimitiveTypeKind.Int32: return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Int64: return NpgsqlDbType.Bigint;
                case PrimitiveTypeKind.Decimal: return NpgsqlDbType.Numeric;
                case PrimitiveTypeKind.Double: return NpgsqlDbType.Double;
                case PrimitiveTypeKind.Single: return NpgsqlDbType.Real;
                case PrimitiveTypeKind.String: return NpgsqlDbType.Text;
                case PrimitiveTypeKind.DateTime: return NpgsqlDbType.Timestamp;
                case PrimitiveTypeKind.Guid: return NpgsqlDbType.Uuid;
                case PrimitiveTypeKind.Binary: return NpgsqlDbType.Bytea;
            }
            // Kinds not listed here throw in this stub, for example DateTimeOffset or Time. SQL
            // Server's provider maps those to datetimeoffset and time.
            throw new NotSupportedException(kind.ToString());
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var builder = PgConnectionString.ToNpgsql(connection.ConnectionString);
            return Server(builder, "SELECT 1 FROM pg_database WHERE datname = @name", builder.Database) != null;
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var builder = PgConnectionString.ToNpgsql(connection.ConnectionString);
            // Entity Framework also calls this for a database that exists but has none of the model's tables.
            if (!DbDatabaseExists(connection, commandTimeout, storeItemCollection))
                Server(builder, "CREATE DATABASE " + PgSqlGenerator.Q(builder.Database), null);
            using (var created = new NpgsqlConnection(builder.ConnectionString))
            using (var command = new NpgsqlCommand(Ddl(storeItemCollection), created) { CommandTimeout = commandTimeout ?? 0 })
            {
                created.Open();
                command.ExecuteNonQuery();
            }
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var builder = PgConnectionString.ToNpgsql(connection.ConnectionString);
            NpgsqlConnection.ClearAllPools();
            Server(builder, "DROP DATABASE IF EXISTS " + PgSqlGenerator.Q(builder.Database) + " WITH (FORCE)", null);
        }

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection) => Ddl(storeItemCollection);

        /// <summary>Runs a command on the server's "postgres" database.</summary>
        static object Server(NpgsqlConnectionStringBuilder builder, string sql, string name)
        {
            // SQL Server's provider connects to master for this step. The stub uses postgres
            // instead and turns pooling off, so the connection is really closed when it is
            // disposed.
            var server = new NpgsqlConnectionStringBuilder(builder.ConnectionString) { Database = "postgres", Pooling = false };
            using (var connection = new NpgsqlConnection(server.ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                if (name != null)
                    command.Parameters.AddWithValue("name", name);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>Schemas, tables with keys and identity columns, the indexes of the model's annotations, foreign keys.</summary>
        internal static string Ddl(StoreItemCollection items)
        {
            var sets = items.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets).ToList();
            var tables = sets.OfType<EntitySet>().ToList();
            var names = new HashSet<string>();
            var sql = new StringBuilder();
            foreach (var schema in tables.Select(t => t.Schema ?? "dbo").Distinct())
                sql.Append("CREATE SCHEMA IF NOT EXISTS " + PgSqlGenerator.Q(schema) + ";\n");
            foreach (var table in tables)
            {
                var columns = table.ElementType.Properties.Select(p => PgSqlGenerator.Q(p.Name) + " " + ColumnType(p.TypeUsage)
                    + (p.StoreGeneratedPattern != StoreGeneratedPattern.Identity ? "" : p.TypeUsage.EdmType.Name == "uuid" ? " DEFAULT gen_random_uuid()" : " GENERATED BY DEFAULT AS IDENTITY")
                    + (p.Nullable ? " NULL" : " NOT NULL")).ToList();
                columns.Add("CONSTRAINT " + Name(names, table, "PK_" + (table.Table ?? table.Name)) + " PRIMARY KEY (" + string.Join(", ", table.ElementType.KeyMembers.Select(k => PgSqlGenerator.Q(k.Name))) + ")");
                sql.Append("CREATE TABLE " + PgSqlGenerator.Table(table) + " (" + string.Join(", ", columns) + ");\n");
            }
            foreach (var table in tables)
            {
                var indexes = from p in table.ElementType.Properties
                              from annotation in p.MetadataProperties.Select(m => m.Value).OfType<IndexAnnotation>()
                              from index in annotation.Indexes
                              group new { p, index } by index.Name ?? "IX_" + p.Name;
                foreach (var index in indexes)
                    sql.Append("CREATE " + (index.Any(i => i.index.IsUnique) ? "UNIQUE " : "") + "INDEX " + Name(names, table, index.Key) + " ON " + PgSqlGenerator.Table(table)
                        + " (" + string.Join(", ", index.OrderBy(i => i.index.Order).Select(i => PgSqlGenerator.Q(i.p.Name))) + ");\n");
            }
            foreach (var association in sets.OfType<AssociationSet>())
            {
                var constraint = association.ElementType.Constraint;
                sql.Append("ALTER TABLE " + PgSqlGenerator.Table(association.AssociationSetEnds[constraint.ToRole.Name].EntitySet)
                    + " ADD CONSTRAINT " + PgSqlGenerator.Q(Cut(association.Name))
                    + " FOREIGN KEY (" + string.Join(", ", constraint.ToProperties.Select(p => PgSqlGenerator.Q(p.Name))) + ")"
                    + " REFERENCES " + PgSqlGenerator.Table(association.AssociationSetEnds[constraint.FromRole.Name].EntitySet)
                    + " (" + string.Join(", ", constraint.FromProperties.Select(p => PgSqlGenerator.Q(p.Name))) + ")"
                    + (((AssociationEndMember)constraint.FromRole).DeleteBehavior == OperationAction.Cascade ? " ON DELETE CASCADE" : "") + ";\n");
            }
            return sql.ToString();
        }

        static string ColumnType(TypeUsage type)
        {
            string name = type.EdmType.Name;
            Facet facet;
            if (name == "varchar" && type.Facets.TryGetValue("MaxLength", false, out facet))
                return "varchar(" + facet.Value + ")";
            if (name == "numeric")
                return "numeric(" + type.Facets["Precision"].Value + ", " + type.Facets["Scale"].Value + ")";
            return name;
        }

        /// <summary>An index or key name not yet used in the table's schema.</summary>
        static string Name(HashSet<string> used, EntitySet table, string name)
        {
            string schema = table.Schema ?? "dbo", result = Cut(name);
            for (int i = 1; !used.Add(schema + "." + result); i++)
                result = Cut(name + "_" + (table.Table ?? table.Name) + (i > 1 ? "_" + i : ""));
            return PgSqlGenerator.Q(result);
        }

        /// <summary>A name cut to PostgreSQL's 63 bytes, kept distinct by a hash of the whole name.</summary>
        static string Cut(string name)
        {
            // SQL Server's provider keeps names as they are, up to its own 128-character limit.
            // Here a name of 70 one-byte characters keeps its first 54 characters, then "_" and 8
            // hex digits from the first 4 bytes of its MD5 hash, which makes 63 bytes.
            if (Encoding.UTF8.GetByteCount(name) <= 63)
                return name;
            string hash;
            using (var md5 = MD5.Create())
                hash = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(name)).Take(4).Select(b => b.ToString("x2")));
            int length = 0;
            while (Encoding.UTF8.GetByteCount(name.Substring(0, length + 1)) <= 54)
                length++;
            return name.Substring(0, length) + "_" + hash;
        }
    }

    /// <summary>Tells Entity Framework whether any of the model's tables exist in the database.</summary>
    public class PgTableExistenceChecker : TableExistenceChecker
    {
        public override bool AnyModelTableExistsInDatabase(ObjectContext context, DbConnection connection, IEnumerable<EntitySet> modelTables, string edmMetadataContextTableName)
        {
            var names = modelTables.Where(t => GetTableName(t) != edmMetadataContextTableName).Select(t => (t.Schema ?? "dbo") + "." + GetTableName(t)).ToArray();
            using (var database = new NpgsqlConnection(PgConnectionString.ToNpgsql(connection.ConnectionString).ConnectionString))
            using (var command = new NpgsqlCommand("SELECT count(*) FROM information_schema.tables WHERE table_schema || '.' || table_name = ANY(@names)", database))
            {
                command.Parameters.AddWithValue("names", names);
                database.Open();
                return (long)command.ExecuteScalar() > 0;
            }
        }
    }
}
