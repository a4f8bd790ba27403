// Stand-in for the Arvin.Net scale SDK (Arvin.Net.Workstation, CommandResult, NetworkSettings):
// talks to a scale over TCP in lines of tab-separated UTF-8 text:
//   PC -> scale: "PLU" + 18 fields per goods row, then "END"; the scale answers "OK <count>".
//   PC -> scale: "INVOICES"; the scale then sends each receipt as "H" + 14 header fields,
//   "D" + 12 fields per line and "E".
// Only the members the project calls.
using Arvin.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Arvin.Net
{
    public enum CommandResult
    {
        Success,
        ConnectionFailed,
        NotConnected,
        SendFailed
    }

    public static class NetworkSettings
    {
        public static bool IsRunning { get; set; }
    }

    public class Workstation : IDisposable
    {
        private TcpClient client;
        private StreamReader reader;
        private StreamWriter writer;

        public string IPAddress { get; private set; }
        public int Port { get; private set; }
        public DateTime LastReceivedInvoiceTime { get; private set; }
        public event Action<Workstation, netReceiptHeader, IList<netReceiptDetail>, int> InvoiceReceived;

        public CommandResult Start(string ip, int port, bool direct)
        {
            IPAddress = ip;
            Port = port;
            try
            {
                client = new TcpClient();
                client.Connect(ip, port);
                var stream = client.GetStream();
                reader = new StreamReader(stream, new UTF8Encoding(false));
                writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                NetworkSettings.IsRunning = true;
                return CommandResult.Success;
            }
            catch (Exception)
            {
                return CommandResult.ConnectionFailed;
            }
        }

        public CommandResult SendPLUAll(List<netPLU> plus, out int sentCount)
        {
            sentCount = 0;
            if (writer == null)
                return CommandResult.NotConnected;
            try
            {
                foreach (var p in plus)
                    writer.WriteLine(Line("PLU", p.attrib, p.barcode, p.change_price ? 1 : 0, p.stock, p.discount, p.memory, p.name, p.plu_index, p.point_order,
                        p.price, p.prod_id, p.purchase_price, p.reserve, p.tax, p.total_discount, p.total_price, p.total_quantity, p.unit));
                writer.WriteLine("END");
                string answer = reader.ReadLine();
                if (answer == null || !answer.StartsWith("OK "))
                    return CommandResult.SendFailed;
                sentCount = int.Parse(answer.Substring(3));
                return CommandResult.Success;
            }
            catch (Exception)
            {
                return CommandResult.SendFailed;
            }
        }

        /// <summary>Asks the scale for its receipts and raises InvoiceReceived for each, on a background thread.</summary>
        public CommandResult StartReadingInvoice()
        {
            if (writer == null)
                return CommandResult.NotConnected;
            try
            {
                writer.WriteLine("INVOICES");
            }
            catch (Exception)
            {
                return CommandResult.SendFailed;
            }
            new Thread(ReadInvoices) { IsBackground = true }.Start();
            return CommandResult.Success;
        }

        private void ReadInvoices()
        {
            try
            {
                netReceiptHeader header = null;
                var details = new List<netReceiptDetail>();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] f = line.Split('\t');
                    switch (f[0])
                    {
                        case "H":
                            header = new netReceiptHeader
                            {
                                Serial_no = int.Parse(f[1]), Receipt_no = int.Parse(f[2]), Gorfeh_name = f[3], Workstation_number = int.Parse(f[4]),
                                Total_amounts = int.Parse(f[5]), Total_tax = int.Parse(f[6]), Total_items = int.Parse(f[7]), Total_weights = int.Parse(f[8]),
                                Discount_supercharge = int.Parse(f[9]), Invoice_type = byte.Parse(f[10]), Total_item_from_plu = byte.Parse(f[11]),
                                Receipt_time = DateTime.Parse(f[12], CultureInfo.InvariantCulture), User_name = f[13], Tax = byte.Parse(f[14])
                            };
                            details = new List<netReceiptDetail>();
                            break;
                        case "D":
                            details.Add(new netReceiptDetail
                            {
                                Serial_no = int.Parse(f[1]), Receipt_no = int.Parse(f[2]), Product_id = int.Parse(f[3]), Name = f[4], Price = int.Parse(f[5]),
                                Discount = int.Parse(f[6]), Total_discount = int.Parse(f[7]), Plu_tax = int.Parse(f[8]), Total_detail_tax = int.Parse(f[9]),
                                Weight_quantity = int.Parse(f[10]), Unit = byte.Parse(f[11]), Total_price = int.Parse(f[12])
                            });
                            break;
                        case "E":
                            LastReceivedInvoiceTime = DateTime.Now;
                            InvoiceReceived?.Invoke(this, header, details, 0);
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static string Line(string kind, params object[] fields)
        {
            return kind + "\t" + string.Join("\t", fields.Select(f => Convert.ToString(f, CultureInfo.InvariantCulture)));
        }

        public void Dispose()
        {
            client?.Close();
            writer = null;
        }
    }
}
