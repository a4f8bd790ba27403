/*
 * Tries each provider in Constants.PosProviders in turn. For each one it creates a fresh
 * PosHelper, wires card and result handlers, sends the amount to the terminal at the given
 * address, and blocks until the result handler signals a ManualResetEvent. If no result arrives
 * within 35 seconds the payment is cancelled and the loop moves to the next provider. The exit
 * code is 0 once every provider has been tried, whatever the outcomes.
 */
using System;
using System.Globalization;
using System.Threading;
using CommonLib;
using CommonLib.PosHelpers;

namespace PosExample
{
    /// <summary>
    /// Pays an amount on each card-terminal provider of Constants.PosProviders through PosHelper.
    /// PosExample.exe host:port [amount]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: PosExample.exe <terminal host:port> [amount]");
                return 1;
            }
            // The default is 25000. A given amount is parsed with the invariant culture and throws
            // FormatException if it is not a number.
            var fee = args.Length > 1 ? decimal.Parse(args[1], CultureInfo.InvariantCulture) : 25000;
            foreach (var provider in Constants.PosProviders)
            {
                // Each provider gets its own event and helper, so a late result from one payment
                // sets only the event it captured and cannot release the next provider's wait.
                var done = new ManualResetEvent(false);
                var pos = new PosHelper();
                pos.OnCardSwiped += (ok, card) => Console.WriteLine("  card {0} on terminal {1}", card?.CardNumberMask, card?.TerminalId);
                pos.OnPosResultReceived += (ok, result) =>
                {
                    Console.WriteLine("  {0}: code {1} ({2}), amount {3}, trace {4}, {5} {6:HH:mm:ss}", ok ? "paid" : "failed",
                        result?.ResponseCode, result?.ResponseDescription, result?.AffectiveAmount, result?.TraceNumber, result?.DateShamsi, result?.DateMiladi);
                    done.Set();
                };
                Console.WriteLine("{0}: paying {1}", provider.Title, fee);
                pos.SendFeeToPos(provider.Provider, args[0], fee, "1001", 30000, Console.WriteLine);
                if (!done.WaitOne(35000))
                {
                    pos.Cancel();
                    Console.WriteLine("  no answer, cancelled");
                }
            }
            return 0;
        }
    }
}
