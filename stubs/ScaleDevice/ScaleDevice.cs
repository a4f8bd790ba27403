// Stand-in for the weighing scale itself (the device), listening on loopback:
// - Port: the scale frames SolriVel sends. Short frames [code, BSD, length, command, data...]:
//   command 1 is answered with model, version (2 bytes) and board, command 2 with the weight in
//   grams (4 bytes), 152 with an echo; firmware frames 153-155 [command, index(2), length(2),
//   data..., sum] with the scale info or an acknowledgement. With SendWeight set the weight is
//   also sent every 300 ms unasked.
// - NetPort: the workstation lines of the Arvin.Net stand-in: keeps the goods ("PLU" lines) it is
//   sent and, once asked ("INVOICES"), sends the receipts it is given.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScaleDevice
{
    public class ScaleDevice : IDisposable
    {
        public int Model = 20, Version = 30, Board = 5;
        public int Weight;
        public bool SendWeight;
        public byte[] SerialNumber = new byte[12];
        public int ProgramVersion, ProgramIndex, Ack = 1;
        public DateTime Date = new DateTime(2020, 1, 1);
        public readonly List<byte[]> Frames = new List<byte[]>();
        public readonly List<string[]> Goods = new List<string[]>();
        private readonly ConcurrentQueue<string[]> receipts = new ConcurrentQueue<string[]>();
        private readonly TcpListener scaleListener, netListener;
        private bool stopped;

        public int Port => ((IPEndPoint)scaleListener.LocalEndpoint).Port;
        public int NetPort => ((IPEndPoint)netListener.LocalEndpoint).Port;

        /// <summary>Port 0 picks a free port.</summary>
        public ScaleDevice(int port = 0, int netPort = 0)
        {
            scaleListener = new TcpListener(IPAddress.Loopback, port);
            netListener = new TcpListener(IPAddress.Loopback, netPort);
            scaleListener.Start();
            netListener.Start();
            new Thread(() => Accept(scaleListener, ServeScale)) { IsBackground = true }.Start();
            new Thread(() => Accept(netListener, ServeWorkstation)) { IsBackground = true }.Start();
        }

        /// <summary>A receipt: the 14 header fields, then the 12 fields of each line.</summary>
        public void AddReceipt(string[] header, params string[][] lines)
        {
            var receipt = new List<string> { "H\t" + string.Join("\t", header) };
            foreach (var line in lines)
                receipt.Add("D\t" + string.Join("\t", line));
            receipt.Add("E");
            receipts.Enqueue(receipt.ToArray());
        }

        private void Accept(TcpListener listener, Action<TcpClient> serve)
        {
            try
            {
                while (!stopped)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => { try { using (client) serve(client); } catch (Exception) { } }) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        private void ServeScale(TcpClient client)
        {
            var s = client.GetStream();
            if (SendWeight)
                new Thread(() => { try { while (client.Connected) { Write(s, Short(1, 2, WeightBytes())); Thread.Sleep(300); } } catch (Exception) { } }) { IsBackground = true }.Start();
            while (true)
            {
                int first = s.ReadByte();
                if (first < 0)
                    return;
                if (first >= 153 && first <= 155)
                {
                    byte[] head = Read(s, 4);
                    byte[] frame = Join(new[] { (byte)first }, head, Read(s, head[2] * 256 + head[3] + 1));
                    byte sum = 0;
                    for (int i = 0; i < frame.Length - 1; i++)
                        sum += frame[i];
                    if (sum != frame[frame.Length - 1])
                        continue;
                    lock (Frames) Frames.Add(frame);
                    byte[] data = first == 153
                        ? Join(SerialNumber, new[] { (byte)(ProgramVersion >> 8), (byte)ProgramVersion, (byte)ProgramIndex, (byte)(Date.Year >> 8), (byte)Date.Year, (byte)Date.Month, (byte)Date.Day })
                        : new[] { (byte)Ack };
                    byte[] reply = Join(new[] { (byte)first, first == 155 ? frame[1] : (byte)0, first == 155 ? frame[2] : (byte)0, (byte)(data.Length >> 8), (byte)data.Length }, data, new byte[1]);
                    for (int i = 0; i < reply.Length - 1; i++)
                        reply[reply.Length - 1] += reply[i];
                    Write(s, reply);
                }
                else
                {
                    byte[] head = Read(s, 2);
                    byte[] frame = Join(new[] { (byte)first, head[0], head[1] }, Read(s, Math.Max(head[1] - 3, 0)));
                    byte bsd = frame[1];
                    frame[1] = 0;
                    if (frame.Length < 4 || Bsd(frame) != bsd)
                        continue;
                    frame[1] = bsd;
                    lock (Frames) Frames.Add(frame);
                    switch (frame[3])
                    {
                        case 1: Write(s, Short(frame[0], 1, new[] { (byte)Model, (byte)(Version >> 8), (byte)Version, (byte)Board })); break;
                        case 2: Write(s, Short(frame[0], 2, WeightBytes())); break;
                        case 152: Write(s, Short(frame[0], 152, new byte[0])); break;
                    }
                }
            }
        }

        private void ServeWorkstation(TcpClient client)
        {
            var reader = new StreamReader(client.GetStream(), new UTF8Encoding(false));
            var writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            var sent = new List<string[]>();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.StartsWith("PLU\t"))
                    sent.Add(line.Substring(4).Split('\t'));
                else if (line == "END")
                {
                    lock (Goods) { Goods.Clear(); Goods.AddRange(sent); }
                    writer.WriteLine("OK " + sent.Count);
                    sent = new List<string[]>();
                }
                else if (line == "INVOICES")
                {
                    while (!stopped)
                    {
                        while (receipts.TryDequeue(out string[] receipt))
                            foreach (var l in receipt)
                                writer.WriteLine(l);
                        Thread.Sleep(100);
                    }
                }
            }
        }

        private byte[] WeightBytes()
        {
            return new[] { (byte)(Weight >> 24), (byte)(Weight >> 16), (byte)(Weight >> 8), (byte)Weight };
        }

        private static byte[] Short(byte code, byte command, byte[] data)
        {
            byte[] frame = Join(new[] { code, (byte)0, (byte)(4 + data.Length), command }, data);
            frame[1] = (byte)Bsd(frame);
            return frame;
        }

        /// <summary>8-bit BSD checksum: rotate right, then add each byte.</summary>
        private static int Bsd(byte[] bytes)
        {
            int checksum = 0;
            foreach (byte b in bytes)
                checksum = (((checksum >> 1) + ((checksum & 1) << 7)) + b) & 0xff;
            return checksum;
        }

        private static byte[] Join(params byte[][] parts)
        {
            var all = new List<byte>();
            foreach (var p in parts)
                all.AddRange(p);
            return all.ToArray();
        }

        private static byte[] Read(Stream s, int count)
        {
            byte[] bytes = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = s.Read(bytes, read, count - read)) <= 0)
                    throw new IOException("closed");
            return bytes;
        }

        private static void Write(Stream s, byte[] bytes)
        {
            lock (s) s.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            stopped = true;
            scaleListener.Stop();
            netListener.Stop();
        }
    }
}
