using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using Xunit;

namespace DatabaseTests
{
    /// <summary>
    /// Each test drops and creates its own database on the local PostgreSQL (PGHOST, PGUSER,
    /// PGPASSWORD; loopback, postgres/postgres by default). The tests of this collection run one at
    /// a time, because DataContext sets its initializer for the whole AppDomain.
    /// </summary>
    [Collection("Database")]
    public class DataContextTests
    {
        /// <summary>
        /// Entity Framework reads the test project's config file (which names the PostgreSQL
        /// stand-in) when a context is first used, so each test drops its database through the
        /// context it has built.
        /// </summary>
        public static string ConnectionString(string database)
        {
            return new SqlConnectionStringBuilder
            {
                DataSource = Environment.GetEnvironmentVariable("PGHOST") ?? "127.0.0.1",
                InitialCatalog = database,
                UserID = Environment.GetEnvironmentVariable("PGUSER") ?? "postgres",
                Password = Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres",
            }.ConnectionString;
        }

        [Fact]
        public void NewDataContextCreatesAndSeedsMissingDatabase()
        {
            using (var db = new DataContext(ConnectionString("dbrun_create")))
            {
                db.Database.Delete();
                var admin = db.Users.Single();
                Assert.Equal(HashHelper.HashString("admin"), admin.Password);
                Assert.Equal(1, admin.CreateUserID);
                Assert.NotEqual(default(DateTime), admin.CreateDateTime);
                Assert.Equal(new byte[] { 1, 2, 3 }, db.Vaheds.OrderBy(v => v.ID).Select(v => v.ID).ToArray());
                Assert.Equal(31, db.Banks.Count());
                Assert.Equal(2, db.GroupKalas.Count());
                Assert.Equal(139, db.Hesabs.Count());
                Assert.Equal("انار 1", db.Hesabs.Include(h => h.RelatedAnbar).Single(h => h.Code == "791900001").RelatedAnbar.Name);
                Assert.Equal(49, db.CommonInfos.Count());
                Assert.Equal("HesabYekta", db.CommonInfos.Find(63L).Description);
            }
        }
    }
}
