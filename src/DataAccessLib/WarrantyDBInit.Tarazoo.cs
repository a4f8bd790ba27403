/*
 * Database initializers for DataContext and TarazooDataContext that create each database only when
 * it does not already exist.
 */
namespace DataAccessLib
{
    using System.Data.Entity;

    public partial class WarrantyDBInit : CreateDatabaseIfNotExists<DataContext>
    {
        public WarrantyDBInit()
        {
        }
    }

    public class WarrantyTarazooDBInit : CreateDatabaseIfNotExists<TarazooDataContext>
    {
        /// <summary>
        /// Runs only after the database has just been created, and adds no data beyond what base
        /// does.
        /// </summary>
        protected override void Seed(TarazooDataContext context)
        {
            base.Seed(context);
        }
    }
}
