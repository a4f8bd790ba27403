// Stand-in for a weighing scale (the device): runs the ScaleDevice stand-in on loopback until killed.
using System;
using System.Threading;

namespace ScaleDevice
{
    /// <summary>
    /// Runs the scale stand-in until killed: ScaleDevice.exe [port] [netPort]. It weighs 1.25 kg,
    /// says it is an MDS14000 PLUS with firmware 30, and holds one receipt to send.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var device = new ScaleDevice(args.Length > 0 ? int.Parse(args[0]) : 0, args.Length > 1 ? int.Parse(args[1]) : 0)
            {
                Model = 20, Version = 30, Board = 5, Weight = 1250, ProgramVersion = 30, ProgramIndex = 1, Date = new DateTime(2024, 3, 20)
            };
            device.AddReceipt(new[] { "12", "345", "3", "2", "150000", "0", "1", "1250", "0", "1", "1", "2024-03-20 10:15:00", "admin", "0" },
                new[] { "12", "345", "7", "پنیر", "120000", "0", "0", "0", "0", "1250", "1", "150000" });
            Console.WriteLine("Scale stand-in on 127.0.0.1:" + device.Port + " (scale frames) and 127.0.0.1:" + device.NetPort + " (workstation)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
