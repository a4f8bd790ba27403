// Stand-in for SQL Server's Entity Framework 6 provider (System.Data.SqlClient with
// EntityFramework.SqlServer): the connection side. It takes the SQL-Server-style connection string
// (Data Source with an optional ",port", Initial Catalog, User ID, Password,
// MultipleActiveResultSets, Integrated Security) and opens PostgreSQL through Npgsql.
namespace SqlServerOnPostgres
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity.Infrastructure;
    using Npgsql;

    /// <summary>
    /// Turns a SQL-Server-style connection string into Npgsql's; a string already in Npgsql's
    /// form (Host=...) passes through.
    /// </summary>
    public static class PgConnectionString
    {
        public static NpgsqlConnectionStringBuilder ToNpgsql(string connectionString)
        {
            var source = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            var result = new NpgsqlConnectionStringBuilder();
            foreach (string key in source.Keys)
            {
                string value = Convert.ToString(source[key]);
                switch (key.ToLowerInvariant())
                {
                    case "data source":
                    case "server":
                    case "address":
                    case "addr":
                    case "network address":
                        // "host,port" or "host\instance"; "." and "(local)" are this machine.
                        string host = value.Split('\\')[0].Trim();
                        // An instance name after a backslash is dropped rather than resolved to a
                        // port, as SQL Server does for named instances. Only a ",port" suffix sets
                        // the port; otherwise Npgsql's default applies.
                        int comma = host.IndexOf(',');
                        if (comma >= 0)
                        {
                            result.Port = int.Parse(host.Substring(comma + 1).Trim());
                            host = host.Substring(0, comma).Trim();
                        }
                        if (host.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase))
                            host = host.Substring(4);
                        result.Host = host == "." || host == "(local)" || host == "" ? "localhost" : host;
                        break;
                    case "initial catalog":
                    case "database":
                        result.Database = value;
                        break;
                    case "user id":
                    case "uid":
                    case "user":
                        result.Username = value;
                        break;
                    case "password":
                    case "pwd":
                        result.Password = value;
                        break;
                    case "connect timeout":
                    case "connection timeout":
                    case "timeout":
                        result.Timeout = int.Parse(value);
                        break;
                    // Pooling and Application Name are dropped as well, unlike SqlClient, which
                    // honours them, so Npgsql's own defaults apply.
                    case "multipleactiveresultsets":
                    case "integrated security":
                    case "trusted_connection":
                    case "persist security info":
                    case "application name":
                    case "app":
                    case "pooling":
                        // MARS is given by buffering every result; Windows logins have no
                        // counterpart: the user and password given (or PostgreSQL's defaults) apply.
                        break;
                    default:
                        result[key] = source[key];
                        break;
                }
            }
            return result;
        }
    }

    /// <summary>
    /// The connection Entity Framework sees: it keeps the string as it was given and opens an
    /// NpgsqlConnection made from its translation.
    /// </summary>
    public class PgConnection : DbConnection
    {
        string _connectionString = "";

        public PgConnection()
        {
            Inner = new NpgsqlConnection();
            Inner.StateChange += (sender, e) => OnStateChange(e);
        }

        public PgConnection(string connectionString) : this() { ConnectionString = connectionString; }

        public NpgsqlConnection Inner { get; }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value ?? "";
                Inner.ConnectionString = PgConnectionString.ToNpgsql(_connectionString).ConnectionString;
            }
        }

        public override string Database => new NpgsqlConnectionStringBuilder(Inner.ConnectionString).Database;
        /// <summary>
        /// Gives only the translated host, unlike SqlConnection.DataSource, which returns the Data
        /// Source as written, including any port or instance.
        /// </summary>
        public override string DataSource => new NpgsqlConnectionStringBuilder(Inner.ConnectionString).Host;
        /// <summary>
        /// Returns PostgreSQL's version string, not SQL Server's major.minor.build form.
        /// </summary>
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override int ConnectionTimeout => Inner.ConnectionTimeout;
        protected override DbProviderFactory DbProviderFactory => PgProviderFactory.Instance;

        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void EnlistTransaction(System.Transactions.Transaction transaction) => Inner.EnlistTransaction(transaction);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
            => new PgTransaction(this, Inner.BeginTransaction(isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel));

        protected override DbCommand CreateDbCommand() => new PgCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class PgTransaction : DbTransaction
    {
        readonly PgConnection _connection;

        public PgTransaction(PgConnection connection, NpgsqlTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        public NpgsqlTransaction Inner { get; }
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        protected override DbConnection DbConnection => Inner.Connection == null ? null : _connection;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class PgProviderFactory : DbProviderFactory, IServiceProvider
    {
        public const string InvariantName = "SqlServerOnPostgres";
        public static readonly PgProviderFactory Instance = new PgProviderFactory();

        public override DbConnection CreateConnection() => new PgConnection();
        public override DbCommand CreateCommand() => new PgCommand();
        public override DbParameter CreateParameter() => new NpgsqlParameter();
        /// <summary>
        /// Returns a plain builder, not a SqlConnectionStringBuilder, so there are no SQL Server
        /// keyword checks or typed properties.
        /// </summary>
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new DbConnectionStringBuilder();

        public object GetService(Type serviceType)
            => serviceType == typeof(System.Data.Entity.Core.Common.DbProviderServices) ? PgProviderServices.Instance : null;
    }

    /// <summary>
    /// Makes the connection for a context that names no connection string: the context's name
    /// becomes the database on this machine's PostgreSQL.
    /// </summary>
    public class PgConnectionFactory : IDbConnectionFactory
    {
        public DbConnection CreateConnection(string nameOrConnectionString)
            => new PgConnection(nameOrConnectionString.Contains("=") ? nameOrConnectionString
                : "Data Source=.;Initial Catalog=" + nameOrConnectionString + ";Integrated Security=True");
    }
}
