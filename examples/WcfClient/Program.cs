/*
 * Opens BasicHttpBinding channels to the ManualSanadSVC and HesabSVC endpoints under the given
 * base address. Insert posts a two-line voucher that debits one account code and credits another
 * by the same fee; the connection string is passed as an argument on every call. A failed insert
 * exits with code 2. GetKardeks then fetches the debited account's ledger sorted descending, and
 * the program prints the debit and credit totals carried in, the total row count and each returned
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.ServiceModel;
using CommonLib;
using PublicWcfService;

namespace WcfClient
{
    /// <summary>
    /// Posts a manual voucher through ManualSanadSVC, then reads the debited account's ledger
    /// through HesabSVC, newest rows first.
    /// WcfClient.exe service-address connection-string [debit account] [credit account] [amount]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Both the service address and the connection string are required. The remaining
            // arguments default to account codes 1311 and 1312 and a fee of 250000.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: WcfClient.exe <service address> <connection string> [debit account code] [credit account code] [amount]");
                return 1;
            }
            var codeBedehkar = args.Length > 2 ? args[2] : "1311";
            var codeBestankar = args.Length > 3 ? args[3] : "1312";
            var fee = args.Length > 4 ? decimal.Parse(args[4], CultureInfo.InvariantCulture) : 250000;
            // MaxReceivedMessageSize is raised to int.MaxValue so a large ledger reply is not
            // rejected by the binding's default 65536-byte limit.
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            var manualSanad = new ChannelFactory<IManualSanadSVC>(binding, args[0] + "/ManualSanadSVC").CreateChannel();
            var hesab = new ChannelFactory<IHesabSVC>(binding, args[0] + "/HesabSVC").CreateChannel();

            long sanadId;
            string shomarehSanad, error;
            // error explains a refusal, and sanadId and shomarehSanad identify the posted voucher
            // when saved is true.
            bool saved = manualSanad.Insert(args[1], DateHelper.GetCurrentDateShamsi(), "example voucher", 1, new List<ManualSanadM>
            {
                new ManualSanadM { CodeHesab = codeBedehkar, Sharh = "example debit", Bedehkar = fee },
                new ManualSanadM { CodeHesab = codeBestankar, Sharh = "example credit", Bestankar = fee }
            }, out sanadId, out shomarehSanad, out error);
            Console.WriteLine("Insert: {0}, voucher {1} (ID {2}): {3}", saved, shomarehSanad, sanadId, error);
            if (!saved)
                return 2;

            decimal sumBedehiGhabli, sumBestaniGhabli;
            int totalRows;
            // The account code is the one just debited, so the new voucher shows in this ledger.
            // The out values report the carried-in debit and credit sums and the total row count.
            var rows = hesab.GetKardeks(codeBedehkar, "", false, false, false, false, false, false, false, false, false, false, false,
                ListSortDirection.Descending, "", "", 10, 1, out sumBedehiGhabli, out sumBestaniGhabli, out totalRows, args[1]);
            Console.WriteLine("Ledger of {0}: {1} rows, carried in: debit {2}, credit {3}", codeBedehkar, totalRows, sumBedehiGhabli, sumBestaniGhabli);
            foreach (var row in rows)
                Console.WriteLine("  {0} {1} voucher {2} {3}: debit {4}, credit {5}, balance {6} {7}", row.Radif, row.Tarikh, row.ShomarehSanad,
                    row.Sharh, row.Bedehkar, row.Bestankar, row.Mandeh, row.Tashkhis);
            return 0;
        }
    }
}
