// Stands in for a PC-POS card terminal on the LAN (the device the Saman Kish and Behpardakht
// Mellat SDKs talk to). It listens on loopback and speaks a small line protocol shared with the
// SDK stand-ins in stubs/SSP1126.PcPos and stubs/POS_PC_v3:
//   PC -> terminal:  PAY <amount> [payerId]
//   terminal -> PC:  CARD <panMask> <sha1> <sha256> <terminalId> <serialId>
//                    RESULT APPROVED|DECLINED <amount> <trace> <rrn> <yyyy/MM/dd shamsi> <HH:mm:ss>
// The card is "swiped" after a delay; a connection closed before then cancels the payment.
// An amount up to the limit given at start is approved, a larger one declined.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace PosTerminal
{
    public class Terminal : IDisposable
    {
        public const string CardNumber = "6037991234561234";
        public const string TerminalId = "00012345";
        public const string SerialId = "SN0012345";
        private readonly TcpListener _listener;
        private readonly decimal _approveUpTo;
        private readonly int _delay;
        private int _count;

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;
        public int Requests, Cancelled;

        /// <param name="port">0 takes a free port</param>
        public Terminal(int port, decimal approveUpTo, int delay)
        {
            _approveUpTo = approveUpTo;
            _delay = delay;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Serve(client));
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" })
            {
                var request = reader.ReadLine()?.Split(' ');
                if (request == null || request[0] != "PAY")
                    return;
                Interlocked.Increment(ref Requests);
                // waiting for the card: anything readable now is the PC closing the connection
                if (client.Client.Poll(_delay * 1000, SelectMode.SelectRead))
                {
                    Interlocked.Increment(ref Cancelled);
                    Console.WriteLine("PAY {0}: cancelled", request[1]);
                    return;
                }
                var n = Interlocked.Increment(ref _count);
                writer.WriteLine("CARD {0}******{1} {2} {3} {4} {5}", CardNumber.Substring(0, 6), CardNumber.Substring(12),
                    Hash(SHA1.Create()), Hash(SHA256.Create()), TerminalId, SerialId);
                var approved = decimal.Parse(request[1], CultureInfo.InvariantCulture) <= _approveUpTo;
                var now = DateTime.Now;
                var pc = new PersianCalendar();
                writer.WriteLine("RESULT {0} {1} {2:000000} {3:000000000000} {4:0000}/{5:00}/{6:00} {7:HH:mm:ss}",
                    approved ? "APPROVED" : "DECLINED", request[1], n, n, pc.GetYear(now), pc.GetMonth(now), pc.GetDayOfMonth(now), now);
                Console.WriteLine("PAY {0}: {1}", request[1], approved ? "approved" : "declined");
            }
        }

        private static string Hash(HashAlgorithm algorithm)
        {
            using (algorithm)
                return BitConverter.ToString(algorithm.ComputeHash(Encoding.ASCII.GetBytes(CardNumber))).Replace("-", "");
        }

        public void Dispose() => _listener.Stop();

        /// <summary>PosTerminal [port] [approveUpTo] [delayMs]</summary>
        public static void Main(string[] args)
        {
            var terminal = new Terminal(args.Length > 0 ? int.Parse(args[0]) : 0,
                args.Length > 1 ? decimal.Parse(args[1], CultureInfo.InvariantCulture) : decimal.MaxValue,
                args.Length > 2 ? int.Parse(args[2]) : 500);
            Console.WriteLine("terminal listening on {0}:{1}", IPAddress.Loopback, terminal.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
