/*
 * Configures Entity Framework migrations for DataContext, allowing only explicit migration classes
 * and seeding no data.
 */
namespace DataAccessLib.Migrations
{
    using System.Data.Entity.Migrations;

    public sealed class Configuration : DbMigrationsConfiguration<DataAccessLib.DataContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
            // This key tags this context's rows in the migrations history table.
            ContextKey = "DataAccessLib.DataContext";
        }

        protected override void Seed(DataAccessLib.DataContext context)
        {
        }
    }
}
