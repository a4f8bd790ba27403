/*
 * Runs the program's receipt, payment, cheque and averaging helpers against a real database.
 * ChequeDatabase rebuilds that database once for the test class and opens one bank account through
 * the program's own insert helper. Each test first sets up vouchers through Receive or Pay, which
 * assert success, then calls helpers and checks the voucher lines they post with AssertLines, in
 * any order. One serial counter in the fixture keeps account codes, cheque serials and Sayyadi IDs
 * distinct within the shared database. Refused calls are checked for a false result, their error
 * text and, where one is returned, a voucher ID of -1.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using DataAccessLib;
using DataAccessLib.Models;
using DatabaseTests;
using LorviTra.BLL.Check;
using LorviTra.Models;
using Xunit;
using CheckHelper = LorviTra.BLL.Check.Helper;
using DaryaftHelper = LorviTra.BLL.Daryaft.Helper;
using PardakhtHelper = LorviTra.BLL.Pardakht.Helper;

namespace ChequeTests
{
    /// <summary>
    /// One seeded database for the cheque tests: our bank account, opened as the program opens it,
    /// with its payable-cheques, bank and in-collection accounts. Each test opens its own customers.
    /// </summary>
    public class ChequeDatabase
    {
        /// <summary>
        /// The constructor deletes and recreates the database behind this connection string, so
        /// every test in the class starts from the same seed and then shares whatever earlier tests
        /// wrote.
        /// </summary>
        public readonly string ConnectionString = DataContextTests.ConnectionString("jobs_cheques");
        /// <summary>
        /// Read once in the constructor and only read afterwards; tests compare posted lines
        /// against these IDs.
        /// </summary>
        public readonly long HesabBankiID, PardakhtaniID, MoeinID, DarJaryanID, SandoghID, DaryaftiID, BargashtiID;
        public readonly int BankID;
        public readonly UserM User;
        /// <summary>
        /// One counter shared by NewHesab, CustomerCheque and OwnCheque, incremented on each call,
        /// so consecutive calls never reuse a number. Example: NewHesab, then CustomerCheque, then
        /// NewHesab gives codes 99001 and 99003 and Sayyadi S0000002.
        /// </summary>
        int serial;

        public ChequeDatabase()
        {
            using (var db = new DataContext(ConnectionString))
            {
                // Initialize(true) forces the initializer to run again on the fresh database; the
                // Single calls below depend on the seed it writes.
                db.Database.Delete();
                db.Database.Initialize(true);
                // Single throws unless the seed holds exactly one bank with this name, which fails
                // the whole fixture.
                var bank = db.Banks.Single(b => b.Name == "ملت");
                // The seed must hold exactly one user; every helper call in these tests passes it.
                User = db.Users.Single();
                // The bank account is opened through the program's helper, so its linked accounts
                // are created as the program creates them; the error text becomes the assert
                // message.
                using (var helper = new LorviTra.BLL.HesabBanki.Helper(ConnectionString))
                    Assert.True(helper.InsertMyHesabBanki("1001", "خودم", bank, "", 0, "", User, out string error), error);
                BankID = bank.ID; HesabBankiID = db.HesabhayeBanki.Single(h => h.ShomarehHesab == "1001").ID;
                // For each parent code in turn, finds the single account tied to the new bank
                // account under that parent. The array order fixes which ID lands in which of the
                // three fields that follow.
                var linked = new[] { "2030101", "2030201", "2030401" }.Select(code => db.Hesabs.Single(h => h.RelatedHesabBankiID == HesabBankiID && h.Parent.Code == code).ID).ToArray();
                PardakhtaniID = linked[0]; MoeinID = linked[1]; DarJaryanID = linked[2];
                // Fixed codes from the seeded chart; Single throws if the seed lacks any of them.
                SandoghID = db.Hesabs.Single(h => h.Code == "111001").ID;
                DaryaftiID = db.Hesabs.Single(h => h.Code == "1030203").ID;
                BargashtiID = db.Hesabs.Single(h => h.Code == "1040103").ID;
            }
        }

        /// <summary>
        /// Adds a bare account with code "99" plus the serial in three digits, so serial 7 gives
        /// 99007. It is saved at once and returned with its generated ID, for tests to use as a
        /// customer or supplier.
        /// </summary>
        public HesabM NewHesab(string name)
        {
            using (var db = new DataContext(ConnectionString))
            {
                var hesab = db.Hesabs.Add(new HesabM { Code = "99" + (++serial).ToString("000"), Name = name, MahiatHesab = MahiatHesab.Bedehkar_Bestankar });
                // Writes made directly in these tests pass 1 as SaveChanges' user ID argument.
                db.SaveChanges(1);
                return hesab;
            }
        }

        /// <summary>A customer's cheque on a bank account of his, as the receipt form fills it.</summary>
        public NewDaryaftCheckItemM CustomerCheque(decimal fee, string sarResid)
        {
            // Serial, Sayyadi ID and owner account number all come from this one increment.
            // Example: serial 12 gives S0000012, serial C12 and account 7712, so every customer
            // cheque has its own owner account.
            var sayyadi = "S" + (++serial).ToString("0000000");
            using (var db = new DataContext(ConnectionString))
            {
                var bank = db.Banks.Find(BankID);
                // The Sayyadi ID is set both on the item and on its cheque; the duplicate test
                // overwrites both to reproduce a repeat.
                return new NewDaryaftCheckItemM
                {
                    ShenasehSayyadi = sayyadi,
                    Check = new CheckM { Serial = "C" + serial, ShenasehSayyadi = sayyadi, TarikhSarResid = sarResid, Fee = fee, SahebHesab = new HesabBankiM { Bank = bank, IsMySelf = false, ShomarehHesab = "77" + serial, NameSahebHesab = "مشتری" } },
                };
            }
        }

        /// <summary>One of our own cheques, as the payment form fills it.</summary>
        public NewPardakhtCheckItemM OwnCheque(decimal fee, string sarResid)
        {
            // Same increment scheme with prefix M. The owner is our own bank account, loaded with
            // its Bank, so the payment helper gets the bank with it.
            var sayyadi = "M" + (++serial).ToString("0000000");
            using (var db = new DataContext(ConnectionString))
            {
                var hesabBanki = db.HesabhayeBanki.Include(h => h.Bank).Single(h => h.ID == HesabBankiID);
                return new NewPardakhtCheckItemM { ShenasehSayyadi = sayyadi, Check = new CheckM { Serial = "M" + serial, ShenasehSayyadi = sayyadi, TarikhSarResid = sarResid, Fee = fee, SahebHesab = hesabBanki } };
            }
        }

        /// <summary>
        /// Posts a receipt with no cash rows and zero in the numeric argument that carries the
        /// discount elsewhere. It asserts success and returns the voucher ID, for use as setup.
        /// </summary>
        public long Receive(HesabM from, string date, params NewDaryaftCheckItemM[] checks)
        {
            using (var helper = new DaryaftHelper(ConnectionString))
            {
                Assert.True(helper.InsertDaryaft(from, date, new List<FiveColumnM<int, decimal, HesabM, decimal, string>>(), checks, "", 0, "", "", false, null, out long sanadID, out _, out string error, User), error);
                return sanadID;
            }
        }

        /// <summary>
        /// Payment counterpart of Receive: the given cheques only, asserted to succeed, voucher ID
        /// returned.
        /// </summary>
        public long Pay(HesabM to, string date, params NewPardakhtCheckItemM[] checks)
        {
            using (var helper = new PardakhtHelper(ConnectionString))
            {
                Assert.True(helper.InsertPardakht(to, date, new List<FiveColumnM<int, decimal, HesabM, decimal, string>>(), checks, "", "", 0, "", "", false, null, out long sanadID, out _, out string error, User), error);
                return sanadID;
            }
        }

        /// <summary>
        /// Single throws if the cheque was never stored or was stored twice under one Sayyadi ID.
        /// </summary>
        public long CheckID(DataContext db, string sayyadi) => db.Checks.Single(c => c.ShenasehSayyadi == sayyadi).ID;

        /// <summary>Asserts the voucher's lines, as (account ID, debit, amount, cheque ID) in any order.</summary>
        public void AssertLines(DataContext db, long sanadID, params Tuple<long, bool, decimal, long?>[] expected)
        {
            // Lines are loaded before the tuple projection, so building tuples runs in memory.
            // Sorting both sides by their text makes the comparison ignore order while still
            // counting repeated identical lines.
            var lines = db.SanadDetails.Where(d => d.SanadTitleID == sanadID).ToList()
                .Select(d => Tuple.Create(d.HesabID, d.IsBedehkar, d.Fee, d.CheckID)).OrderBy(l => l.ToString()).ToList();
            // Tuples compare field by field, so the voucher must have exactly these lines, no more
            // and no fewer.
            Assert.Equal(expected.OrderBy(l => l.ToString()), lines);
        }

    }

    /// <summary>
    /// xUnit does not run test classes of one collection in parallel, which keeps them off the
    /// shared database at the same time.
    /// </summary>
    [Collection("Database")]
    public class ChequeTests : IClassFixture<ChequeDatabase>
    {
        readonly ChequeDatabase data;
        /// <summary>
        /// xUnit builds the fixture once and hands this same instance to each test in the class.
        /// </summary>
        public ChequeTests(ChequeDatabase data) { this.data = data; }

        /// <summary>
        /// Short form for one expected voucher line; lines not tied to a cheque leave checkID null.
        /// </summary>
        static Tuple<long, bool, decimal, long?> Line(long hesabID, bool bedehkar, decimal fee, long? checkID = null) => Tuple.Create(hesabID, bedehkar, fee, checkID);

        [Fact]
        public void InsertDaryaftPostsCashDiscountAndChequesAndRefusesARepeatedSayyadiID()
        {
            var customer = data.NewHesab("مشتری دریافت");
            var a = data.CustomerCheque(3000, "1402/02/10");
            var b = data.CustomerCheque(2000, "1402/03/10");
            using (var db = new DataContext(data.ConnectionString))
            using (var helper = new DaryaftHelper(data.ConnectionString))
            {
                // One cash row of 1000 into the SandoghID account.
                var naghd = new List<FiveColumnM<int, decimal, HesabM, decimal, string>> { new FiveColumnM<int, decimal, HesabM, decimal, string>(1, 1000, db.Hesabs.Find(data.SandoghID), 0, "") };
                // Receives 1000 cash, 50 in the discount argument and cheques of 3000 and 2000 in
                // one call.
                Assert.True(helper.InsertDaryaft(customer, "1402/1/10", naghd, new[] { a, b }, "", 50, "", "دریافت", false, null, out long sanadID, out _, out string error, data.User), error);
                long idA = data.CheckID(db, a.ShenasehSayyadi), idB = data.CheckID(db, b.ShenasehSayyadi);
                var takhfif = db.Hesabs.Single(h => h.Code == "243900").ID;
                // Each part is credited to the customer separately: 1000 + 50 + 3000 + 2000 =
                // 6050. Debits also total 6050, and the cheques share one 5000 debit with no
                // cheque ID, while the cheque IDs sit on the customer's lines.
                data.AssertLines(db, sanadID,
                    Line(data.SandoghID, true, 1000), Line(customer.ID, false, 1000),
                    Line(takhfif, true, 50), Line(customer.ID, false, 50),
                    Line(data.DaryaftiID, true, 5000), Line(customer.ID, false, 3000, idA), Line(customer.ID, false, 2000, idB));
                // The date is passed as 1402/1/10 and stored with the month padded to two digits.
                Assert.Equal("1402/01/10", db.Sanads.Find(sanadID).DateShamsi);

                // A cheque whose Sayyadi ID is already stored, or repeated in the same receipt.
                var again = data.CustomerCheque(100, "1402/02/10");
                // Reuses the Sayyadi ID of cheque a, which the receipt above already stored.
                again.ShenasehSayyadi = again.Check.ShenasehSayyadi = a.ShenasehSayyadi;
                Assert.False(helper.InsertDaryaft(customer, "1402/1/11", new List<FiveColumnM<int, decimal, HesabM, decimal, string>>(), new[] { again }, "", 0, "", "", false, null, out sanadID, out _, out error, data.User));
                // A refused receipt reports -1 as its voucher ID.
                Assert.Equal(-1, sanadID);
                // The error names the Sayyadi ID that is already in use.
                Assert.Contains(a.ShenasehSayyadi, error);
                var twin = data.CustomerCheque(100, "1402/02/10");
                var twin2 = data.CustomerCheque(100, "1402/02/10");
                twin2.ShenasehSayyadi = twin.ShenasehSayyadi;
                // Neither cheque is stored yet, but the two share one Sayyadi ID within the same
                // receipt.
                Assert.False(helper.InsertDaryaft(customer, "1402/1/11", new List<FiveColumnM<int, decimal, HesabM, decimal, string>>(), new[] { twin, twin2 }, "", 0, "", "", false, null, out sanadID, out _, out error, data.User));
                Assert.Contains(twin.ShenasehSayyadi, error);
                // None of the three refused cheques was written, counted by serial because each
                // serial is unique.
                Assert.Equal(0, db.Checks.Count(c => c.Serial == again.Check.Serial || c.Serial == twin.Check.Serial || c.Serial == twin2.Check.Serial));
            }
        }

        [Fact]
        public void InsertPardakhtPaysInCashWithOurChequeAndAPassedOnCheque()
        {
            var customer = data.NewHesab("مشتری پرداخت");
            var supplier = data.NewHesab("فروشنده");
            var received = data.CustomerCheque(1200, "1402/02/01");
            data.Receive(customer, "1402/01/05", received);
            var own = data.OwnCheque(1500, "1402/03/01");
            using (var db = new DataContext(data.ConnectionString))
            using (var helper = new PardakhtHelper(data.ConnectionString))
            {
                long receivedID = data.CheckID(db, received.ShenasehSayyadi);
                // Uses the stored cheque with its owner account and bank loaded rather than a new
                // CheckM, so the payment passes on the cheque received above.
                var passedOn = new NewPardakhtCheckItemM { ShenasehSayyadi = received.ShenasehSayyadi, Check = db.Checks.Include(c => c.SahebHesab.Bank).Single(c => c.ID == receivedID) };
                var naghd = new List<FiveColumnM<int, decimal, HesabM, decimal, string>> { new FiveColumnM<int, decimal, HesabM, decimal, string>(1, 300, db.Hesabs.Find(data.SandoghID), 0, "") };
                // Pays 300 cash, 100 in the discount argument, our 1500 cheque and the received
                // 1200 cheque.
                Assert.True(helper.InsertPardakht(supplier, "1402/01/06", naghd, new[] { own, passedOn }, "", "", 100, "", "پرداخت", false, null, out long sanadID, out _, out string error, data.User), error);
                long ownID = data.CheckID(db, own.ShenasehSayyadi);
                // Payments post their discount to account 71, while receipts post theirs to
                // 243900.
                var takhfif = db.Hesabs.Single(h => h.Code == "71").ID;
                // Supplier debits total 300 + 100 + 1500 + 1200 = 3100. Our own cheque is credited
                // to PardakhtaniID, and the passed-on cheque to DaryaftiID, the account it was
                // debited to when received. Here the cheque IDs sit on the supplier's lines.
                data.AssertLines(db, sanadID,
                    Line(supplier.ID, true, 300), Line(data.SandoghID, false, 300),
                    Line(supplier.ID, true, 100), Line(takhfif, false, 100),
                    Line(data.PardakhtaniID, false, 1500), Line(supplier.ID, true, 1500, ownID),
                    Line(data.DaryaftiID, false, 1200), Line(supplier.ID, true, 1200, receivedID));
            }
        }

        [Fact]
        public void ReceivedChequesAreDepositedCollectedCashedBouncedAndUndone()
        {
            var customer = data.NewHesab("مشتری چک");
            // Amounts 1000 to 4000, with the last two due on the same date.
            var r = new[] { data.CustomerCheque(1000, "1402/02/01"), data.CustomerCheque(2000, "1402/02/05"), data.CustomerCheque(3000, "1402/02/09"), data.CustomerCheque(4000, "1402/02/09") };
            data.Receive(customer, "1402/01/10", r);
            using (var db = new DataContext(data.ConnectionString))
            using (var helper = new CheckHelper(data.ConnectionString))
            {
                // IDs in the same order as r, so id[k] is the cheque of amount (k+1)*1000.
                var id = r.Select(c => data.CheckID(db, c.ShenasehSayyadi)).ToArray();
                var hesabBanki = db.HesabhayeBanki.Include(h => h.Bank).Single(h => h.ID == data.HesabBankiID);
                var moein = db.Hesabs.Find(data.MoeinID);

                // Deposits the first three cheques; each CheckViewM carries only the cheque ID.
                Assert.True(helper.GiveCheckToHesabBanki(hesabBanki, "1402/1/15", id.Take(3).Select(i => new CheckViewM { Check = new CheckM { ID = i } }).ToList(), out long sanadID, out _, out string error, data.User), error);
                // One 6000 credit leaves DaryaftiID, and each deposited cheque is debited to
                // DarJaryanID with its own ID.
                data.AssertLines(db, sanadID, Line(data.DarJaryanID, true, 1000, id[0]), Line(data.DaryaftiID, false, 6000), Line(data.DarJaryanID, true, 2000, id[1]), Line(data.DarJaryanID, true, 3000, id[2]));
                // Only the credit line carries this text. The date is the amount-weighted mean due
                // day: (1*1000 + 5*2000 + 9*3000) / 6000 = 6.33, so 1402/02/06, and 6,000 is the
                // total with a thousands separator.
                Assert.StartsWith("3 چک به هدف گذاشتن در حساب گودان - سند مانده حساب های گذاشته شده در حساب بانکی " + hesabBanki + " به تاریخ 1402/02/06 و کارمزد 6,000", db.SanadDetails.Single(d => d.SanadTitleID == sanadID && !d.IsBedehkar).Tozihat);

                // Collects cheque 0 into the moein account with 10 in the fee argument.
                Assert.True(helper.VosulOtherCheck("1402/01/20", new CheckM { ID = id[0] }, "وصول", moein, true, 10, moein, -1, out sanadID, out _, out error, data.User), error);
                var karmozd = db.Hesabs.Single(h => h.Code == "840101").ID;
                // The 1000 moves from DarJaryanID to MoeinID, and the 10 fee is debited to account
                // 840101 and credited back to MoeinID.
                data.AssertLines(db, sanadID, Line(data.MoeinID, true, 1000, id[0]), Line(data.DarJaryanID, false, 1000), Line(karmozd, true, 10), Line(data.MoeinID, false, 10));

                // Collecting through VosulOtherChecks with no fee argument posts just the
                // transfer.
                Assert.True(helper.VosulOtherChecks("1402/01/20", new[] { new CheckViewM3 { Check = helper.FindCheck(id[1]) } }, out sanadID, out _, false, out error, data.User), error);
                data.AssertLines(db, sanadID, Line(data.MoeinID, true, 2000, id[1]), Line(data.DarJaryanID, false, 2000));
                // Both collected cheques are listed; filtering by id ignores cheques from other
                // tests.
                Assert.Equal(new[] { id[0], id[1] }, helper.GetAsnadeVosulShode(db).Select(v => v.Check.ID).Where(i => id.Contains(i)).OrderBy(i => i).ToArray());

                // Cheque 3 was never deposited, so cashing it moves 4000 straight from DaryaftiID
                // into SandoghID.
                Assert.True(helper.SetOtherCheckAsNaghd("1402/01/20", new[] { new CheckViewM { Check = new CheckM { ID = id[3] } } }, db.Hesabs.Find(data.SandoghID), "", out sanadID, out _, false, out error, data.User), error);
                data.AssertLines(db, sanadID, Line(data.SandoghID, true, 4000, id[3]), Line(data.DaryaftiID, false, 4000));

                Assert.True(helper.SetCheckToBargasht(id[2], data.BargashtiID, "1402/01/25", "برگشت", out sanadID, out _, out error, data.User), error);
                // The bounced cheque leaves DarJaryanID, where the deposit put it, for
                // BargashtiID.
                data.AssertLines(db, sanadID, Line(data.BargashtiID, true, 3000, id[2]), Line(data.DarJaryanID, false, 3000));
                // Undoing the last action deletes the whole bounce voucher, and the cheque's last
                // action goes back to the deposit into DarJaryanID.
                Assert.True(helper.DeleteLastActionOfCheck(id[2], out error, data.User), error);
                Assert.Null(db.Sanads.Find(sanadID));
                Assert.Equal(data.DarJaryanID, helper.FindLastActionOfCheck(id[2]).HesabID);

                // The state machine refuses to cash, collect or deposit a cheque already cashed.
                Assert.False(helper.SetOtherCheckAsNaghd("1402/01/26", new[] { new CheckViewM { Check = new CheckM { ID = id[3] } } }, db.Hesabs.Find(data.SandoghID), "", out sanadID, out _, false, out error, data.User));
                // Each refusal is told apart by a fragment of its error text.
                Assert.Contains("اولا به حالت بانکی تبدیل شده", error);
                Assert.False(helper.VosulOtherCheck("1402/01/26", new CheckM { ID = id[3] }, "", moein, true, 0, moein, -1, out sanadID, out _, out error, data.User));
                Assert.Contains("در حالت نقدی نمی تواند", error);
                Assert.False(helper.GiveCheckToHesabBanki(hesabBanki, "1402/01/26", new[] { new CheckViewM { Check = new CheckM { ID = id[3] } } }, out sanadID, out _, out error, data.User));
                // A refused deposit also reports -1 as its voucher ID.
                Assert.Equal(-1, sanadID);
            }
        }
        [Fact]
        public void OurChequesAreCashedClearedAndBounced()
        {
            var supplier = data.NewHesab("فروشنده چک");
            var paid = data.OwnCheque(800, "1402/02/01");
            var bounced = data.OwnCheque(900, "1402/02/01");
            var pending = data.OwnCheque(600, "1402/02/01");
            var refunded = data.OwnCheque(400, "1402/02/01");
            // All four of our cheques go out in one payment and each then takes a different path.
            data.Pay(supplier, "1402/01/10", paid, bounced, pending, refunded);
            // This cheque is never paid out; it is handed to SetMyCheckAzNaghd as a new, unsaved
            // CheckM.
            var own = data.OwnCheque(700, "1402/01/12");
            using (var db = new DataContext(data.ConnectionString))
            using (var helper = new CheckHelper(data.ConnectionString))
            {
                Assert.True(helper.SetMyCheckAzNaghd("1402/1/12", new[] { new CheckViewM3 { Check = own.Check, Sandogh = db.Hesabs.Find(data.SandoghID), Tozihat = "نقد" } }, out long sanadID, out _, false, out string error, data.User), error);
                // The cheque is found in the database only after SetMyCheckAzNaghd has stored it.
                long ownID = data.CheckID(db, own.ShenasehSayyadi);
                // PardakhtaniID is credited and debited 700, so it nets to zero, and the 700 moves
                // from MoeinID into SandoghID, with the cheque ID on both outer lines.
                data.AssertLines(db, sanadID, Line(data.SandoghID, true, 700, ownID), Line(data.PardakhtaniID, false, 700), Line(data.PardakhtaniID, true, 700), Line(data.MoeinID, false, 700, ownID));

                long paidID = data.CheckID(db, paid.ShenasehSayyadi), bouncedID = data.CheckID(db, bounced.ShenasehSayyadi);
                Assert.True(helper.SetMyCheckAsPass("1402/02/01", new[] { new CheckViewM3 { Check = helper.FindCheck(paidID) } }, out sanadID, out _, false, out error, data.User), error);
                // Clearing our cheque moves 800 from MoeinID out of PardakhtaniID.
                data.AssertLines(db, sanadID, Line(data.PardakhtaniID, true, 800), Line(data.MoeinID, false, 800, paidID));

                // The bounce target here is the supplier's account, not BargashtiID as for a
                // received cheque.
                Assert.True(helper.SetCheckToBargasht(bouncedID, supplier.ID, "1402/02/02", "برگشت", out sanadID, out _, out error, data.User), error);
                // The bounce debits PardakhtaniID and credits the supplier 900.
                data.AssertLines(db, sanadID, Line(data.PardakhtaniID, true, 900), Line(supplier.ID, false, 900, bouncedID));

                // The supplier gives a cheque of ours back: a refund receipt.
                long refundedID = data.CheckID(db, refunded.ShenasehSayyadi);
                // Loads the stored cheque with owner and bank, so the receipt refers to our
                // existing cheque.
                var back = new NewDaryaftCheckItemM { ShenasehSayyadi = refunded.ShenasehSayyadi, Check = db.Checks.Include(c => c.SahebHesab.Bank).Single(c => c.ID == refundedID) };
                using (var daryaft = new DaryaftHelper(data.ConnectionString))
                    Assert.True(daryaft.InsertDaryaft(supplier, "1402/02/02", new List<FiveColumnM<int, decimal, HesabM, decimal, string>>(), new[] { back }, "", 0, "", "", false, null, out sanadID, out _, out error, data.User, FormTypeE.EsterdadYaOudatCheck), error);
                // Unlike an ordinary receipt, the refund form debits PardakhtaniID and posts no
                // DaryaftiID line.
                data.AssertLines(db, sanadID, Line(data.PardakhtaniID, true, 400), Line(supplier.ID, false, 400, refundedID));

                // A cleared cheque is not cleared again, nor is a cheque held by the supplier cashed.
                Assert.False(helper.SetMyCheckAsPass("1402/02/03", new[] { new CheckViewM3 { Check = helper.FindCheck(paidID) } }, out sanadID, out _, false, out error, data.User));
                Assert.Contains("در حالت نقدی نمی تواند", error);
                Assert.False(helper.SetMyCheckAzNaghd("1402/02/03", new[] { new CheckViewM3 { Check = helper.FindCheck(data.CheckID(db, pending.ShenasehSayyadi)), Sandogh = db.Hesabs.Find(data.SandoghID) } }, out sanadID, out _, false, out error, data.User));
                Assert.Contains("اولا به حالت بانکی تبدیل شده", error);
            }
        }

        [Fact]
        public void ChequeListsHistoryAndDueDateMaths()
        {
            var customer = data.NewHesab("مشتری فهرست");
            var supplier = data.NewHesab("فروشنده فهرست");
            // Received on 1402/01/01, these fall due in 10 and 30 days.
            var inHand = data.CustomerCheque(1000, "1402/01/11");
            var deposited = data.CustomerCheque(3000, "1402/01/31");
            data.Receive(customer, "1402/01/01", inHand, deposited);
            var own = data.OwnCheque(500, "1402/01/20");
            data.Pay(supplier, "1402/01/02", own);
            using (var db = new DataContext(data.ConnectionString))
            using (var helper = new CheckHelper(data.ConnectionString))
            {
                long inHandID = data.CheckID(db, inHand.ShenasehSayyadi), depositedID = data.CheckID(db, deposited.ShenasehSayyadi), ownID = data.CheckID(db, own.ShenasehSayyadi);
                // Only the 3000 cheque is deposited; inHand stays with us.
                Assert.True(helper.GiveCheckToHesabBanki(db.HesabhayeBanki.Find(data.HesabBankiID), "1402/01/03", new[] { new CheckViewM { Check = new CheckM { ID = depositedID } } }, out _, out _, out string error, data.User), error);

                // GetAsnadeDaryaftani lists only cheques still held, so the deposited one is left
                // out.
                Assert.Equal(new[] { inHandID }, helper.GetAsnadeDaryaftani(db, customer.ID).Select(v => v.Check.ID).ToArray());
                // GetAsnadeDaryafti lists both, whatever their state. Sorting IDs in descending
                // order puts depositedID first, since it was stored after inHand.
                Assert.Equal(new[] { depositedID, inHandID }, helper.GetAsnadeDaryafti(db, customer.ID).Select(v => v.Check.ID).OrderByDescending(i => i).ToArray());
                Assert.Contains(depositedID, helper.GetAsnadeDarJaryaneVosul(db).Select(v => v.Check.ID).ToList());
                Assert.Contains(ownID, helper.GetAsnadePardakhtani(db).Select(v => v.Check.ID).ToList());
                Assert.Contains(ownID, helper.GetAsnadePardakhti(db).Select(v => v.Check.ID).ToList());
                // With no cheque set given, these lists start from all cheques.
                Assert.Contains(inHandID, helper.GetAsnadeGhabeleVagozari(db).Select(v => v.Check.ID).ToList());
                // The bool picks our cheques (true) or received ones (false). The received list
                // keeps only the cheque still held, and the deposited one is left out.
                Assert.Equal(new[] { inHandID }, helper.GetAsnadeGhabeleEsterdadYaOudat(db, false, customer).Select(v => v.Check.ID).ToArray());
                Assert.Equal(new[] { ownID }, helper.GetAsnadeGhabeleEsterdadYaOudat(db, true, supplier).Select(v => v.Check.ID).ToArray());
                // Kept to this test's cheques, the list runs from the latest due date to the
                // earliest: 01/31, 01/20, 01/11.
                Assert.Equal(new[] { depositedID, ownID, inHandID }, helper.GetCheckhayeNazdikBeTarikhSarResid(0).Select(v => v.Check.ID).Where(i => i == inHandID || i == depositedID || i == ownID).ToArray());
                // With true, the deposited cheque's history comes newest first: the deposit into
                // DarJaryanID, then the receipt from the customer.
                var history = helper.GetKoleAsnad(db, true, db.Checks.Where(c => c.ID == depositedID)).ToList();
                Assert.Equal(new[] { data.DarJaryanID, customer.ID }, history.Select(v => v.TarafHesab.ID).ToArray());
                // With false, only the latest entry is returned.
                Assert.Equal(data.DarJaryanID, helper.GetKoleAsnad(db, false, db.Checks.Where(c => c.ID == depositedID)).Single().TarafHesab.ID);

                // Looks the cheque up by its serial and bank instead of its ID.
                var check = helper.FindCheck(deposited.Check.Serial, db.Banks.Find(data.BankID));
                Assert.Equal(depositedID, check.ID);
                Assert.Equal(data.DarJaryanID, helper.FindLastActionOfCheck(depositedID).HesabID);
                // One transaction per voucher the cheque passed through: the receipt on 01/01 and
                // the deposit on 01/03.
                Assert.Equal(new[] { "1402/01/01", "1402/01/03" }, helper.FetchCheckTransaction(check).Select(t => t.Date).ToArray());
                // A history row written directly, dated before the receipt, with a string voucher
                // ID.
                db.CheckHistories.Add(new CheckHistoryM { ID = Guid.NewGuid(), CheckID = depositedID, DateShamsi = "1401/12/01", IsBedehkar = false, HesabID = customer.ID, SanadID = "12" });
                db.SaveChanges(1);
                // Exactly one row comes back: the row added here, and none for the vouchers made
                // through helpers.
                Assert.Equal("12", helper.FetchOldCheckTransaction(check).Single().SanadID);

                // 1000 due in 10 days and 3000 in 30 days: on average in 25 days; each loses
                // days * karmozd / 3000 of its amount when cashed now.
                var checks = new[] { inHand.Check, deposited.Check };
                // The base date is the argument: 1402/01/01 plus (10*1000 + 30*3000) / 4000 = 25
                // days.
                Assert.Equal("1402/01/26", checks.CalcRas("1402/01/01"));
                // With karmozd 1, the loss is 1000*10/3000 + 3000*30/3000 = 3.33 + 30 = 33.33, so
                // 4000 - 33.33 = 3966.67.
                Assert.Equal(3966.67m, Math.Round(checks.CalcInNaghdMode("1402/01/01", 1), 2));
                // The plain sum of amounts, 1000 + 3000.
                Assert.Equal(4000, checks.CalcTotalFee());
            }
        }

        [Fact]
        public void DeleteRasCheckAndRasFactorRemoveASavedAveraging()
        {
            long checkTitleID, factorTitleID;
            using (var db = new DataContext(data.ConnectionString))
            {
                // Details are added through the title's collection, so a single SaveChanges stores
                // them with the title's ID.
                var checkTitle = db.RasCheckTitles.Add(new RasCheckTitleM { DateShamsi = "1402/01/01", DateShamsiMabna = "1402/01/01", Ras = "1402/01/26", Total = 4000, Details = new List<RasCheckDetailM> { new RasCheckDetailM { DateShamsi = "1402/01/11", Fee = 1000 }, new RasCheckDetailM { DateShamsi = "1402/01/31", Fee = 3000 } } });
                var factorTitle = db.RasFactorTitles.Add(new RasFactorTitleM { DateShamsi = "1402/01/01", DateShamsiMabna = "1402/01/01", Ras = "1402/01/16", Total = 2000, Details = new List<RasFactorDetailM> { new RasFactorDetailM { DateShamsi = "1402/01/11", Fee = 1000 }, new RasFactorDetailM { DateShamsi = "1402/01/21", Fee = 1000 } } });
                db.SaveChanges(1);
                checkTitleID = checkTitle.ID; factorTitleID = factorTitle.ID;
            }
            // This helper takes no constructor arguments; the connection string and user go with
            // each call.
            var helper = new LorviTra.BLL.Rasgiri.Helper();
            Assert.True(helper.DeleteRasCheck(checkTitleID, out string error, data.ConnectionString, data.User), error);
            Assert.True(helper.DeleteRasFactor(factorTitleID, out error, data.ConnectionString, data.User), error);
            using (var db = new DataContext(data.ConnectionString))
            {
                // Titles and details are counted together, so a single zero shows both are gone.
                Assert.Equal(0, db.RasCheckTitles.Count(t => t.ID == checkTitleID) + db.RasCheckDetails.Count(d => d.RasCheckTitleID == checkTitleID));
                Assert.Equal(0, db.RasFactorTitles.Count(t => t.ID == factorTitleID) + db.RasFactorDetails.Count(d => d.RasFactorTitleID == factorTitleID));
            }
            // Deleting one that is gone gives false and a message.
            Assert.False(helper.DeleteRasCheck(checkTitleID, out error, data.ConnectionString, data.User));
            // A failed delete reports the exception message, so the error text is not empty.
            Assert.NotEqual("", error);
            Assert.False(helper.DeleteRasFactor(factorTitleID, out error, data.ConnectionString, data.User));
            Assert.NotEqual("", error);
        }
    }
}
