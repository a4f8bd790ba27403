using System.Data.Entity;

namespace DataAccessLib
{
    public partial class WarrantyDBInit : CreateDatabaseIfNotExists<DataContext>
    {
        /// <summary>
        /// Exposes the protected Seed so seeding can run without the initializer's database
        /// creation.
        /// </summary>
        public void RunSeed(DataContext context)
        {
     
            Seed(context);
        }
    }
}
