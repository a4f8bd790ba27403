/*
 * Exercises a scale over TCP in three stages on one host. First NewSolriVel connects to host:port,
 * checks that the first scale is reachable and active, prints its profile, and sends
 * firmware-update frames, reading the replies from FirmwareResponse. Then one TarazooHelper
 * reports live weight for about a second. Last, a second TarazooHelper on netPort sends a two-item
 * goods list, waits up to ten seconds for its completion report, then listens up to five seconds
 * for one receipt before disposing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CommonLib;
using NewDLL;

namespace ScaleExample
{
    /// <summary>
    /// ScaleExample.exe host port netPort: the scale's profile and firmware-update frames through
    /// SolriVel, live weight through TarazooHelper (brand 1), then the goods list and a receipt
    /// through TarazooHelper (brand 2).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string host = args.Length > 0 ? args[0] : "127.0.0.1";
            // int.Parse throws FormatException on a non-numeric port argument, before any
            // connection is tried.
            int port = args.Length > 1 ? int.Parse(args[1]) : 9100;
            int netPort = args.Length > 2 ? int.Parse(args[2]) : 9101;

            using (var wrapper = new NewSolriVel(true, host, port, "", 0, false, false))
            {
                var scale = wrapper.solriVels[0];
                // With ||, a failed AciveIPport skips the isActive check, and either failure
                // prints ErrComment and ends the program.
                if (!scale.AciveIPport() || !scale.isActive)
                {
                    Console.WriteLine("No scale at " + host + ":" + port + " " + scale.ErrComment);
                    return;
                }
                Console.WriteLine("Scale " + scale.ModelName + " firmware " + scale.Version1 + ": " + scale.MemoryCapacity + " goods, new protocol " + scale.isNewProtocol);
                // The scale-info frame is sent only after the state frame succeeds, through &&
                // short-circuiting.
                if (scale._FirmwareUpdateState() && scale._FirmwareUpdateScaleInfo())
                    Console.WriteLine("Firmware info: serial " + scale.FirmwareResponse.SerialNumber + ", program " + scale.FirmwareResponse.ProgramVer + ", date " + scale.FirmwareResponse.ScaleDate);
                // The content frame goes out only after the program-info frame is accepted. If
                // either fails, the else branch prints ErrComment.
                if (scale._FirmwareUpdateProgramInfo(31, 3, 0x1234) && scale._FirmwareUpdateNewContent(0, new byte[] { 1, 2, 3 }))
                    Console.WriteLine("Firmware packet " + scale.FirmwareResponse.PacketIndex + " acknowledged: " + scale.FirmwareResponse.AckData);
                else
                    Console.WriteLine("Firmware update: " + scale.ErrComment);
            }

            var weighing = new TarazooHelper(1, 1, host, port, 0, "", new object[] { 0 });
            weighing.OnConnected += () => Console.WriteLine("Weight: connected");
            weighing.OnDisconnected += () => Console.WriteLine("Weight: disconnected");
            weighing.ValueChanged += kg => Console.WriteLine("Weight: " + kg + " kg");
            // Readings arrive through ValueChanged only while reading runs. The one-second sleep
            // bounds how long they print, and the half-second pause separates this stage from the
            // next.
            weighing.StartReadingWeight();
            Thread.Sleep(1000);
            weighing.StopReadingWeight();
            Thread.Sleep(500);

            var shop = new TarazooHelper(2, 1, host, netPort, 0, "", null);
            var sent = new ManualResetEventSlim();
            // Each tuple describes one goods item. The callback treats ProgressPercentage -1 as
            // completion and reads UserState as an object array of at least two entries.
            shop.SendListToScale(new List<(byte, int, int, int, int, int, bool, byte, byte, byte, string, int, int, int, int, int, string, int)>
            {
                (1, 10, 90000, 0, 0, 0, false, 0, 0, 0, "2000007", 0, 120000, 7, 1, 1, "پنیر", 1),
                (1, 25, 40000, 0, 0, 0, true, 0, 0, 0, "2000014", 0, 55000, 8, 2, 2, "گوجه", 2)
            }, (s, e) => { if (e.ProgressPercentage == -1) { Console.WriteLine("Goods list sent: " + ((object[])e.UserState)[0] + " " + ((object[])e.UserState)[1]); sent.Set(); } });
            // The result of Wait is ignored, so the receipt stage starts even if no completion
            // arrived within ten seconds.
            sent.Wait(TimeSpan.FromSeconds(10));

            var received = new ManualResetEventSlim();
            // The handler is attached before reading starts, and it sets received after printing
            // every line of the receipt.
            shop.OnInvoiceReceived += (source, header, lines) =>
            {
                Console.WriteLine("Receipt " + header.receiptNo + " from " + source.IPAddress + ":" + source.Port + ", QR " + header.QRCode);
                foreach (var line in lines)
                    Console.WriteLine("  " + line.RowId + ". " + line.productName + " " + line.weight + " g " + line.totalAmount);
                received.Set();
            };
            shop.StartReadingInvoice();
            if (!received.Wait(TimeSpan.FromSeconds(5)))
                Console.WriteLine("No receipt");
            shop.Dispose();
        }
    }
}
