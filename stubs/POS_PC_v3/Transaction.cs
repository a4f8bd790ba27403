// Stands in for the Behpardakht Mellat PC-POS SDK (POS_PC_v3.dll), which cannot be had: only the
// members CommonLib's BehPardakhtHelper calls. It reaches the terminal stand-in (stubs/PosTerminal)
// over TCP with that stand-in's line protocol; POS_IP may be "host:port", else POS_PORTtcp is used.
using System;
using System.IO;
using System.Net.Sockets;

namespace POS_PC_v3
{
    public class Result
    {
        public enum return_codes { Successful = 0 }

        public const int Declined = 55;
        public const int NoConnection = 99;

        public int ReturnCode { get; set; }
        /// <summary>Shamsi, yyyy/MM/dd</summary>
        public string TransactionDate { get; set; }
        /// <summary>HH:mm:ss</summary>
        public string TransactionTime { get; set; }
        public string TotalAmount { get; set; }
        public string Amount { get; set; }
        public string PAN { get; set; }
        public string ReasonCode { get; set; }
        public string SerialTransaction { get; set; }
        public string TerminalNo { get; set; }
        public string TraceNumber { get; set; }
        public string AccountNo { get; set; }
    }

    public class Transaction
    {
        public class Connection
        {
            public string CommunicationType { get; set; }
            public int POSPC_TCPCOMMU_SocketRecTimeout { get; set; }
            public short POS_PORTtcp { get; set; }
            public string POS_IP { get; set; }
        }

        private readonly Connection _connection;

        public Transaction(Connection connection)
        {
            _connection = connection;
        }

        /// <summary>Blocks until the terminal answers.</summary>
        public Result Payment(string billId, string currency, string amount, string invoiceNo, string payerId, string extra, bool printReceipt)
        {
            var result = new Result { ReturnCode = Result.NoConnection, Amount = amount };
            try
            {
                using (var client = new TcpClient())
                {
                    var address = _connection.POS_IP.Split(':');
                    client.Connect(address[0], address.Length > 1 ? int.Parse(address[1]) : _connection.POS_PORTtcp);
                    client.ReceiveTimeout = _connection.POSPC_TCPCOMMU_SocketRecTimeout;
                    var reader = new StreamReader(client.GetStream());
                    var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
                    writer.WriteLine("PAY " + amount + " " + payerId);
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var f = line.Split(' ');
                        if (f[0] == "CARD")
                        {
                            result.PAN = f[1];
                            result.TerminalNo = f[4];
                            result.SerialTransaction = f[5];
                        }
                        else if (f[0] == "RESULT")
                        {
                            var approved = f[1] == "APPROVED";
                            result.ReturnCode = approved ? (int)Result.return_codes.Successful : Result.Declined;
                            result.ReasonCode = approved ? "00" : "51";
                            result.TotalAmount = approved ? f[2] : "0";
                            result.TraceNumber = f[3];
                            result.AccountNo = f[4];
                            result.TransactionDate = f[5];
                            result.TransactionTime = f[6];
                            break;
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException)
            {
                result.ReasonCode = e.Message;
            }
            return result;
        }
    }
}
