using System.Linq;
using DataAccessLib;
using DataAccessLib.TarazooModels;
using Xunit;

namespace DatabaseTests
{
    [Collection("Database")]
    public class TarazooDataContextTests
    {
        [Fact]
        public void TarazooDataContextCreatesItsDatabase()
        {
            using (var db = new TarazooDataContext(DataContextTests.ConnectionString("dbrun_tarazoo")))
            {
                db.Database.Delete();
                Assert.Equal(0, db.FactorForushs.Count());
                Assert.Equal("Tarazoo", db.Database.Connection.Database);
                var factor = db.FactorForushs.Add(new FactorForushM { barcode = "1" });
                Assert.Equal(1, db.SaveChanges());
                Assert.NotEqual(System.Guid.Empty, factor.ID);
            }
        }
    }
}
