/*
 * Builds a connection string from the environment and the arguments, opens DataContext on it, and
 * looks up the admin user, the first cash-box account and the opening-capital account. The voucher
 * Helper opens its own connection from the same string and posts a two-row manual voucher that
 * debits the cash box and credits capital by one amount. If the voucher is refused, the program
 * prints the message and exits with code 1. Otherwise the cash box's ledger is read through the
 * account Helper on the first context and printed with a balance built up row by row.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using DataAccessLib;
using LorviTra;
using LorviTra.Models;

namespace BusinessExample
{
    /// <summary>
    /// Opens a company database (created and seeded when missing), posts a manual voucher that
    /// puts cash into the first cash box against the opening capital, and prints the cash box's
    /// ledger with its running balance.
    /// Business.exe [database name] [amount]; the server comes from PGHOST, PGUSER, PGPASSWORD
    /// (127.0.0.1, postgres, postgres when unset).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var connectionString = new SqlConnectionStringBuilder
            {
                DataSource = Environment.GetEnvironmentVariable("PGHOST") ?? "127.0.0.1",
                InitialCatalog = args.Length > 0 ? args[0] : "business_example",
                UserID = Environment.GetEnvironmentVariable("PGUSER") ?? "postgres",
                Password = Environment.GetEnvironmentVariable("PGPASSWORD") ?? "postgres",
            }.ConnectionString;
            // The amount is parsed with the invariant culture, so a dot is always the decimal
            // separator. A value that cannot be parsed throws FormatException before any database
            // work.
            var amount = args.Length > 1 ? decimal.Parse(args[1], System.Globalization.CultureInfo.InvariantCulture) : 250000;

            using (var db = new DataContext(connectionString))
            {
                // First throws InvalidOperationException when no user is named admin. The voucher
                // is saved in this user's name.
                var user = db.Users.First(u => u.UserName == "admin");
                // First also throws when no cash-box account is returned.
                var sandogh = PublicMethods.FindHesabhayeSandoghha(db).First();
                var sarmayeh = PublicMethods.FindHesabSarmayehAvalDoreh(db);
                Console.WriteLine("company database {0}: {1} accounts", args.Length > 0 ? args[0] : "business_example", db.Hesabs.Count());

                using (var sanadHelper = new LorviTra.BLL.Sanad.Helper(connectionString))
                {
                    // Both rows carry the same amount on opposite sides, so the voucher's debits
                    // equal its credits. Radif gives the rows their order.
                    var rows = new[]
                    {
                        new NewAddEditManualSanadM { Radif = 1, Hesab = sandogh, Bedehkar = amount, Sharh = "واریز به صندوق" },
                        new NewAddEditManualSanadM { Radif = 2, Hesab = sarmayeh, Bestankar = amount, Sharh = "سرمایه" },
                    };
                    // A false result ends the program with code 1 and prints message. On success,
                    // sanadID identifies the posted voucher.
                    if (!sanadHelper.SaveNewManualSanad(CommonLib.DateHelper.GetCurrentDateShamsi(), rows, out string message, out long sanadID, out _, "نمونه", user))
                    {
                        Console.WriteLine("voucher refused: {0}", message);
                        return 1;
                    }
                    Console.WriteLine("voucher {0} posted: {1} debit {2}, credit {3}", sanadID, amount, sandogh.Code, sarmayeh.Code);
                }

                Console.WriteLine("ledger of {0} {1}:", sandogh.Code, sandogh.Name);
                var ledger = new LorviTra.BLL.Hesab.Helper().GetKardeksDetailOfHesab(db, sandogh, out decimal bedehi, out decimal bestani, out long count);
                // The running balance is debit minus credit, summed in the order the ledger
                // returns rows. A positive balance prints Dr, a negative one Cr, and zero prints
                // neither; a single 250000 debit row prints 250,000 Dr.
                decimal mandeh = 0;
                foreach (var row in ledger)
                {
                    mandeh += row.Bedehkar - row.Bestankar;
                    Console.WriteLine("  {0,3} {1} voucher {2,-6} debit {3,12:N0} credit {4,12:N0} balance {5,12:N0} {6}",
                        row.Radif, row.Date, row.SanadID, row.Bedehkar, row.Bestankar, Math.Abs(mandeh), mandeh > 0 ? "Dr" : mandeh < 0 ? "Cr" : "");
                }
                return 0;
            }
        }
    }
}
