/*
 * Maps the Tarazoo database, exposing sale invoices and their detail lines. The constructor
 * rebuilds the given connection string to point at that catalog and decides whether the database
 * initializer runs.
 */
namespace DataAccessLib
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using DataAccessLib.TarazooModels;

    public class TarazooDataContext : DbContext
    {
        public TarazooDataContext(string _ConnectionString, bool IgnoreUpgrade = false)
        {
            // CommandTimeout is in seconds, so queries may run 5000 seconds.
            this.Database.CommandTimeout = 5000;

            // Server and credentials come from the given string; only the catalog and MARS setting
            // are overridden.
            System.Data.SqlClient.SqlConnectionStringBuilder cs = new System.Data.SqlClient.SqlConnectionStringBuilder(_ConnectionString);
            cs.InitialCatalog = "Tarazoo";
            cs.MultipleActiveResultSets = true;
            this.Database.Connection.ConnectionString = cs.ConnectionString;
            // SetInitializer is static per context type, so the last constructor call decides the
            // initializer for every TarazooDataContext in the AppDomain. Null disables
            // initialization.
            if (IgnoreUpgrade)
                Database.SetInitializer<TarazooDataContext>(null);
            else
                Database.SetInitializer<TarazooDataContext>(new WarrantyTarazooDBInit());
        }

        public DbSet<FactorForushM> FactorForushs
        {
            get;
            set;
        }
        public DbSet<FactorForushDetailM> FactorForushDetails
        {
            get;
            set;
        }
    }
}
