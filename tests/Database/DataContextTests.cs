using System;
using System.Collections.ObjectModel;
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
                var anbarHesab = db.Hesabs.Include(h => h.RelatedAnbar).Include(h => h.Parent).Single(h => h.Code == "791900001");
                Assert.Equal("انار 1", anbarHesab.RelatedAnbar.Name);
                Assert.Equal("1871", anbarHesab.Parent.Code);
                Assert.Equal("HesabYekta", db.CommonInfos.Find(63L).Description);
            }
        }

        [Fact]
        public void IgnoreUpgradeAndFillFlagsLeaveTheirPartOut()
        {
            using (var db = new DataContext(ConnectionString("dbrun_ignore"), true))
            {
                db.Database.Delete();
                Assert.ThrowsAny<Exception>(() => db.Users.Count());
                Assert.False(db.Database.Exists());
            }
            using (var db = new DataContext(ConnectionString("dbrun_flags")) { FillWithInitialBanks = false, FillWithInitialMainHesabs = false, FillWithInitialTanzimat = false })
            {
                db.Database.Delete();
                Assert.Equal(1, db.Users.Count());
                Assert.Equal(3, db.Vaheds.Count());
                Assert.Equal(0, db.Banks.Count());
                Assert.Equal(0, db.Hesabs.Count());
                Assert.Equal(0, db.Anbars.Count());
                Assert.Equal(0, db.CommonInfos.Count());
            }
        }

        [Fact]
        public void SaveChangesStampsReportsDuplicatesAndRejectChangesRollsBack()
        {
            string cs = ConnectionString("dbrun_save");
            using (var db = new DataContext(cs) { FillWithInitialMainHesabs = false, FillWithInitialTanzimat = false })
            {
                db.Database.Delete();
                var bank = db.Banks.First();
                bank.Name = "بانک تازه";
                var added = db.Banks.Add(new BankM { Name = "بانک دوم" });
                db.SaveChanges(7);
                Assert.Equal(7, bank.LastModifiedUserID);
                Assert.NotNull(bank.LastModifiedDateTime);
                Assert.Equal(7, added.CreateUserID);
                Assert.NotEqual(default(DateTime), added.CreateUtcDateTime);

                db.Vaheds.Add(new VahedM { Name = "عدد" });
                Assert.Equal("يک مقدار تکراريو وارد شده است", Assert.Throws<Exception>(() => db.SaveChanges(7)).Message);
            }
            using (var db = new DataContext(cs))
            using (var transaction = db.Database.BeginTransaction())
            {
                var bank = db.Banks.Single(b => b.Name == "بانک تازه");
                bank.Name = "بانک سوم";
                db.SaveChanges(8);
                bank.Name = "بانک چهارم";
                var unit = db.Vaheds.Add(new VahedM { Name = "عدد" });
                Assert.Throws<Exception>(() => db.SaveChanges(8));
                db.RejectChanges(transaction);
                Assert.Equal("بانک تازه", bank.Name);
                Assert.Equal(EntityState.Detached, db.Entry(unit).State);
            }
        }

        [Fact]
        public void VoucherGetsSanadIDAndTotalsAndLoosesSanadIDWithItsLastLine()
        {
            using (var db = new DataContext(ConnectionString("dbrun_sanad")) { FillWithInitialBanks = false, FillWithInitialTanzimat = false })
            {
                db.Database.Delete();
                var hesab = db.Hesabs.First(h => h.Code == "1331");
                var sanad = db.Sanads.Add(new SanadM { SanadID_1 = 120, SanadID_2 = 3, DateShamsi = "1402/01/01", Details = new ObservableCollection<SanadDetailM>() });
                sanad.Details.Add(new SanadDetailM { Hesab = hesab, Fee = 500, IsBedehkar = true });
                sanad.Details.Add(new SanadDetailM { Hesab = hesab, Fee = 200, IsBedehkar = false, OrderID = 2 });
                db.SaveChanges(1);
                Assert.Equal("120.3", sanad.SanadID);
                db.Entry(sanad).Reload();
                Assert.Equal(500m, sanad.TotalBedehkar);
                Assert.Equal(200m, sanad.TotalBestankar);

                db.SanadDetails.RemoveRange(sanad.Details.ToList());
                db.SaveChanges(1);
                db.Entry(sanad).Reload();
                Assert.Null(sanad.SanadID);
                Assert.Equal(0m, sanad.TotalBedehkar);
            }
        }
    }
}
