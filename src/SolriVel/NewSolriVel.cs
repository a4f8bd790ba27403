using System;
using System.Collections.Generic;

namespace NewDLL
{
    /// <summary>
    /// Holds the scales reached over one network address or one serial port. The ports are opened
    /// by the caller through each scale (AciveIPport / ActiveSerialPort).
    /// </summary>
    public class NewSolriVel : IDisposable
    {
        public List<global::SolriVel.SolriVel> solriVels = new List<global::SolriVel.SolriVel>();
        public bool isNetwork;
        public bool isSendMode;

        public NewSolriVel(bool isNetwork, string IP, int Port, string ComPort, int BaudRate, bool isSendMode, bool WriteLog)
        {
            this.isNetwork = isNetwork;
            this.isSendMode = isSendMode;
            var scale = new global::SolriVel.SolriVel(isNetwork ? IP : "", Port, ComPort, BaudRate);
            if (WriteLog)
                scale.LogFile = "SolriVel.log";
            solriVels.Add(scale);
        }

        public void Dispose()
        {
            foreach (var scale in solriVels)
                scale?.Close();
        }
    }
}
