/*
 * Talks to a scale over a serial port or a TCP socket through one shared Stream; opening either
 * port stores that stream and at once asks the scale for its model and versions. A full exchange
 * calls isReadyForSendCommand, _InitializForSendCommand, sendTOcom and then a reply reader. The
 * isBusy flag set in the second step refuses other commands until the reader clears it.
 * SendShortCommand runs this with ReadFrame as the reader, while firmware commands end with
 * TeminatingSendCommand.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;

namespace SolriVel
{
    /// <summary>
    /// Model numbers as reported in byte 4 of the scale-info reply; IsScalePlus tests three of
    /// them.
    /// </summary>
    public enum EnumScale
    {
        MDS11000 = 10,
        MDS13000 = 12,
        MDS13000T = 13,
        MDS14000 = 14,
        MDS15000A = 16,
        MDS15000AP = 17,
        MDS15000B = 18,
        MDS15000BP = 19,
        MDS14000_PLUS = 20,
        MDS17000_PLUS = 25,
        MDS15000_PLUS = 30,
        MDS20000 = 40
    }

    /// <summary>
    /// Values are the command codes themselves; TeminatingSendCommand compares currentCommand with
    /// 152 to choose the short reply form.
    /// </summary>
    public enum FirmwareUpdateCommand
    {
        UpdateStatsRequest_152 = 152,
        InfoRequest_153 = 153,
        ProgramInfoRequest_154 = 154,
        NewContentRequest_155 = 155
    }

    public enum UpdatingStates
    {
        WaitingForFirmwareAck,
        WaitingForContentAck
    }

    /// <summary>
    /// Filled by analayseResponse from a firmware reply; TeminatingSendCommand itself reads only
    /// state and ErrorMessage.
    /// </summary>
    public class FirmwareUpdateResponse
    {
        public bool IsCommandLenValid;
        public bool IsCheckSumValid;
        public bool IsCommandValid;
        public bool IsDataLenValid;
        public bool state;
        public int ProgramVer;
        public int ProgramIndex;
        public string ScaleDate;
        public int Code;
        public string SerialNumber;
        public string ErrorMessage;
        public int AckData;
        public int PacketIndex;
        public int cs;
        public UpdatingStates UpdateState;
    }

    /// <summary>
    /// Transport and scale state. Short commands go out as [UniqueCodePC, BSD, Length, Command, data...]
    /// and the scale answers in the same form; firmware commands 153-155 are answered in the form
    /// analayseResponse reads.
    /// </summary>
    public partial class SolriVel
    {
        // Short command codes of the scale.
        private const byte ScaleInfoCommand = 1;
        /// <summary>
        /// Also used to pick the reply frame, including frames the scale sends unasked in
        /// send-weight mode.
        /// </summary>
        private const byte WeightCommand = 2;

        public int Model;
        public int Version1;
        public int VersionBord;
        public int MemoryCapacity;
        public string ModelName;
        public bool isNewProtocol;
        public bool NewVersion;
        /// <summary>
        /// First byte of each short frame SendShortCommand builds.
        /// </summary>
        public byte UniqueCodePC = 1;
        public int CommandTimeoutDefault = 2000;
        /// <summary>
        /// Milliseconds, set as the stream's ReadTimeout before each reply read; a read that times
        /// out throws and ends up in ErrComment.
        /// </summary>
        public int CommandTimeout = 2000;
        /// <summary>
        /// Text of the last failure; _InitializForSendCommand clears it at the start of each
        /// command.
        /// </summary>
        public string ErrComment = "";

        public string addressIP = "";
        public int Port;
        public string ComPort = "";
        public int BaudRate;
        public bool isPortOpen;
        public bool isActiveIPport;
        public bool isActive;
        public int Weight;
        public string LogFile = "";
        /// <summary>The scale's last reply to a firmware-update command.</summary>
        public FirmwareUpdateResponse FirmwareResponse;

        private SerialPort serialPort;
        private TcpClient tcpClient;
        /// <summary>
        /// The open port's stream, shared by every read and write; null means no port is open,
        /// which isReadyForSendCommand and _GetWeight test.
        /// </summary>
        private Stream stream;
        private int currentCommand;
        /// <summary>
        /// Set by _InitializForSendCommand and cleared only by SendShortCommand and
        /// TeminatingSendCommand, so a caller that starts a command must finish it with one of them
        /// or later commands are refused.
        /// </summary>
        private bool isBusy;

        public SolriVel(string addressIP, int Port, string ComPort, int BaudRate)
        {
            this.addressIP = addressIP ?? "";
            this.Port = Port;
            this.ComPort = ComPort ?? "";
            this.BaudRate = BaudRate;
        }

        public SolriVel() { }

        public bool IsScalePlus(int model)
        {
            return model == (int)EnumScale.MDS14000_PLUS || model == (int)EnumScale.MDS17000_PLUS || model == (int)EnumScale.MDS15000_PLUS;
        }

        #region port
        /// <summary>
        /// Returns whether the port opened, not whether the scale answered; isActive carries the
        /// scale-info result, and a failed info request does not throw here because
        /// SendShortCommand catches.
        /// </summary>
        public bool ActiveSerialPort()
        {
            try
            {
                serialPort = new SerialPort(ComPort, BaudRate);
                serialPort.Open();
                stream = serialPort.BaseStream;
                isPortOpen = true;
                isActive = ReadScaleInfo();
            }
            catch (Exception ex)
            {
                ErrComment = ex.Message;
                isPortOpen = false;
            }
            return isPortOpen;
        }

        /// <summary>
        /// Same as ActiveSerialPort over TCP; the result tells only that the connection was made.
        /// </summary>
        public bool AciveIPport()
        {
            try
            {
                tcpClient = new TcpClient();
                tcpClient.Connect(addressIP, Port);
                stream = tcpClient.GetStream();
                isActiveIPport = true;
                isActive = ReadScaleInfo();
            }
            catch (Exception ex)
            {
                ErrComment = ex.Message;
                isActiveIPport = false;
            }
            return isActiveIPport;
        }

        public void Close()
        {
            // Clearing stream first makes isReadyForSendCommand refuse new commands.
            stream = null;
            serialPort?.Close();
            tcpClient?.Close();
            isPortOpen = isActiveIPport = isActive = false;
        }
        #endregion

        #region weight
        /// <summary>Asks the scale for its model and versions and configures the library from them.</summary>
        private bool ReadScaleInfo()
        {
            byte[] reply = SendShortCommand(ScaleInfoCommand);
            // Reply layout: byte 4 model, bytes 5-6 version (high byte first), byte 7 board
            // version; e.g. 14, 1, 2, 3 gives Model 14, Version1 1*256+2 = 258, VersionBord 3.
            if (reply == null || reply.Length < 8)
                return false;
            Model = reply[4];
            Version1 = reply[5] * 256 + reply[6];
            VersionBord = reply[7];
            return ConfigureLib(Model, Version1);
        }

        /// <summary>Asks the scale for the weight on it (grams).</summary>
        public bool ReadWeight()
        {
            byte[] reply = SendShortCommand(WeightCommand);
            if (reply == null || reply.Length < 8)
                return false;
            // Four bytes, high first: 0, 0, 3, 232 gives 3*256+232 = 1000.
            Weight = (reply[4] << 24) | (reply[5] << 16) | (reply[6] << 8) | reply[7];
            return true;
        }

        /// <summary>Takes the next weight the scale sends by itself (send-weight mode).</summary>
        public bool _GetWeight()
        {
            try
            {
                if (stream == null)
                    return false;
                // No isBusy check here: this only listens, skipping frames for other commands
                // until a weight frame arrives.
                stream.ReadTimeout = CommandTimeout;
                byte[] reply = ReadFrame(WeightCommand);
                if (reply == null || reply.Length < 8)
                    return false;
                Weight = (reply[4] << 24) | (reply[5] << 16) | (reply[6] << 8) | reply[7];
                return true;
            }
            catch (Exception ex)
            {
                ErrComment = ex.Message;
                return false;
            }
        }

        private byte[] SendShortCommand(byte command)
        {
            if (!isReadyForSendCommand())
                return null;
            _InitializForSendCommand(command);
            // The frame is [UniqueCodePC, checksum, 4, command]; byte 1 is still 0 when BSD runs,
            // and ReadFrame zeroes it the same way to check.
            byte Length = 4;
            byte[] bytes = new byte[Length];
            bytes[0] = UniqueCodePC; bytes[2] = Length;
            bytes[3] = command;
            bytes[1] = BSD(bytes, "");
            // sendTOcom turns these characters back into bytes with the same code page before
            // writing.
            char[] buffer = Encoding.GetEncoding(1256).GetChars(bytes);
            byte[] reply = null;
            try
            {
                // The reply is read only after a successful write; a failed write leaves its
                // message in ErrComment and the result null.
                if (sendTOcom(Length, buffer))
                {
                    stream.ReadTimeout = CommandTimeout;
                    reply = ReadFrame(command);
                }
            }
            catch (Exception ex)
            {
                ErrComment = ex.Message;
            }
            // Released whether or not a reply came back.
            isBusy = false;
            return reply;
        }
        #endregion

        #region send command
        public bool isReadyForSendCommand()
        {
            if (stream == null)
                ErrComment = "Port is not open";
            else if (isBusy)
                ErrComment = "Another command is running";
            return stream != null && !isBusy;
        }

        /// <summary>
        /// Marks the port busy and remembers the command so TeminatingSendCommand knows which reply
        /// form to read; the previous FirmwareResponse is dropped so it cannot be taken for the new
        /// reply.
        /// </summary>
        public void _InitializForSendCommand(int command)
        {
            isBusy = true;
            currentCommand = command;
            ErrComment = "";
            FirmwareResponse = null;
        }

        /// <summary>Writes the first len bytes of buf (code page 1256 chars) to the port.</summary>
        public bool sendTOcom(byte len, char[] buf)
        {
            try
            {
                byte[] bytes = Encoding.GetEncoding(1256).GetBytes(buf);
                // Only the first len bytes go out, even if buf is longer.
                stream.Write(bytes, 0, len);
                stream.Flush();
                return true;
            }
            catch (Exception ex)
            {
                ErrComment = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Waits for the scale's reply to the command just sent and releases the port for the next
        /// command. Firmware replies are parsed into FirmwareResponse.
        /// </summary>
        public bool TeminatingSendCommand(bool ret)
        {
            try
            {
                // Passing false skips the read and only releases the port, e.g. after a failed
                // sendTOcom.
                if (ret)
                {
                    stream.ReadTimeout = CommandTimeout;
                    if (currentCommand == (int)FirmwareUpdateCommand.UpdateStatsRequest_152)
                        ret = ReadFrame(currentCommand) != null;
                    else
                    {
                        // Long form: a 5-byte header whose bytes 3-4 hold the data length (high
                        // byte first), then that data and one more byte; 0 and 10 there make a
                        // 16-byte reply, 11 of them read after the header.
                        byte[] head = ReadBytes(5);
                        byte[] response = new byte[5 + head[3] * 256 + head[4] + 1];
                        Array.Copy(head, response, 5);
                        Array.Copy(ReadBytes(response.Length - 5), 0, response, 5, response.Length - 5);
                        FirmwareResponse = analayseResponse(response);
                        ret = FirmwareResponse.state;
                        if (!ret)
                            ErrComment = FirmwareResponse.ErrorMessage;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrComment = ex.Message;
                ret = false;
            }
            isBusy = false;
            return ret;
        }

        /// <summary>Reads short frames until one for command arrives; null when its BSD is wrong.</summary>
        private byte[] ReadFrame(int command)
        {
            while (true)
            {
                byte[] head = ReadBytes(3);
                // Byte 2 is the whole frame length; a value below 3 is raised to 3, so such a
                // frame is header only and can never match.
                byte[] frame = new byte[Math.Max((int)head[2], 3)];
                Array.Copy(head, frame, 3);
                Array.Copy(ReadBytes(frame.Length - 3), 0, frame, 3, frame.Length - 3);
                byte bsd = frame[1];
                frame[1] = 0;
                // A bad checksum ends the wait with null instead of looking for another frame.
                if (BSD(frame, "") != bsd)
                {
                    ErrComment = "BSD is not valid";
                    return null;
                }
                frame[1] = bsd;
                // Frames for other commands are dropped and the loop reads on; it ends only on a
                // match, a bad checksum, or an exception from ReadBytes.
                if (frame.Length > 3 && frame[3] == command)
                    return frame;
            }
        }

        private byte[] ReadBytes(int count)
        {
            byte[] bytes = new byte[count];
            int read = 0;
            while (read < count)
            {
                // Read can return fewer bytes than asked, so it loops; 0 means the peer closed,
                // turned into an exception the callers' catch blocks record.
                int n = stream.Read(bytes, read, count - read);
                if (n <= 0)
                    throw new IOException("Connection closed by the scale");
                read += n;
            }
            return bytes;
        }
        #endregion

        #region checksum and log
        /// <summary>8-bit BSD checksum of the whole frame.</summary>
        public byte BSD(byte[] bytes, string comment)
        {
            // Every call in this class passes an empty comment, so nothing is logged from here.
            if (comment.Length > 0)
                WriteToLogFile("BSD :" + comment, "");
            return (byte)BSD(bytes, (byte)0, bytes.Length);
        }

        /// <summary>8-bit BSD checksum (rotate right, add) of the first count bytes, from start.</summary>
        public int BSD(byte[] bytes, byte start, int count)
        {
            int checksum = start;
            for (int i = 0; i < count; i++)
            {
                // Rotate right by one within 8 bits, then add the byte mod 256; for [1, 0, 4, 1]
                // the running value goes 1, 128, 68, 35, so command 1 with UniqueCodePC 1 is sent
                // as [1, 35, 4, 1].
                checksum = (checksum >> 1) + ((checksum & 1) << 7);
                checksum = (checksum + bytes[i]) & 0xff;
            }
            return checksum;
        }

        /// <summary>Appends a line to fileName, or to LogFile when fileName is empty; no log when both are empty.</summary>
        public void WriteToLogFile(string text, string fileName)
        {
            // A non-empty fileName wins over LogFile.
            string path = fileName.Length > 0 ? fileName : LogFile;
            if (path.Length == 0)
                return;
            try
            {
                // Each line starts with a local timestamp; a failed write is swallowed so logging
                // never breaks a command.
                File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
            }
            catch { }
        }
        #endregion
    }
}
