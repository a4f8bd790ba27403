/*
 * Works out a scale's memory capacity, protocol flags and model name from a model code and
 * firmware version, and talks to Plus scales during a firmware update. The firmware methods take
 * turns sending one command each. isReadyForSendCommand gates each send, _InitializForSendCommand
 * starts it, sendTOcom transmits it and TeminatingSendCommand ends it, and then CommandTimeout is
 * reset. The scale's replies are decoded by analayseResponse. Most packets share one frame: a
 * command byte, a two-byte big-endian packet index, a two-byte big-endian data length, the data,
 * and a final byte holding the wrapping sum of every earlier byte. A helper also computes a
 * barcode check digit.
 */
using System;
using System.Linq;
using System.Text;

namespace SolriVel
{
    public partial class SolriVel
    {
        #region configure 
        /// <summary>
        /// Sets MemoryCapacity, ModelName, isNewProtocol and NewVersion for one model code and
        /// firmware version. It returns true when the switch matched a model. It also returns true
        /// whenever ModelName is already non-null, even if the model code was not recognised or the
        /// arguments are not positive.
        /// </summary>
        public bool ConfigureLib(int Model, int Version1)
        {
            bool bln = false;            
            // The switch runs only when both Model and Version1 are positive. Otherwise the return
            // value depends only on whether ModelName was set before this call.
            if (Model > 0  && Version1 > 0)
            {
                #region switch
                switch (Model)
                {
                    #region case 10
                    case (int)EnumScale.MDS11000:

                        // Capacity is chosen by version range. For example, Version1 46 gives 350,
                        // Version1 51 gives 1015, and Version1 47 or 129 falls to the final else
                        // and also gives 1015.
                        if (Version1 <= 46)
                            MemoryCapacity = 350;
                        else if (Version1 == 53 || Version1 == 54 || Version1 == 126 || Version1 == 127 || Version1 == 128)
                            MemoryCapacity = 315;
                        else if (Version1 == 50 || Version1 == 51 || Version1 == 52)
                            MemoryCapacity = 1015;
                        else if (Version1 >= 130)
                        {//vit
                            // From version 130 on, the board revision decides the capacity.
                            // VersionBord 4 gives 350 and 5 or higher gives 1050. Any other board
                            // value leaves MemoryCapacity at whatever it held before the call.
                            if (VersionBord == 4)
                                MemoryCapacity = 350;
                            else if (VersionBord >= 5)
                                MemoryCapacity = 1050;
                        }
                        else
                            MemoryCapacity = 1015;

                        ModelName = "MDS11000";
                        isNewProtocol = false;
                        bln = true;
                        break;
                    #endregion
                    #region case 12
                    case (int)EnumScale.MDS13000:

                        // From version 131 on, only VersionBord 4 sets a value (350), so other
                        // boards keep the previous capacity. Below 131 the capacity is 10.
                        if (Version1 >= 131)
                        {//vit
                            if (VersionBord == 4)
                                MemoryCapacity = 350;
                        }
                        else
                            MemoryCapacity = 10;

                        ModelName = "MDS13000";
                        isNewProtocol = false;
                        bln = true;
                        break;
                    #endregion
                    #region case 13
                    case (int)EnumScale.MDS13000T:

                        // Follows the same rule as the MDS13000 case, with only the model name
                        // differing.
                        if (Version1 >= 131)
                        {//vit
                            if (VersionBord == 4)
                                MemoryCapacity = 350;
                        }
                        else
                            MemoryCapacity = 10;

                        ModelName = "MDS13000T";
                        isNewProtocol = false;
                        bln = true;
                        break;
                    #endregion
                    #region case 14
                    case (int)EnumScale.MDS14000:

                        // Same pattern as MDS11000, but the 350 range reaches up to version 52 and
                        // version 125 also maps to 315.
                        if (Version1 <= 52)
                            MemoryCapacity = 350;
                        else if (Version1 == 53 || Version1 == 54 || Version1 == 125 || Version1 == 126 || Version1 == 127 || Version1 == 128)
                            MemoryCapacity = 315;
                        else if (Version1 >= 130)
                        {//vit
                            if (VersionBord == 4)
                                MemoryCapacity = 350;
                            else if (VersionBord >= 5)
                                MemoryCapacity = 1050;
                        }
                        else
                            MemoryCapacity = 1015;

                        ModelName = "MDS14000";
                        isNewProtocol = false;
                        bln = true;
                        break;
                    #endregion
                    #region case 16
                    case (int)EnumScale.MDS15000A:

                        // The 350 range ends at version 27. Versions 28 to 129, other than the
                        // listed 315 values, give 1015.
                        if (Version1 <= 27)
                            MemoryCapacity = 350;
                        else if (Version1 == 53 || Version1 == 54 || Version1 == 126 || Version1 == 127 || Version1 == 128)
                            MemoryCapacity = 315;
                        else if (Version1 >= 130)
                        {//vit
                            if (VersionBord == 4)
                                MemoryCapacity = 350;
                            else if (VersionBord >= 5)
                                MemoryCapacity = 1050;
                        }
                        else
                            MemoryCapacity = 1015;

                        ModelName = "MDS15000A";
                        isNewProtocol = false;
                        bln = true;
                        break;
                    #endregion
                    #region case 17
                    case (int)EnumScale.MDS15000AP:

                        // The 350 range ends at version 33, and 125 is one of the 315 versions.
                        if (Version1 <= 33)
                            MemoryCapacity = 350;
                        else if (Version1 == 53 || Version1 == 54 || Version1 == 125 || Version1 == 126 || Version1 == 127 || Version1 == 128)
                            MemoryCapacity = 315;
                        else if (Version1 >= 130)//vit
                        {
                            if (VersionBord == 4)
                                MemoryCapacity = 350;
                            else if (VersionBord >= 5)
                                MemoryCapacity = 1050;
                        }

                        else
                            MemoryCapacity = 1015;

                        ModelName = "MDS15000AP";
                        isNewProtocol = false;
                        bln = true;
                        break;
                    #endregion
                    #region case 18
                    case (int)EnumScale.MDS15000B:

                        // This model uses slightly smaller figures throughout: 180, 306, 342, 1044
                        // and 1008 in place of 350, 315, 350, 1050 and 1015.
                        if (Version1 <= 27)
                            MemoryCapacity = 180;
                        else if (Version1 == 53 || Version1 == 54 || Version1 == 126 || Version1 == 127 || Version1 == 128)
                            MemoryCapacity = 306;
                        else if (Version1 >= 130)
                        {//vit
                            if (VersionBord == 4)
                                MemoryCapacity = 342;
                            else if (VersionBord >= 5)
                                MemoryCapacity = 1044;
                        }
                        else
                            MemoryCapacity = 1008;

                        ModelName = "MDS15000B";
                        isNewProtocol = false;
                        bln = true;
                        break;
                    #endregion
                    #region case 19
                    case (int)EnumScale.MDS15000BP:

                        // Versions 32 and 33 get 342 here. This is checked before the 306 list, so
                        // the branch order matters only for versions in neither list.
                        if (Version1 <= 31)
                            MemoryCapacity = 180;
                        else if (Version1 == 32 || Version1 == 33)
                            MemoryCapacity = 342;
                        else if (Version1 == 53 || Version1 == 54 || Version1 == 125 || Version1 == 126 || Version1 == 127 || Version1 == 128)
                            MemoryCapacity = 306;
                        else if (Version1 >= 130)
                        {//vit
                            if (VersionBord == 4)
                                MemoryCapacity = 342;
                            else if (VersionBord >= 5)
                                MemoryCapacity = 1044;
                        }
                        else
                            MemoryCapacity = 1008;

                        ModelName = "MDS15000BP";
                        isNewProtocol = false;
                        bln = true;
                        break;
                    #endregion
                    #region case 20
                    case (int)EnumScale.MDS14000_PLUS:

                        // Plus models get a fixed capacity of 10000 and the new protocol, whatever
                        // the version.
                        MemoryCapacity = 10000;
                        ModelName = "MDS14000 PLUS";
                        isNewProtocol = true;
                        NewVersion = false;
                        bln = true;
                        break;
                    #endregion
                    #region case 25
                    case (int)EnumScale.MDS17000_PLUS:

                        MemoryCapacity = 10000;
                        ModelName = "MDS17000 PLUS";
                        isNewProtocol = true;
                        NewVersion = false;
                        bln = true;
                        break;
                    #endregion
                    #region case 30
                    case (int)EnumScale.MDS15000_PLUS:

                        MemoryCapacity = 10000;
                        ModelName = "MDS15000 PLUS";
                        isNewProtocol = true;
                        NewVersion = false;
                        bln = true;
                        break;
                    #endregion
                    #region case 40
                    case (int)EnumScale.MDS20000:

                        MemoryCapacity = 10000;
                        ModelName = "MDS20000";
                        isNewProtocol = true;
                        NewVersion = false;
                        bln = true;
                        break;
                    #endregion
                }
                #endregion
            }
            // Runs after the switch, so it also applies a ModelName set before this call when no
            // case matched.
            if (ModelName != null )
            {
                // ModelName is searched for the text PLUS, which all four Plus names contain. This
                // re-applies the Plus protocol flags to them.
                if (ModelName.IndexOf("PLUS") >= 0)
                {
                    isNewProtocol = true;
                    NewVersion = false;

                }
                else // همه ترازو ها غیر از پلاس یکسان است
                {
                    // For non-Plus names, only these versions switch to the new-version,
                    // old-protocol mode. Any other version leaves NewVersion and isNewProtocol as
                    // the switch or an earlier call left them.
                    if (Version1 > 128 //برای ترازوهای جدید
                        || Version1 == (ushort)89 || Version1 == (ushort)79    //برای ترازوهای پلاستیکی
                        || Version1 == (ushort)65 || Version1 == (ushort)55)    //برای ترازوهای عامل جدید
                    {
                        isNewProtocol = false;
                        NewVersion = true;
                    }
                }
                // This makes a known ModelName alone enough for success.
                bln = true;
            }
            return bln;
        }
        #endregion
        #region FirmWare

        /// <summary>
        /// Builds a hash value from an item record. It needs an array of at least 20 bytes,
        /// otherwise the shift below goes out of range. It changes the caller's array in place.
        /// </summary>
        private int GetKalaHashNumber(byte[] KalaBytes)
        {
        
            // Shifts bytes 0 to 18 one place right into positions 1 to 19. This runs from the top
            // down so that no byte is overwritten before it has been moved. The old byte 19 is
            // lost.
            for (int i = 18; i >= 0; i--)
            {
                KalaBytes[(i + 1)] = KalaBytes[i];
            }
            // The freed first byte gets 0x14, which equals the 20-byte span hashed below.
            KalaBytes[0] = 0x14;
            // Caps the hashed span at 20 bytes, so any bytes after index 19 do not affect the
            // result.
            int N = KalaBytes.Length;
            if (N > 20)
                N = 20;
            int S = BSD(KalaBytes, (byte)0, N);
            // Doubles the BSD result and keeps only the low byte with bit 0 cleared, so the value
            // is always even and between 0 and 254. For example, 0x85 becomes 0x10A, then 0x0A.
            S = S << 1;
            S = S & 0xfe;
            return S;
        }

        /// <summary>
        /// Decodes one scale reply into a FirmwareUpdateResponse. Each validity flag is set in
        /// order: length, checksum, command, data length. The first failure stops decoding and
        /// leaves an ErrorMessage that names the check which failed. A null response throws before
        /// any check.
        /// </summary>
        private FirmwareUpdateResponse analayseResponse(byte[] response)
        {
            // Every field starts at a failure value (false, -1 or null), so callers see these
            // values for whatever decoding did not reach.
            FirmwareUpdateResponse TRes = new FirmwareUpdateResponse();
            TRes.IsCommandLenValid = false;
            TRes.IsCheckSumValid = false;
            TRes.IsCommandValid = false;
            TRes.IsDataLenValid = false;
            TRes.state = false;
            TRes.ProgramVer = -1;
            TRes.ProgramIndex = -1;
            TRes.ScaleDate = null;
            TRes.Code = -1;
            TRes.SerialNumber = null;
            TRes.ErrorMessage = null;
            TRes.AckData = -1;
            TRes.PacketIndex = -1;
            TRes.cs = -1;
            int N = response.Length;
            int Ds = 0;
            // Seven bytes is the smallest frame accepted: five header bytes, at least one data
            // byte and the checksum.
            if (N >= 7)
            {
                //check data len
                Ds = (((int)response[3]) * 256) + ((int)response[4]);

                // Header bytes 3 and 4 give the data length, and the total must equal 5 + Ds + 1.
                // For example, Ds 1 needs exactly 7 bytes and Ds 19 needs exactly 25.
                if (N == 5 + Ds + 1)
                {
                    TRes.IsCommandLenValid = true;
                    TRes.Code = (int)response[0];
                    //check crc
                    byte C = 0;
                    // The sum is kept in a byte, so it wraps modulo 256, the same way GetCheckSum
                    // builds outgoing checksums.
                    for (int i = 0; i < N - 1; i++)
                    {
                        C += response[i];
                    }
                    TRes.cs = (int)response[N - 1];
                    if (C == response[N - 1])
                        TRes.IsCheckSumValid = true;

                    if (TRes.IsCheckSumValid)
                    {
                        // Only the three reply codes below are recognised. Any other code passes
                        // the checksum but leaves IsCommandValid false.
                        switch (response[0])
                        {
                            case (int)FirmwareUpdateCommand.InfoRequest_153:
                                TRes.IsCommandValid = true;
                                // The 19 data bytes hold 12 serial-number bytes, a two-byte
                                // big-endian program version, a one-byte program index, a two-byte
                                // big-endian year, a month byte and a day byte.
                                if(Ds==19)
                                {
                                    TRes.IsDataLenValid = true;
                                    try
                                    {
                                        TRes.SerialNumber = "";
                                        for (int i = 0; i < 12; i++)
                                        {
                                            // Each serial byte is appended as its decimal text
                                            // with no separator. Bytes 1 and 23 therefore give
                                            // "123", the same as bytes 12 and 3.
                                            TRes.SerialNumber += response[5+i];
                                        }
                                        TRes.ProgramVer = (((int)response[17]) * 256) + ((int)response[18]);
                                        TRes.ProgramIndex = (int)response[19];
                                        int Year= (((int)response[20]) * 256) + ((int)response[21]);
                                        int Moutn=(int)response[22];
                                        int Day=(int)response[23];

                                        TRes.ScaleDate = "";
                                        // The date is written as year/month/day without zero
                                        // padding, so month 3 prints as 3, not 03.
                                        TRes.ScaleDate += Year.ToString() +"/"+ Moutn.ToString() +"/"+ Day.ToString();
                                        TRes.UpdateState = UpdatingStates.WaitingForFirmwareAck;
                                       
                                        TRes.state = true;

                                       

                                    }
                                    catch(Exception ex)
                                    {
                                          TRes.ErrorMessage = "Exception #1 :"+ex.Message;
                                    }
                                }
                                else
                                    TRes.ErrorMessage = "Data is not valid : 19!=" + Ds;
                                break;
                            case (int)FirmwareUpdateCommand.ProgramInfoRequest_154:
                                TRes.IsCommandValid = true;
                                // This reply carries a single acknowledgement byte, which is
                                // stored in AckData.
                                if(Ds==1)
                                {
                                    TRes.IsDataLenValid = true;
                                    try
                                    {
                                        TRes.AckData = (int)response[5];
                                        TRes.state = true;
                                        TRes.UpdateState = UpdatingStates.WaitingForContentAck;
                                    }
                                    catch(Exception ex)
                                    {
                                        TRes.ErrorMessage = "Exception #2 :" + ex.Message;
                                    }

                                }
                                else
                                    TRes.ErrorMessage = "Data is not valid : 1!=" + Ds;
                                break;
                            case (int)FirmwareUpdateCommand.NewContentRequest_155:
                                TRes.IsCommandValid = true;
                                if(Ds==1)
                                {
                                    TRes.IsDataLenValid = true;
                                    try
                                    {
                                        TRes.AckData = (int)response[5];
                                        // The packet index the scale acknowledges comes from
                                        // header bytes 1 and 2, big-endian. For example, 0x00 and
                                        // 0x03 give 3.
                                        TRes.PacketIndex= (int)(((int)response[1]) * 256) + ((int)response[2]);
                                        TRes.state = true;
                                        TRes.UpdateState = UpdatingStates.WaitingForContentAck;
                                    }
                                    catch (Exception ex)
                                    {
                                        TRes.ErrorMessage = "Exception #3 :" + ex.Message;
                                    }
                                }
                                else
                                    TRes.ErrorMessage = "Data is not valid : 1!=" + Ds;
                                break;
                            default:
                                // This reply passed the length and checksum checks but carries a
                                // code this decoder does not handle.
                                TRes.ErrorMessage = "Response Command Code is not valid : " + response[0];
                                break;
                        }

                    }
                    else
                        TRes.ErrorMessage = "CheckSum is not valid : " + response[N - 1] + "!=" + C;
                }
                else
                    TRes.ErrorMessage = "ResponseLen is not valid : " + N + "!=(5+" + Ds + "+1)";
            }
            else
                TRes.ErrorMessage = "ResponseLen is not valid : " + N;
            return TRes;
        }

        /// <summary>
        /// Asks a Plus scale running version 26 or later for its update status. Unlike the other
        /// firmware commands, this uses a 4-byte frame: UniqueCodePC, a BSD checksum, the length 4,
        /// and the command byte. It returns the result of TeminatingSendCommand, or false when the
        /// scale is not eligible or not ready.
        /// </summary>
        public bool _FirmwareUpdateState()
        {
            bool ret = false;
            if ((IsScalePlus(Model)) && (Version1 >= 26))
            {
                if (isReadyForSendCommand())
                {
                    _InitializForSendCommand((int)FirmwareUpdateCommand.UpdateStatsRequest_152);

                    byte Length = 4;
                    byte[] bytes = new byte[Length];//DataLen=4
                    bytes[0] = UniqueCodePC; bytes[2] =
                    (byte)Length;
                    bytes[3] = (byte)FirmwareUpdateCommand.UpdateStatsRequest_152;// Command
                    // BSD is computed while bytes[1] is still zero, so the checksum byte does not
                    // count toward its own value.
                    bytes[1] = BSD(bytes, "");

                    // sendTOcom takes a char buffer, so the bytes are mapped to chars through code
                    // page 1256 before sending.
                    char[] buffer = System.Text.Encoding.GetEncoding(1256).GetChars(bytes);
                    ret = sendTOcom(Length, buffer);
                    WriteToLogFile("_FirmwareUpdateState :"+ ret.ToString(), "");
                    // The send result passes through TeminatingSendCommand, and its return value
                    // becomes the method's result.
                    ret = TeminatingSendCommand(ret);// رها
                    // The timeout is restored after every command so that a per-command setting
                    // does not carry over to the next one.
                    CommandTimeout = CommandTimeoutDefault;
                }
            }
            else
            {
                // The scale is not a Plus model at version 26 or later, so nothing is sent,
                // ErrComment is set and false is returned.
                ErrComment = "این دستور فقط برای ترازوهای پلاس  از نسخه 26 به بالا می باشد";
            }

            return ret;
        }

        /// <summary>
        /// Adds all bytes with byte overflow wrapping, that is, the sum modulo 256. Callers run it
        /// while the last slot is still zero, so that slot adds nothing to the sum.
        /// </summary>
        private byte GetCheckSum(byte[] bytes)
        {
            byte ret = 0;
            for (int i = 0; i < bytes.Length; i++)
                ret += bytes[i];


            return ret;
        }
        /// <summary>
        /// Sends the info request that the scale answers with its serial number, program version
        /// and date, as decoded by analayseResponse. Eligibility and send steps are the same as in
        /// _FirmwareUpdateState.
        /// </summary>
        public bool _FirmwareUpdateScaleInfo()
        {
            bool ret = false;
            if ((IsScalePlus(Model)) && (Version1 >= 26))
            {
                if (isReadyForSendCommand())
                {
                    _InitializForSendCommand((int)FirmwareUpdateCommand.InfoRequest_153);

                    byte Length = 6;
                    byte[] bytes = new byte[Length];

                    // The frame has packet index 0, data length 0 and no data. Its checksum
                    // therefore equals the command byte, giving six bytes in all.
                    bytes[0] = (byte)FirmwareUpdateCommand.InfoRequest_153;
                    bytes[1] = 0x00;
                    bytes[2] = 0x00;
                    bytes[3] = 0x00;
                    bytes[4] = 0x00;
                    bytes[5] = this.GetCheckSum(bytes);

                    char[] buffer = System.Text.Encoding.GetEncoding(1256).GetChars(bytes);
                    ret = sendTOcom(Length, buffer);
                    WriteToLogFile("_FirmwareUpdateScaleInfo :"+ ret.ToString(), "");
                    ret = TeminatingSendCommand(ret);// رها
                    CommandTimeout = CommandTimeoutDefault;
                }
            }
            else
            {
                ErrComment = "این دستور فقط برای ترازوهای پلاس  از نسخه 26 به بالا می باشد";
            }


            return ret;
        }

        /// <summary>
        /// Sends the new program's version, size and key, each written big-endian into an 8-byte
        /// data block. Only the low 16 bits of version and encodeKey, and the low 32 bits of
        /// firmWareVolume, are sent.
        /// </summary>
        public bool _FirmwareUpdateProgramInfo(int version, int firmWareVolume, int encodeKey)
        {
            bool ret = false;
            if ((IsScalePlus(Model)) && (Version1 >= 26))
            {
                if (isReadyForSendCommand())
                {
                    _InitializForSendCommand((int)FirmwareUpdateCommand.ProgramInfoRequest_154);

                    //length
                    byte length = 14;
                    byte[] bytes = new byte[length];
                    // BitConverter follows the machine's byte order, so picking indexes [1],[0] or
                    // [3]..[0] yields big-endian output on a little-endian host.
                    byte[] bytesVersion = System.BitConverter.GetBytes(version);
                    byte[] bytesFWVulume = System.BitConverter.GetBytes(firmWareVolume);
                    byte[] bytesEncodeKey = System.BitConverter.GetBytes(encodeKey);

                    // These 13 bytes are the command, packet index 0, data length 0x0008, then
                    // version (2 bytes), volume (4 bytes) and key (2 bytes). For example, a volume
                    // of 70000 becomes 00 01 11 70.
                    byte[] predata = { (int)FirmwareUpdateCommand.ProgramInfoRequest_154,
                                       0x00,0x00,0x00,
                                       0x08,
                                       bytesVersion[1],bytesVersion[0],
                                       bytesFWVulume[3],bytesFWVulume[2],bytesFWVulume[1],bytesFWVulume[0],
                                       bytesEncodeKey[1],bytesEncodeKey[0]
                                     };


                    for (int i = 0; i < predata.Length; i++)
                        bytes[i] = predata[i];

                    // The checksum goes in byte 13, making the 5 + 8 + 1 = 14 bytes that the frame
                    // rule expects.
                    bytes[length - 1] = this.GetCheckSum(bytes);

                    char[] buffer = System.Text.Encoding.GetEncoding(1256).GetChars(bytes);
                    ret = sendTOcom(length, buffer);
                    WriteToLogFile("_FirmwareUpdateProgramInfo :"+ ret.ToString(), "");
                    ret = TeminatingSendCommand(ret);// رها
                    CommandTimeout = CommandTimeoutDefault;
                }
            }
            else
            {
                ErrComment = "این دستور فقط برای ترازوهای پلاس  از نسخه 26 به بالا می باشد";
            }


            return ret;
        }

        /// <summary>
        /// Sends one block of firmware content tagged with its packet index. The scale's
        /// acknowledgement echoes that index in its header, where analayseResponse reads it back as
        /// PacketIndex.
        /// </summary>
        public bool _FirmwareUpdateNewContent(int packetIndex, byte[] contentBytes)
        {
            bool ret = false;
            if ((IsScalePlus(Model)) && (Version1 >= 26))
            {
                if (isReadyForSendCommand())
                {
                    _InitializForSendCommand((int)FirmwareUpdateCommand.NewContentRequest_155);

                    //length
                    byte[] bytesPacketIndex = System.BitConverter.GetBytes(packetIndex);
                    byte[] bytesLenghtPacketIndex = System.BitConverter.GetBytes(contentBytes.Length);

                    // The total size is five header bytes, the content and one checksum byte. For
                    // example, 128 content bytes give a 134-byte buffer.
                    int lengthData = 5 + contentBytes.Length;
                    int buflen = lengthData + 1;
                    byte[] buf = new byte[buflen];
                   
                    // Here the data-length field holds the content length, and only the low 16
                    // bits of the index and length are written.
                    byte[] predata = { (int)FirmwareUpdateCommand.NewContentRequest_155,
                                       bytesPacketIndex[1],bytesPacketIndex[0],
                                       bytesLenghtPacketIndex[1],bytesLenghtPacketIndex[0] };//5
                                  
                    Array.Copy(predata, 0, buf,0 , 5);
                    System.Buffer.BlockCopy(contentBytes, 0, buf, 5, contentBytes.Length);
                  
                    // The last byte is still zero when the sum is taken, so the checksum covers
                    // only the header and the content.
                    buf[buf.Length - 1] = this.GetCheckSum(buf);

                    char[] buffer = System.Text.Encoding.GetEncoding(1256).GetChars(buf);

                    ret = sendTOcom((byte)buf.Length, buffer);
                    WriteToLogFile("_FirmwareUpdateNewContent :"+ret.ToString(), "");
                    ret = TeminatingSendCommand(ret);// رها
                    CommandTimeout = CommandTimeoutDefault;
                }
            }
            else
            {
                ErrComment = "این دستور فقط برای ترازوهای پلاس  از نسخه 26 به بالا می باشد";
            }
            return ret;
        }
        #endregion
        #region -ReturnCheckDigit-
        /// <summary>
        /// Computes a barcode check digit from a string of digits. Any exception, such as a null
        /// barcode, is caught and yields 0.
        /// </summary>
        private int ReturnCheckDigit(string barcode)
        {
            int CheckDigit = 0;
            try
            {
                string Expression = barcode;
                int len = barcode.Length;
                // Left-pads with zeros to 13 characters so that weights line up from the right.
                // Strings of 13 or more characters are used as they are.
                for (; len < 13; len++)
                {
                    Expression = "0" + Expression;
                }
                // Each character becomes its offset from '0', so a non-digit gives an out-of-range
                // or negative value rather than an error.
                int[] Ints = Expression.Select(c => c - '0').ToArray();

                int sums = 0;
                for (int i = 0; i < Ints.Length; i++)
                {
                    // Even positions of the padded string are weighted 3 and odd positions 1.
                    if (i % 2 == 0)
                    {
                        sums += 3 * Ints[i];
                    }
                    else
                    {
                        sums += Ints[i];
                    }
                }
                // Adding 10 does not change the last digit of the sum.
                sums = System.Math.Abs(sums) + 10;
                // For example, barcode "12" pads to eleven zeros followed by 1 and 2. The 1 sits
                // at position 11 (weight 1) and the 2 at position 12 (weight 3), so sums is 7,
                // then 17 after adding 10, and (10 - 7) % 10 gives 3. A sum ending in 0 gives 0
                // rather than 10.
                CheckDigit = (10 - (sums % 10)) % 10;
            }
            catch { }

            // Stays 0 if the try block threw before assigning a value.
            return CheckDigit;
        }

        #endregion
    }
}
