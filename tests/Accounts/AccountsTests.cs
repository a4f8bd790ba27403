/*
 * Integration tests drive the accounting helpers against a real database: accounts, manual
 * vouchers, ledgers, trial balance lines, own bank accounts, users and stored settings. The
 * AccountsDatabase fixture deletes and rebuilds that database once for the whole class. The tests
 * seed leaf accounts and read results through DataContext instances opened on the fixture's
 * connection string, and they pass the same string to the helpers that take one. Several tests
 * open a fresh context before checking, so values come from the database and not from entities
 * already tracked. Codes such as 3030001, 600 or 500 name accounts that the database initializer
 * seeds, since no test creates them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using DataAccessLib;
using DataAccessLib.Models;
using DatabaseTests;
using LorviTra;
using LorviTra.BLL;
using LorviTra.BLL.Hesab;
using LorviTra.Models;
using Xunit;
using HesabHelper = LorviTra.BLL.Hesab.Helper;
using SanadHelper = LorviTra.BLL.Sanad.Helper;
using HesabBankiHelper = LorviTra.BLL.HesabBanki.Helper;
using UsersHelper = LorviTra.BLL.Users.Helper;

namespace AccountsTests
{
    /// <summary>
    /// One seeded database for the account tests; each test opens its own accounts under codes of
    /// its own, so the tests do not depend on each other's order.
    /// </summary>
    public class AccountsDatabase
    {
        /// <summary>
        /// All tests of the class reach the same database through this one string, because xUnit
        /// builds a single AccountsDatabase per class and hands it to each test's constructor.
        /// </summary>
        public readonly string ConnectionString = DataContextTests.ConnectionString("jobs_accounts");

        /// <summary>
        /// Runs once, before the first test of the class. Dropping and re-creating the database
        /// clears rows left by an earlier run, so child codes such as 770001 start fresh.
        /// Initialize(true) forces Entity Framework to run the initializer even if it already ran
        /// for this context type, and that seeds the fixed accounts, the banks, the warehouses and
        /// user 1 that the tests rely on.
        /// </summary>
        public AccountsDatabase()
        {
            using (var db = new DataContext(ConnectionString))
            {
                db.Database.Delete();
                db.Database.Initialize(true);
            }
        }

        /// <summary>Adds leaf accounts with the given codes and returns them.</summary>
        public HesabM[] AddHesabs(DataContext db, params string[] codes)
        {
            // ToArray runs the lazy Select at once, so every Add happens before the SaveChanges
            // below; without it the accounts would be added only when the caller enumerated the
            // result, after the save. No Parent is set, and each name is "حساب " plus the code,
            // which the print test expects in its name chain.
            var hesabs = codes.Select(c => db.Hesabs.Add(new HesabM { Code = c, Name = "حساب " + c, MahiatHesab = MahiatHesab.Bedehkar_Bestankar })).ToArray();
            // The returned entities are the tracked ones, so after this save they carry the IDs
            // that tests compare with voucher lines.
            db.SaveChanges(1);
            return hesabs;
        }

        /// <summary>
        /// Builds one manual voucher row. Radif is the row number quoted by the helper's error
        /// messages, as in "مبلغ ردیف 2", and a row may carry a debit, a credit or both.
        /// </summary>
        public static NewAddEditManualSanadM Row(int radif, HesabM hesab, decimal bedehkar, decimal bestankar)
        {
            return new NewAddEditManualSanadM { Radif = radif, Hesab = hesab, Bedehkar = bedehkar, Bestankar = bestankar, Sharh = "ردیف " + radif };
        }
    }

    /// <summary>
    /// The shared "Database" collection makes xUnit run these tests one at a time, not alongside
    /// other classes of that collection, since they all write to a real database.
    /// </summary>
    [Collection("Database")]
    public class AccountsTests : IClassFixture<AccountsDatabase>
    {
        private readonly AccountsDatabase data;

        public AccountsTests(AccountsDatabase data)
        {
            this.data = data;
        }

        /// <summary>
        /// Wraps the account helper's long InsertOrUpdate, fixing every other argument at zero,
        /// empty, false or null and the nature at debit-and-credit. An empty code with a parent's
        /// code as position lets the helper choose the next child code. The tests read the result
        /// as 1 for a saved account, 0 for a duplicate name and -1 for a parent that already has
        /// vouchers.
        /// </summary>
        private int InsertOrUpdate(string code, string name, string position, decimal bedehi, decimal bestani, out string message, out HesabM hesab,
            List<KeyValuePair<HesabPropertyItemM, KeyValuePair<PropertyTypeEnum, int>>> properties = null, DynamicHesabRowM values = null)
        {
            return new HesabHelper().InsertOrUpdate(data.ConnectionString, code, name, 0, false, "", 0, "", 0, 0, "", 0, MahiatHesab.Bedehkar_Bestankar,
                bedehi, bestani, "افتتاح", position, false, properties, values, null, out message, out hesab);
        }

        [Fact]
        public void InsertOrUpdateOpensAccountsWithPaddedCodesOpeningVoucherAndProperties()
        {
            HesabPropertyItemM rang;
            using (var db = new DataContext(data.ConnectionString))
            {
                // The string-typed property item is saved first so it has an ID before the account
                // that uses it is written.
                rang = db.HesabPropertyItems.Add(new HesabPropertyItemM { Name = "رنگ", ValueType = PropertyTypeEnum.String });
                db.SaveChanges(1);
            }
            var values = new DynamicHesabRowM();
            // The value goes under member property1, and the same 1 is the index paired with the
            // item in the list below; the test later finds "آبی" stored for the first child.
            values.TrySetMember("property1", "آبی");
            var properties = new List<KeyValuePair<HesabPropertyItemM, KeyValuePair<PropertyTypeEnum, int>>>
            {
                new KeyValuePair<HesabPropertyItemM, KeyValuePair<PropertyTypeEnum, int>>(rang, new KeyValuePair<PropertyTypeEnum, int>(PropertyTypeEnum.String, 1))
            };

            // Opened with an explicit code and no position, 770 becomes a top-level group whose
            // code prefixes its children's codes.
            Assert.Equal(1, InsertOrUpdate("770", "اشخاص", "", 0, 0, out string message, out HesabM parent));
            // Only the first child gets opening amounts (500 debit, 200 credit) and the property;
            // the other ten open empty.
            Assert.Equal(1, InsertOrUpdate("", "شخص 1", "770", 500, 200, out message, out HesabM first, properties, values));
            // From the eleventh child on, unpadded codes would sort out of order and reuse a code.
            for (int i = 2; i <= 11; i++)
                Assert.Equal(1, InsertOrUpdate("", "شخص " + i, "770", 0, 0, out message, out _));

            using (var db = new DataContext(data.ConnectionString))
            {
                // Codes are ordered as strings, so the expected sequence also pins the three-digit
                // child part: the eleventh child is "770" + 11.ToString("000"), that is 770011,
                // and it sorts after 770010.
                var children = db.Hesabs.Where(h => h.ParentID == parent.ID).OrderBy(h => h.Code).ToList();
                Assert.Equal(Enumerable.Range(1, 11).Select(i => "770" + i.ToString("000")), children.Select(h => h.Code));
                Assert.Equal(Enumerable.Range(1, 11).Select(i => "شخص " + i), children.Select(h => h.Name));
                // Include loads the parent with the account, so GetHesabNameWithParentsNames has
                // the group's name to join to the child's with " > ".
                Assert.Equal("اشخاص > شخص 1", db.Hesabs.Include(h => h.Parent).Single(h => h.Code == "770001").GetHesabNameWithParentsNames());
                Assert.Equal("آبی", db.HesabSpacialProperties.Single(p => p.HesabID == first.ID).Value);

                // Both opening amounts given: the debit is posted, against the opening capital.
                var lines = db.SanadDetails.Include(d => d.Hesab).Where(d => d.SanadTitle.Details.Any(x => x.HesabID == first.ID)).ToList();
                // The query takes every line of any voucher touching the first child. Two lines in
                // all, each with Fee 500, show that the 200 credit was left out, not netted
                // against the debit to give 300.
                Assert.Equal(2, lines.Count);
                Assert.True(lines.Single(d => d.HesabID == first.ID).IsBedehkar);
                Assert.False(lines.Single(d => d.Hesab.Code == "3030001").IsBedehkar);
                Assert.All(lines, d => Assert.Equal(500m, d.Fee));
            }
        }

        [Fact]
        public void InsertOrUpdateRefusesDuplicateNamesAndParentsWithVouchersAndCanDeleteOnlyUnusedLeaves()
        {
            Assert.Equal(1, InsertOrUpdate("660", "گروه آزمون", "", 0, 0, out string message, out HesabM parent));
            // An opening debit of 100 gives this child an opening voucher, which later blocks both
            // adding children under it and deleting it.
            Assert.Equal(1, InsertOrUpdate("", "دارای سند", "660", 100, 0, out message, out HesabM used));
            // With no opening amounts this sibling has neither a voucher nor children; it takes
            // code 660002, after 660001.
            Assert.Equal(1, InsertOrUpdate("", "بدون سند", "660", 0, 0, out message, out HesabM unused));

            // A second child with the same name under the same parent returns 0, and the message
            // names the code of the account that already has the name.
            Assert.Equal(0, InsertOrUpdate("", "بدون سند", "660", 0, 0, out message, out _));
            Assert.Contains("660002", message);
            // Using the voucher-bearing child's code as position makes it the would-be parent, so
            // the helper returns -1 with the fixed message checked next.
            Assert.Equal(-1, InsertOrUpdate("", "فرزند", used.Code, 0, 0, out message, out _));
            Assert.StartsWith("به حساب کل پدر مورد نظر قبلا سند حسابداری ایجاد کرده اید.", message);

            using (var db = new DataContext(data.ConnectionString))
            {
                var helper = new HesabHelper();
                // Of the four accounts checked, CanDeleteHesab refuses the one with a voucher, the
                // parent with children and the seeded opening-capital account, and allows only the
                // leaf with neither.
                Assert.False(helper.CanDeleteHesab(used, db));
                Assert.False(helper.CanDeleteHesab(parent, db));
                Assert.False(helper.CanDeleteHesab(PublicMethods.FindHesabSarmayehAvalDoreh(db), db));
                Assert.True(helper.CanDeleteHesab(unused, db));
            }
        }

        [Fact]
        public void FixedAccountFindersFindTheSeededAccounts()
        {
            using (var db = new DataContext(data.ConnectionString))
            {
                // Each finder is checked by the code of the account it returns.
                // FindHesabhayeSandoghha returns a sequence, which holds exactly one account here.
                Assert.Equal("3030001", PublicMethods.FindHesabSarmayehAvalDoreh(db).Code);
                Assert.Equal(new[] { "30303001" }, PublicMethods.FindHesabhayeSandoghha(db).Select(h => h.Code));
                Assert.Equal("9", PublicMethods.FindHesabSanadEkhtetamieh(db).Code);
                Assert.Equal("13", PublicMethods.FindHesabSanadEftetahieh(db).Code);
                Assert.Equal("11", PublicMethods.FindHesabSudOZianSanavati(db).Code);
                Assert.Equal("11", FindHesabhayeKolByCode.FindHesabBank(db).Code);
                Assert.Equal("600", FindHesabhayeKolByCode.FindHesabForush(db).Code);
                Assert.Equal("500", FindHesabhayeKolByCode.FindHesabKharid(db).Code);
                Assert.Equal("3", FindHesabhayeKolByCode.FindHesabMojudiKalaAvaleDoreh(db).Code);
                Assert.Equal("1", FindHesabhayeKolByCode.FindSandogh(db).Code);
            }
        }

        [Fact]
        public void ManualVoucherIsSavedEditedFoundAsDuplicateAndDeleted()
        {
            using (var db = new DataContext(data.ConnectionString))
            using (var helper = new SanadHelper(data.ConnectionString))
            {
                var h = data.AddHesabs(db, "771001", "771002", "771003");
                // The date is given unpadded as 1402/2/20, yet DateShamsi reads 1402/02/20 below,
                // so the helper pads month and day before saving. Passing message as the
                // assertion's user message shows the helper's reason if the save fails.
                Assert.True(helper.SaveNewManualSanad("1402/2/20", new[] { AccountsDatabase.Row(1, h[0], 300, 0), AccountsDatabase.Row(2, h[1], 0, 300) },
                    out string message, out long id, out string number, "دستی", null), message);
                // The twin has the same date, written padded this time, and the same two rows in
                // the other order; it still gets its own id.
                Assert.True(helper.SaveNewManualSanad("1402/02/20", new[] { AccountsDatabase.Row(1, h[1], 0, 300), AccountsDatabase.Row(2, h[0], 300, 0) },
                    out message, out long twin, out _, "دستی", null), message);
                Assert.False(string.IsNullOrEmpty(number));
                var sanad = db.Sanads.Include(s => s.Details).Single(s => s.ID == id);
                Assert.Equal("1402/02/20", sanad.DateShamsi);
                // Debit 300 against credit 300 marks the voucher balanced; the next test shows
                // that an unbalanced voucher is still saved but left unmarked.
                Assert.True(sanad.IsManual && sanad.IsMovazeneh);
                Assert.Equal(FormTypeE.SanadDasti, sanad.FormType);
                // Ordering the details by OrderID gives back the row order: row 1 debits h[0] and
                // row 2 credits h[1].
                Assert.Equal(new[] { (h[0].ID, true), (h[1].ID, false) }, sanad.Details.OrderBy(d => d.OrderID).Select(d => (d.HesabID, d.IsBedehkar)));

                // GetDuplicatedSanads yields pairs keyed by date whose values are pairs keyed by
                // voucher id. Both vouchers are listed under 1402/02/20 although their rows come
                // in another order.
                var duplicates = helper.GetDuplicatedSanads().Single(p => p.Key == "1402/02/20").Value;
                Assert.Equal(new[] { id, twin }, duplicates.Select(p => p.Key).OrderBy(k => k));
                // Being duplicates does not make them share a number.
                Assert.NotEqual(number, db.Sanads.Find(twin).SanadID);

                // The update replaces the date, the rows and the description: the reread finds
                // h[2] and h[1] at 120 in place of h[0] and h[1] at 300, and the date padded to
                // 1402/02/21.
                Assert.True(helper.UpdateManualSanad(id, "1402/2/21", new ObservableCollection<NewAddEditManualSanadM>
                    { AccountsDatabase.Row(1, h[2], 120, 0), AccountsDatabase.Row(2, h[1], 0, 120) }, out message, "ویرایش", null), message);
                // After this delete no voucher described "دستی" is left, since the update gave the
                // first voucher a new description.
                Assert.True(helper.DeleteSanad(twin, out message, null), message);
            }
            // A fresh context reads from the database, whereas the first context still tracks the
            // original voucher and its details, and Find would return those without a query.
            using (var db = new DataContext(data.ConnectionString))
            {
                var sanad = db.Sanads.Include(s => s.Details).Single(s => s.ID != 0 && s.Tozihat == "ویرایش");
                Assert.Equal("1402/02/21", sanad.DateShamsi);
                Assert.Equal(new[] { ("771003", 120m, true), ("771002", 120m, false) },
                    sanad.Details.OrderBy(d => d.OrderID).Select(d => (db.Hesabs.Find(d.HesabID).Code, d.Fee, d.IsBedehkar)));
                Assert.False(db.Sanads.Any(s => s.Tozihat == "دستی"));
            }
        }

        [Fact]
        public void ManualVoucherRefusesRowsWithoutAmountOrAccountAndMarksAnUnbalancedOne()
        {
            using (var db = new DataContext(data.ConnectionString))
            using (var helper = new SanadHelper(data.ConnectionString))
            {
                var h = data.AddHesabs(db, "772001", "772002");
                // A row with neither amount stops the save: the result is false, id comes back -1,
                // and the message names the row by its Radif.
                Assert.False(helper.SaveNewManualSanad("1402/03/01", new[] { AccountsDatabase.Row(1, h[0], 10, 0), AccountsDatabase.Row(2, h[1], 0, 0) },
                    out string message, out long id, out _, "", null));
                Assert.Equal(("مبلغ ردیف 2", -1L), (message, id));
                Assert.False(helper.SaveNewManualSanad("1402/03/01", new[] { AccountsDatabase.Row(1, null, 10, 0) }, out message, out id, out _, "", null));
                Assert.Equal("انتخاب حساب ردیف 1", message);

                // Debit 10 against credit 9 is still saved; only the balance flag shows the gap.
                Assert.True(helper.SaveNewManualSanad("1402/03/01", new[] { AccountsDatabase.Row(1, h[0], 10, 0), AccountsDatabase.Row(2, h[1], 0, 9) },
                    out message, out id, out _, "", null), message);
                Assert.False(db.Sanads.Find(id).IsMovazeneh);

                // A row with both amounts posts each on its own side; a save the database refuses
                // leaves nothing behind for the next one.
                Assert.False(helper.SaveNewManualSanad("1402/03/02", new[] { AccountsDatabase.Row(1, new HesabM { ID = -7 }, 5, 0) }, out message, out id, out _, "", null));
                // Row 1 carries a 10 debit and a 4 credit on the same account; with row 2's 6
                // credit, debits and credits both total 10.
                Assert.True(helper.SaveNewManualSanad("1402/03/02", new[] { AccountsDatabase.Row(1, h[0], 10, 4), AccountsDatabase.Row(2, h[1], 0, 6) },
                    out message, out id, out _, "", null), message);
                // The anonymous projection runs in SQL, and AsEnumerable then builds the value
                // tuples in memory, since an expression tree cannot contain a tuple literal. Row 1
                // comes back split into a 10 debit line and a 4 credit line on h[0], ahead of row
                // 2's 6 credit.
                Assert.Equal(new[] { (h[0].ID, 10m, true), (h[0].ID, 4m, false), (h[1].ID, 6m, false) },
                    db.SanadDetails.Where(d => d.SanadTitleID == id).OrderBy(d => d.OrderID).Select(d => new { d.HesabID, d.Fee, d.IsBedehkar }).AsEnumerable().Select(d => (d.HesabID, d.Fee, d.IsBedehkar)));
            }
        }

        [Fact]
        public void LedgerPagesCarryThePriorBalanceAndShowManualLinesInDetail()
        {
            using (var db = new DataContext(data.ConnectionString))
            using (var helper = new SanadHelper(data.ConnectionString))
            {
                var h = data.AddHesabs(db, "773001", "773002");
                // The first voucher debits h[0] twice, 100 and 50, against one 150 credit on h[1];
                // the second moves 400 back from h[0] to h[1].
                Assert.True(helper.SaveNewManualSanad("1402/04/01", new[] { AccountsDatabase.Row(1, h[0], 100, 0), AccountsDatabase.Row(2, h[0], 50, 0), AccountsDatabase.Row(3, h[1], 0, 150) },
                    out string message, out _, out _, "", null), message);
                Assert.True(helper.SaveNewManualSanad("1402/04/02", new[] { AccountsDatabase.Row(1, h[1], 400, 0), AccountsDatabase.Row(2, h[0], 0, 400) },
                    out message, out _, out _, "", null), message);

                var ledger = new HesabHelper();
                // Without the detail flag, the two debits of the manual voucher come back as one
                // 150 line, so h[0] shows one line per voucher here.
                var all = ledger.GetKardeksDetailOfHesab(db, h[0], out decimal bedehi, out decimal bestani, out long count);
                Assert.Equal(new[] { (150m, 0m), (0m, 400m) }, all.Select(r => (r.Bedehkar, r.Bestankar)));
                // With _IsManualSanadInDetails the 100 and 50 stay separate, and 0 with -1 returns
                // all three lines.
                var detailed = ledger.GetKardeksDetailOfHesab(db, h[0], out bedehi, out bestani, out count, 0, -1, _IsManualSanadInDetails: true);
                Assert.Equal(new[] { (100m, 0m), (50m, 0m), (0m, 400m) }, detailed.Select(r => (r.Bedehkar, r.Bestankar)));

                // For h[1], the arguments 1 and 1 return only its second line, which keeps Radif
                // 2. The out values carry what lies before that page (150 credited, nothing
                // debited) and a count of 2 for all the account's lines. The tuple lists bestani
                // first.
                var page = ledger.GetKardeksDetailOfHesab(db, h[1], out bedehi, out bestani, out count, 1, 1);
                Assert.Equal((150m, 0m, 2L), (bestani, bedehi, count));
                Assert.Equal(new[] { (2, 400m) }, page.Select(r => (r.Radif, r.Bedehkar)));
            }
        }

        [Fact]
        public void LedgerPrintRunsTheBalanceFromTheCreditCarriedOntoTheSecondPage()
        {
            using (var db = new DataContext(data.ConnectionString))
            using (var helper = new SanadHelper(data.ConnectionString))
            {
                // 774 is added third and becomes the parent of 774001, so the printed name reads
                // "حساب 774 > حساب 774001".
                var h = data.AddHesabs(db, "774001", "774002", "774");
                // AddHesabs sets no parent, so the link is made by the navigation property and
                // saved here.
                h[0].Parent = h[2];
                db.SaveChanges(1);
                // Forty-one credit lines of 10 on h[0] are balanced by one 410 debit on h[1], all
                // in one voucher.
                var rows = Enumerable.Range(1, 41).Select(i => AccountsDatabase.Row(i, h[0], 0, 10)).Concat(new[] { AccountsDatabase.Row(42, h[1], 410, 0) });
                Assert.True(helper.SaveNewManualSanad("1402/05/01", rows, out string message, out _, out _, "", null), message);

                // In this build StiReport keeps registered business objects and variables and only
                // flags itself rendered, so the test reads back what the helper handed it. User 1
                // is the seeded user.
                var report = new LorviTra.Helpers.HesabHelper().GetPrintReport(h[0].ID, false, false, false, false, false, false, false, false, true, false, false,
                    "", "", 2, 2, 1, true, data.ConnectionString, db.Users.Find(1));
                // The key must match the registered name exactly, spelling included.
                var page = (List<KardeksDetailForPrintM>)report.BusinessObjectsStore["KardexDetailForPrinitList"];
                // The single printed row's remaining balance of 410 fits the 400 carried from
                // forty earlier credits of 10, which SumAlbaghi reports, plus the row's own 10.
                Assert.Equal((410m, (byte)2), (page.Single().Albaghi, page.Single().Tashkhis));
                Assert.Equal(400m, report.Dictionary.Variables["SumAlbaghi"]);
                Assert.Equal("حساب 774 > حساب 774001", report.Dictionary.Variables["HesabName"]);
                Assert.True(report.IsRendered);
            }
        }

        [Fact]
        public void TrialBalanceLineSumsAnAccountOrItsSubtree()
        {
            using (var db = new DataContext(data.ConnectionString))
            using (var helper = new SanadHelper(data.ConnectionString))
            {
                // 775001 and 775002 get no Parent here, so they are tied to 775 only by their
                // codes.
                var h = data.AddHesabs(db, "775", "775001", "775002");
                // The June voucher debits 775001 by 700 against credits of 300 to 775002 and 400
                // to 775 itself.
                Assert.True(helper.SaveNewManualSanad("1402/06/01", new[] { AccountsDatabase.Row(1, h[1], 700, 0), AccountsDatabase.Row(2, h[2], 0, 300), AccountsDatabase.Row(3, h[0], 0, 400) },
                    out string message, out _, out _, "", null), message);
                // The July voucher moves 50 from 775001 to 775002 and falls outside the June range
                // used below.
                Assert.True(helper.SaveNewManualSanad("1402/07/01", new[] { AccountsDatabase.Row(1, h[2], 50, 0), AccountsDatabase.Row(2, h[1], 0, 50) },
                    out message, out _, out _, "", null), message);

                var taraz = new HesabHelper();
                // For 775001 alone over all dates: V2 debit 700, V3 credit 50, and the 650 excess
                // of debit lands in V4, leaving V5 at 0.
                var one = taraz.CalcTarazItemOfHesab(h[1], db, false, false);
                Assert.Equal((700m, 50m, 650m, 0m), (one.V2, one.V3, one.V4, one.V5));
                // With the subtree flag and June only, 775's own line counts beside both
                // children's: debits 700 and credits 300 + 400 = 700, so both balances are 0.
                // Without 775's line the credits would be only 300.
                var tree = taraz.CalcTarazItemOfHesab(h[0], db, false, true, "1402/06/01", "1402/06/30");
                Assert.Equal((700m, 700m, 0m, 0m), (tree.V2, tree.V3, tree.V4, tree.V5));
            }
        }

        [Fact]
        public void OwnBankAccountOpensItsLinkedAccountsAndOpeningVoucherAndIsRenamedAndDeleted()
        {
            using (var helper = new HesabBankiHelper(data.ConnectionString))
            {
                BankM bank;
                using (var db = new DataContext(data.ConnectionString))
                    bank = db.Banks.First(b => b.Name == "ملت");
                // The trailing space is trimmed: the stored number is found below as "123-45", and
                // a later insert of "123-45" is refused as a duplicate. The 1000 opening amount
                // gives this account an opening voucher.
                Assert.True(helper.InsertMyHesabBanki("123-45 ", "شرکت", bank, "مرکزی", 1000, "", null, out string message), message);
                // With no opening amount this account has no voucher, and it is the one deleted
                // later.
                Assert.True(helper.InsertMyHesabBanki("678", "شرکت", bank, "", 0, "", null, out message), message);
                Assert.False(helper.InsertMyHesabBanki("123-45", "دیگری", bank, "", 0, "", null, out message));
                Assert.Equal("این شماره حساب قبلا ثبت شده است", message);

                using (var db = new DataContext(data.ConnectionString))
                {
                    var first = db.HesabhayeBanki.Single(b => b.ShomarehHesab == "123-45");
                    var second = db.HesabhayeBanki.Single(b => b.ShomarehHesab == "678");
                    // Both bank accounts open seven linked accounts whose codes differ only in
                    // their ending, 1 or 01 for the first and 2 or 02 for the second, as in 101
                    // and 102.
                    Assert.Equal(new[] { "101", "201", "203010101", "203020101", "203040101", "301", "501" }, db.Hesabs.Where(x => x.RelatedHesabBankiID == first.ID).Select(x => x.Code).OrderBy(c => c));
                    Assert.Equal(new[] { "102", "202", "203010102", "203020102", "203040102", "302", "502" }, db.Hesabs.Where(x => x.RelatedHesabBankiID == second.ID).Select(x => x.Code).OrderBy(c => c));
                    // The 1000 opening amount is debited to linked account 101 and credited to the
                    // seeded capital account 3030001.
                    var lines = db.SanadDetails.Include(d => d.Hesab).Where(d => d.SanadTitle.Details.Any(x => x.Hesab.Code == "101")).ToList();
                    Assert.Equal(new[] { ("101", true), ("3030001", false) }, lines.OrderBy(d => d.Hesab.Code).Select(d => (d.Hesab.Code, d.IsBedehkar)));
                    Assert.All(lines, d => Assert.Equal(1000m, d.Fee));

                    // Changing the branch to "بازار" renames the linked accounts, as the names
                    // reread below show.
                    Assert.True(helper.UpdateMyHesabBanki(first, "123-45", "شرکت", bank, "بازار", "", null, out message), message);
                    // The first account is refused because of its opening voucher; the second,
                    // with none, is deleted together with linked accounts such as 102 and
                    // 203010102.
                    Assert.False(helper.DeleteMyHesabBanki(first, null, out message));
                    Assert.Equal("این حساب بانکی دارای عملیات چک یا سند است و قابل حذف نیست", message);
                    Assert.True(helper.DeleteMyHesabBanki(second, null, out message), message);
                }
                using (var db = new DataContext(data.ConnectionString))
                {
                    Assert.Equal("حسابهای بانکی ملت شعبه بازار 123-45", db.Hesabs.Single(x => x.Code == "101").Name);
                    // 203040101 is named after its parent 2030401, with bank, branch and number
                    // appended.
                    Assert.Equal(db.Hesabs.Single(x => x.Code == "2030401").Name + " ملت شعبه بازار 123-45", db.Hesabs.Single(x => x.Code == "203040101").Name);
                    Assert.False(db.HesabhayeBanki.Any(b => b.ShomarehHesab == "678"));
                    Assert.False(db.Hesabs.Any(x => x.Code == "102" || x.Code == "203010102"));
                }
            }
        }

        [Fact]
        public void UserIsSavedWithHashedPasswordAndAccessModesAndLogsInOnlyWithItsPassword()
        {
            // The modes are read back ordered by Item1, so this list is given in that order.
            var modes = new List<Tuple<int, int, int, int>> { Tuple.Create(2, 5, 1, 0), Tuple.Create(3, 6, 0, 1) };
            var users = new UsersHelper();
            using (var db = new DataContext(data.ConnectionString))
            {
                var user = new UserM { UserName = "kasir", Password = "1234", Name = "صندوق", LastName = "دار", Access = new string('0', 100) };
                // User 1 is passed as the one making the change; the password goes in plain and is
                // stored hashed, as the reread shows.
                Assert.True(users.SaveChanges(user, db, out string error, db.Users.Find(1), modes), error);
                // A second user with the same UserName is refused with the error "تکراری".
                Assert.False(users.SaveChanges(new UserM { UserName = "kasir", Password = "1", Name = "", LastName = "", Access = "" }, db, out error, null, null));
                Assert.Equal("تکراری", error);

                user.Name = "صندوقدار";
                // The same entity is saved again with null modes. The reread shows the earlier
                // modes kept and the password still matching 1234, so this resave neither drops
                // the modes nor spoils the stored hash.
                Assert.True(users.SaveChanges(user, db, out error, db.Users.Find(1), null), error);
            }
            using (var db = new DataContext(data.ConnectionString))
            {
                // FindUser returns the user for the right password and null for a wrong one, as
                // the 12345 attempt shows.
                var user = users.FindUser("kasir", "1234", db);
                Assert.Equal("صندوقدار", user.Name);
                Assert.Equal(CommonLib.HashHelper.HashString("1234"), user.Password);
                Assert.Null(users.FindUser("kasir", "12345", db));
                Assert.Equal(modes, PublicMethods.ReadAllUserMobileFactorAccessModes(db, user).OrderBy(m => m.Item1));
            }
        }

        [Fact]
        public void EachSettingReadsBackWhatItsSetterWrote()
        {
            using (var db = new DataContext(data.ConnectionString))
            {
                var user = db.Users.Find(1);
                var cs = data.ConnectionString;
                // Runs the setter, then compares what the reader returns. T is inferred from
                // expected and the reader, so the two must agree on type, and Assert.Equal
                // compares arrays and lists element by element.
                void Check<T>(T expected, Action set, Func<T> read) { set(); Assert.Equal(expected, read()); }
                // One template choice serves every print-template setting; KeyValuePair compares
                // by key and value.
                var template = new KeyValuePair<int, string>(1, "a.mrt");

                Check("شرکت", () => PublicMethods.SetCustomerCompanyName("شرکت", db, user), () => PublicMethods.ReadCustomerCompanyName(db));
                Check("123", () => PublicMethods.SetCustomerCompanyCodeEghtesadi("123", db, user), () => PublicMethods.ReadCustomerCompanyCodeEghtesadi(db));
                Check("سر", () => PublicMethods.SetPrintHeader("سر", db, user), () => PublicMethods.ReadPrintHeader(db));
                Check("پا", () => PublicMethods.SetPrintFooter("پا", db, user), () => PublicMethods.ReadPrintFooter(db));
                Check("توضیح", () => PublicMethods.SetFactorForushCommonTozihat("توضیح", db, user), () => PublicMethods.ReadFactorForushCommonTozihat(db));
                Check(new byte[] { 1, 2 }, () => PublicMethods.SetCustomerCompanyLogo(new byte[] { 1, 2 }, db, user), () => PublicMethods.ReadCustomerCompanyLogo(db));
                Check(2, () => PublicMethods.SetDefaultIDSanadGenerationTypeIndex(2, db, user), () => PublicMethods.ReadDefaultIDSanadGenerationTypeIndex(db));
                Check(1.5m, () => PublicMethods.SetDefaultKarmozdForushAghsati(1.5m, db, user), () => PublicMethods.ReadDefaultKarmozdForushAghsati(db));
                // The setter takes 3 and the reader gives 3m, so the percentage comes back as a
                // decimal.
                Check(3m, () => PublicMethods.SetDarsadPublicTakhfif(3, db, user), () => PublicMethods.ReadDarsadPublicTakhfif(db));
                Check(9m, () => PublicMethods.SetDarsadPublicMaliat(9, db, user), () => PublicMethods.ReadDarsadPublicMaliat(db));
                Check(1m, () => PublicMethods.SetDarsadPublicAvarez(1, db, user), () => PublicMethods.ReadDarsadPublicAvarez(db));
                // These settings store a code but read back an account, so each code used must
                // name an existing account for .Code to have something to read.
                Check("600", () => PublicMethods.SetSpacialHesabBedehkarTakhfif("600", db, user), () => PublicMethods.ReadSpacialHesabBedehkarTakhfif(db).Code);
                Check("500", () => PublicMethods.SetSpacialHesabBestankarTakhfif("500", db, user), () => PublicMethods.ReadSpacialHesabBestankarTakhfif(db).Code);
                Check("1", () => PublicMethods.SetSpacialHesabBedehkarMaliat("1", db, user), () => PublicMethods.ReadSpacialHesabBedehkarMaliat(db).Code);
                Check("2", () => PublicMethods.SetSpacialHesabBestankarMaliat("2", db, user), () => PublicMethods.ReadSpacialHesabBestankarMaliat(db).Code);
                Check("3", () => PublicMethods.SetSpacialHesabBedehkarAvarez("3", db, user), () => PublicMethods.ReadSpacialHesabBedehkarAvarez(db).Code);
                Check("5", () => PublicMethods.SetSpacialHesabBestankarAvarez("5", db, user), () => PublicMethods.ReadSpacialHesabBestankarAvarez(db).Code);
                Check("9", () => PublicMethods.SetSpacialMarkazHazineh("9", db, user), () => PublicMethods.ReadSpacialMarkazHazineh(db).Code);
                Check("11", () => PublicMethods.SetSpacialMarkazDaramad("11", db, user), () => PublicMethods.ReadSpacialMarkazDaramad(db).Code);
                // A Mosharekat setter is checked against a Vasete reader, so both names reach the
                // same setting.
                Check("13", () => PublicMethods.SetHesabMosharekatHagholAmalkari("13", db, user), () => PublicMethods.ReadHesabVaseteHagholAmalkari(db).Code);
                Check("600", () => PublicMethods.SetDaramadMosharekatHagholAmalkari("600", db, user), () => PublicMethods.ReadDaramadMosharekatHagholAmalkari(db).Code);
                Check("500", () => PublicMethods.SetHazinehMosharekatHagholAmalkari("500", db, user), () => PublicMethods.ReadHazinehMosharekatHagholAmalkari(db).Code);
                // The reader returns a three-part tuple whose middle item is an account; the
                // lambda reduces it to the account's code.
                Check((true, "600", 2.5m), () => PublicMethods.SetDefaltHesabHagholAmalkari(true, "600", 2.5m, db, user),
                    () => { var t = PublicMethods.ReadDefaultHesabHagholAmalkari(db); return (t.Item1, t.Item2.Code, t.Item3); });
                Check(true, () => PublicMethods.SetBarcodeVazniEnabled(true, db, user), () => PublicMethods.ReadBarcodeVazniEnabled(db));
                Check("27", () => PublicMethods.SetShenasehBarcodeVazniValue("27", db, user), () => PublicMethods.ReadShenasehBarcodeVazniValue(db));
                Check(1, () => PublicMethods.SetShenasehBarcodeVazniIndex(1, db, user), () => PublicMethods.ReadShenasehBarcodeVazniIndex(db));
                Check(3, () => PublicMethods.SetBarcodeVazniCodeKalaIndex(3, db, user), () => PublicMethods.ReadBarcodeVazniCodeKalaIndex(db));
                Check(5, () => PublicMethods.SetBarcodeVazniCodeKalaLength(5, db, user), () => PublicMethods.ReadBarcodeVazniCodeKalaLength(db));
                Check(8, () => PublicMethods.SetBarcodeVazniVaznAsliIndex(8, db, user), () => PublicMethods.ReadBarcodeVazniVaznAsliIndex(db));
                Check(2, () => PublicMethods.SetBarcodeVazniVaznAsliLength(2, db, user), () => PublicMethods.ReadBarcodeVazniVaznAsliLength(db));
                Check(10, () => PublicMethods.SetBarcodeVazniAsharVaznIndex(10, db, user), () => PublicMethods.ReadBarcodeVazniAsharVaznIndex(db));
                Check(3, () => PublicMethods.SetBarcodeVazniAsharVaznLength(3, db, user), () => PublicMethods.ReadBarcodeVazniAsharVaznLength(db));
                Check(13, () => PublicMethods.SetBarcodeVazniFeeVahedIndex(13, db, user), () => PublicMethods.ReadBarcodeVazniFeeVahedIndex(db));
                Check(6, () => PublicMethods.SetBarcodeVazniFeeVahedLength(6, db, user), () => PublicMethods.ReadBarcodeVazniFeeVahedLength(db));
                Check("[S1]", () => PublicMethods.SetFormulTolidNameHesab("[S1]", db, user), () => PublicMethods.ReadFormulTolidNameHesab(db));
                // The sales-invoice serial settings take the connection string, not the context.
                Check(2, () => PublicMethods.SetSerialFactorForushTypeIndex(cs, 2, user), () => PublicMethods.ReadSerialFactorForushTypeIndex(cs));
                // The value read is one more than the value set: 40 gives 41 here, and 7 gives 8
                // below.
                Check(41L, () => PublicMethods.SetSerialFactorForushMarkazi(cs, 40, 1), () => PublicMethods.ReadSerialFactorForushMarkazi(cs, 1));
                Check(8L, () => PublicMethods.SetSerialFactorForushKarbar(cs, 7, 1), () => PublicMethods.ReadSerialFactorForushKarbar(cs, 1));
                Check(2, () => PublicMethods.SetDefaltSmsServiceIndex(db, 2, user), () => PublicMethods.ReadDefaultSmsServiceIndex(db));
                Check(new KeyValuePair<string, string>("http://127.0.0.1", "3000"), () => PublicMethods.SetDefaltSmsServiceUrl(db, "http://127.0.0.1", "3000", user),
                    () => PublicMethods.ReadDefaultSmsServiceUrl(db));
                Check(new KeyValuePair<string, string>("u", "p"), () => PublicMethods.SetDefaltSmsServiceLoginInfo(db, "u", "p", user), () => PublicMethods.ReadDefaultSmsServiceLoginInfo(db));
                Check(db.Anbars.First().ID, () => PublicMethods.SetDefaultAnbarID(db.Anbars.First().ID, db, user), () => PublicMethods.ReadDefaultAnbar(db, user).ID);
                Check(4L, () => PublicMethods.SetDefaultPosID(4, db, user), () => PublicMethods.ReadDefaultPosID(db, user));
                Check("111001", () => PublicMethods.SetDefaultSandoghCode("111001", db, user), () => PublicMethods.ReadDefaultSandogh(db, user).Code);
                // These setters take the connection string, while their readers take the context.
                Check(6L, () => PublicMethods.Pardakht_SetDefaultHesabBankiID(6, cs, user), () => PublicMethods.Pardakht_ReadDefaultHesabBankiID(db, user));
                Check(7L, () => PublicMethods.Daryaft_SetDefaultHesabBankiID(7, cs, user), () => PublicMethods.Daryaft_ReadDefaultHesabBankiID(db, user));
                Check(5, () => PublicMethods.SetDefaultDaysBeforCheckDateForAlert(5, db, user), () => PublicMethods.ReadDefaultDaysBeforCheckDateForAlert(db, user));
                // 15.5 is read back as 16, so the stored value is rounded to a whole number. Set
                // again to 30 further down, it reads 30, the later call replacing the earlier one.
                Check(new KeyValuePair<bool, double>(true, 16), () => PublicMethods.SetMonitoringKardeksKalaState(true, 15.5, db, user), () => PublicMethods.ReadMonitoringKardeksKalaState(db, user));
                Check(LorviTra.Enums.FactorForushSizeEnum.ISO_A4, () => PublicMethods.SetDefaultFactorForushPageSize(LorviTra.Enums.FactorForushSizeEnum.ISO_A4, db, user), () => PublicMethods.ReadDefaultFactorForushPageSize(db, user));
                Check(template, () => PublicMethods.SetOlguyeChapFactorA4(1, "a.mrt", db, user), () => PublicMethods.ReadOlguyeChapFactorA4(db, user));
                Check(template, () => PublicMethods.SetOlguyeChapFactorA5(1, "a.mrt", db, user), () => PublicMethods.ReadOlguyeChapFactorA5(db, user));
                Check(template, () => PublicMethods.SetOlguyeChapFactorFish(1, "a.mrt", db, user), () => PublicMethods.ReadOlguyeChapFactorFish(db, user));
                Check(template, () => PublicMethods.SetOlguyeChapHavalehAnbar(1, "a.mrt", db, user), () => PublicMethods.ReadOlguyeChapHavalehAnbar(db, user));
                Check(template, () => PublicMethods.SetKardeksHesab(1, "a.mrt", db, user), () => PublicMethods.ReadKardeksHesab(db, user));
                Check(template, () => PublicMethods.SetKardeksKala(1, "a.mrt", db, user), () => PublicMethods.ReadKardeksKala(db, user));
                Check(template, () => PublicMethods.SetDaryaftYaPardakhtVajh(1, "a.mrt", db, user), () => PublicMethods.ReadDaryaftYaPardakhtVajh(db, user));
                Check(template, () => PublicMethods.SetEsterdadYaOudatVajh(1, "a.mrt", db, user), () => PublicMethods.ReadEsterdadYaOudatVajh(db, user));
                Check(template, () => PublicMethods.SetSafiBarnameh(1, "a.mrt", db, user), () => PublicMethods.ReadSafiBarnameh(db, user));
                Check(template, () => PublicMethods.SetKardeksHesabInDetails(1, "a.mrt", db, user), () => PublicMethods.ReadKardeksHesabInDetails(db, user));
                Check(template, () => PublicMethods.SetAnbargardani(1, "a.mrt", db, user), () => PublicMethods.ReadAnbargardani(db, user));
                Check(template, () => PublicMethods.SetSanadHesabdari(1, "a.mrt", db, user), () => PublicMethods.ReadSanadHesabdari(db, user));
                Check(template, () => PublicMethods.SetPrintGozareshChecksTemplate(1, "a.mrt", db, user), () => PublicMethods.ReadPrintGozareshChecksTemplate(db, user));
                Check(template, () => PublicMethods.SetPrintGozareshTaraznamehTemplate(1, "a.mrt", db, user), () => PublicMethods.ReadPrintGozareshTaraznamehTemplate(db, user));
                Check(template, () => PublicMethods.SetPrintGozareshKholasehHesabhaTemplate(1, "a.mrt", db, user), () => PublicMethods.ReadPrintGozareshKholasehHesabhaTemplate(db, user));
                Check(true, () => PublicMethods.SetTajmieKalaTekrariDarSabteFactorState(true, db, user), () => PublicMethods.ReadTajmieKalaTekrariDarSabteFactorState(db, user));
                Check(true, () => PublicMethods.SetEnableFactorForushForForushgah(true, db, user), () => PublicMethods.ReadEnableFactorForushForForushgah(db, user));
                Check(true, () => PublicMethods.SetEnablePrintHavalehAnbar(true, db, user), () => PublicMethods.ReadEnablePrintHavalehAnbar(db, user));
                // Setting an index reads back as an enabled flag paired with that index.
                Check(new KeyValuePair<bool, int>(true, 2), () => PublicMethods.SetAlertFeeForushKamtarAzIndex(2, db, user), () => PublicMethods.ReadAlertFeeForushKamtarAzIndex(db, user));
                // Some settings are kept per form type, which is passed to both setter and reader.
                Check(true, () => PublicMethods.SetEnableBazaryabForush(true, TypeMojudiat.FactorForush, db, user), () => PublicMethods.ReadEnableBazaryabForush(db, TypeMojudiat.FactorForush, user));
                Check(true, () => PublicMethods.SetIsDarkPalette(true, db, user), () => PublicMethods.ReadIsDarkPalette(db, user));
                Check(2, () => PublicMethods.SetDefaultViewIndex(2, db, TypeMojudiat.FactorKharid, user), () => PublicMethods.ReadDefaultViewIndex(db, TypeMojudiat.FactorKharid, user));
                Check(true, () => PublicMethods.SetEnableSearchKalaWithFeeForush4(true, db, TypeMojudiat.FactorForush, user), () => PublicMethods.ReadEnableSearchKalaWithFeeForush4(db, TypeMojudiat.FactorForush, user));
                // Width 120 for column "Name" at index 3 reads back as the pair (3, 120).
                Check(new KeyValuePair<int, double>(3, 120), () => PublicMethods.SetColumnSize("Name", 120, 3, TypeMojudiat.FactorForush, db, user),
                    () => PublicMethods.ReadColumnSize(db, "Name", TypeMojudiat.FactorForush, user));
                Check(4, () => PublicMethods.SetFactorBeginPoint(4, TypeMojudiat.FactorForush, db, user), () => PublicMethods.ReadFactorBeginPoint(db, TypeMojudiat.FactorForush, user));
                Check(new[] { "600", "500" }, () => PublicMethods.SetFavoriteHesabsCode(new List<string> { "600", "500" }, db, user),
                    () => PublicMethods.ReadFavoriteHesabsCode(db, user).Select(p => p.Value).ToArray());
                // The favourite goods go under group "g", and the reader's Item3 gives their codes
                // in the order set.
                Check(new[] { "k1", "k2" }, () => PublicMethods.SetFavoriteKalasCode("g", new List<string> { "k1", "k2" }, db, user),
                    () => PublicMethods.ReadFavoriteKalasCode(db, user).Select(p => p.Item3).ToArray());
                Check(new List<string> { "3", "7" }, () => PublicMethods.SetAshkhasFavoriteParents(new List<string> { "3", "7" }, db, user), () => PublicMethods.ReadAshkhasFavoriteParents(db, user));
                Check(new KeyValuePair<bool, double>(true, 30), () => PublicMethods.SetMonitoringKardeksKalaState(true, 30, db, user), () => PublicMethods.ReadMonitoringKardeksKalaState(db, user));
                // The reader returns the enabled flag and yields the prefix 98 through an out
                // parameter; the lambda packs both into one tuple.
                Check((true, 98m), () => PublicMethods.SetCallerIDEnabled(true, db, user, 98), () => (PublicMethods.ReadCallerIDEnabled(db, user, out decimal pish), pish));
                Check(3, () => PublicMethods.SetDefaultDashboardPageIndex(3, db, user), () => PublicMethods.ReadDefaultDashboardPageIndex(db, user));
                // The Samane settings take a plain 1 where the others take the user object.
                Check(2, () => PublicMethods.SetDefaultSamaneForushFeeIndex(2, 1, db, 1), () => PublicMethods.ReadDefaultSamaneForushFeeIndex(db, 1));
                // The arguments 1, 100 and 1 read back as Tuple(1, 100), so the third argument is
                // not part of the result.
                Check(Tuple.Create(1, 100), () => PublicMethods.SetDefaultSamaneForushSerialMode(1, 100, 1, db, 1), () => PublicMethods.ReadDefaultSamaneForushSerialMode(db, 1));
                Check("s.mrt", () => PublicMethods.SetOlguyeChapSamaneFactorForush("s.mrt", db, 1), () => PublicMethods.ReadOlguyeChapSamaneFactorForush(db, 1));
                Check("h.mrt", () => PublicMethods.SetOlguyeChapSamaneHavalehForush("h.mrt", db, 1), () => PublicMethods.ReadOlguyeChapSamaneHavalehForush(db, 1));
            }
        }
    }
}
