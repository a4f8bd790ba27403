// Stands in for the Saman Kish PC-POS SDK (SSP1126.PcPos.dll), which cannot be had: only the
// members CommonLib's SamanKishHelper calls. It reaches the terminal stand-in (stubs/PosTerminal)
// over TCP with that stand-in's line protocol; SetLan takes "host" or "host:port".
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using SSP1126.PcPos.Infrastructure;

namespace SSP1126.PcPos.Infrastructure
{
    public enum ResponseLanguage { English }

    public class PosResult
    {
        public string ResponseCode { get; set; }
        public string ResponseDescription { get; set; }
        public string CardNumberMask { get; set; }
        public string CardNumberHash_Sha1 { get; set; }
        public string CardNumberHash_Sha2 { get; set; }
        public string TraceNumber { get; set; }
        /// <summary>"yyyy/MM/dd - HH:mm:ss", Shamsi date</summary>
        public string TxnDate { get; set; }
        public string RRN { get; set; }
        public string TerminalId { get; set; }
        public string SerialId { get; set; }
        public string ReqAmount { get; set; }
        public string AffectiveAmount { get; set; }
    }
}

namespace SSP1126.PcPos.BaseClasses
{
    /// <summary>
    /// One purchase: PcStarterPurchase returns at once, CardSwiped and PosResultReceived are raised
    /// later on a worker thread. Dispose drops the connection, which cancels a pending purchase.
    /// </summary>
    public class PcPosFactory : IDisposable
    {
        public const int DefaultPort = 1336;
        private string _ip;
        private int _timeout;
        private TcpClient _client;
        private volatile bool _disposed;

        public event Action<PosResult> CardSwiped;
        public event Action<PosResult> PosResultReceived;

        public void SetLan(string ip) => _ip = ip;

        /// <param name="timeout">ms to wait for the terminal</param>
        public void Initialization(ResponseLanguage language, int timeout) => _timeout = timeout;

        public void PcStarterPurchase(string amount, string payerId, string transactionType)
        {
            var client = _client = new TcpClient();
            new Thread(() => Purchase(client, amount)) { IsBackground = true }.Start();
        }

        private void Purchase(TcpClient client, string amount)
        {
            PosResult card = null;
            try
            {
                var address = _ip.Split(':');
                client.Connect(address[0], address.Length > 1 ? int.Parse(address[1]) : DefaultPort);
                client.ReceiveTimeout = _timeout;
                var reader = new StreamReader(client.GetStream());
                var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
                writer.WriteLine("PAY " + amount);
                string line;
                while (!_disposed && (line = reader.ReadLine()) != null)
                {
                    var f = line.Split(' ');
                    if (f[0] == "CARD")
                    {
                        card = new PosResult { ResponseCode = "100", ResponseDescription = "Card read", CardNumberMask = f[1], CardNumberHash_Sha1 = f[2], CardNumberHash_Sha2 = f[3], TerminalId = f[4], SerialId = f[5] };
                        CardSwiped?.Invoke(card);
                    }
                    else if (f[0] == "RESULT")
                    {
                        var approved = f[1] == "APPROVED";
                        PosResultReceived?.Invoke(new PosResult
                        {
                            ResponseCode = approved ? "100" : "51",
                            ResponseDescription = approved ? "Approved" : "Declined",
                            CardNumberMask = card?.CardNumberMask,
                            CardNumberHash_Sha1 = card?.CardNumberHash_Sha1,
                            CardNumberHash_Sha2 = card?.CardNumberHash_Sha2,
                            TerminalId = card?.TerminalId,
                            SerialId = card?.SerialId,
                            ReqAmount = amount,
                            AffectiveAmount = approved ? f[2] : "0",
                            TraceNumber = f[3],
                            RRN = f[4],
                            TxnDate = f[5] + " - " + f[6]
                        });
                        return;
                    }
                }
                if (!_disposed)
                    PosResultReceived?.Invoke(new PosResult { ResponseCode = "-1", ResponseDescription = "Terminal closed the connection", ReqAmount = amount });
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                if (!_disposed)
                    PosResultReceived?.Invoke(new PosResult { ResponseCode = "-1", ResponseDescription = e.Message, ReqAmount = amount });
            }
            finally
            {
                client.Close();
            }
        }

        public void Dispose()
        {
            _disposed = true;
            _client?.Close();
        }
    }
}
