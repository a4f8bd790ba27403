// Stand-in for SQL Server's Entity Framework 6 provider: the configuration that puts the
// PostgreSQL stand-in in its place. A program or test names it in its config file
// (<entityFramework codeConfigurationType="SqlServerOnPostgres.PgConfiguration, SqlServerOnPostgres">)
// or calls DbConfiguration.SetConfiguration(new PgConfiguration()) once at start.
namespace SqlServerOnPostgres
{
    using System.Data.Entity;

    public class PgConfiguration : DbConfiguration
    {
        public PgConfiguration()
        {
            SetProviderFactory(PgProviderFactory.InvariantName, PgProviderFactory.Instance);
            SetProviderServices(PgProviderFactory.InvariantName, PgProviderServices.Instance);
            SetDefaultConnectionFactory(new PgConnectionFactory());
            SetTableExistenceChecker(PgProviderFactory.InvariantName, new PgTableExistenceChecker());
        }
    }
}
