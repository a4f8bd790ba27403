/*
 * Static helpers shared across the library: checksum and format checks on digit strings, machine
 * identification through WMI and the network stack, string-encoded permission bits, WPF and GDI+
 * image conversion, SQL Server path queries, XML file serialization and printer paper sizes. The
 * methods are independent and keep no shared state. The permission helpers form one group that
 * works on one string layout: CorrectUserAccessFormat pads it, ExpandUserAccess turns hex digits
 * into bits for HasUserAccess and HasAnyUserAccess, and AccessBinaryToHex turns a bit string back
 * into hex.
 */
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using CommonLib.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;

using System.Net;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Text;
using System.Net.Sockets;

using System.Management;
using System.Windows.Media.Imaging;
using System.Net.NetworkInformation;
using System.Windows;
using System.Reflection;
using System.Windows.Media;

namespace CommonLib
{
   public static class PublicMethods
   {
      /// <summary>
      /// Uses reflection to reset every writable property, optionally filtered by _Condition.
      /// Strings become empty, int/long/double/decimal/byte become zero, and properties of any
      /// other type (bool, DateTime, nullable, reference) are left as they are.
      /// </summary>
      public static void SetDefaultValues(object obj, Func<PropertyInfo, bool> _Condition = null)
      {
         var properties = obj.GetType().GetProperties().Where(p => p.CanWrite && (_Condition is null ? true : _Condition(p)));

         foreach (var p in properties)
            if (p.CanWrite && p.PropertyType == typeof(string))
               p.SetValue(obj, string.Empty);
            else if (p.CanWrite && (p.PropertyType == typeof(int) || p.PropertyType == typeof(long) || p.PropertyType == typeof(double)))
               p.SetValue(obj, 0);
            else if (p.PropertyType == typeof(decimal))
               p.SetValue(obj, decimal.Zero);
            else if (p.PropertyType == typeof(byte))
               p.SetValue(obj, (byte)0);
      }

      public static bool IsValidCodeMeli(this string _CodeMeli, bool IsHaghighi)
      {
         // A null input yields false through the ?? true. Any non-digit character also fails. An
         // empty string passes this check and returns true when IsHaghighi is false.
         if (_CodeMeli?.Any(a1 => !char.IsDigit(a1)) ?? true)
            return false;

         if (IsHaghighi)
         {
            // The checksum branch requires exactly ten digits.
            if (String.IsNullOrWhiteSpace(_CodeMeli) || _CodeMeli.Length != 10 || _CodeMeli.Any(a1 => !char.IsDigit(a1)))
               return false;
            _CodeMeli = new string('0', 10 - _CodeMeli.Length) + _CodeMeli;
            // Weighted sum of the first nine digits with weights 10 down to 2. The tenth digit is
            // the check digit.
            int s = 0;
            for (int i = 0; i < 9; i++)
               s += (Int32.Parse(_CodeMeli[i].ToString()) * (10 - i));
            // A remainder of 0 or 1 must equal the check digit; otherwise the check digit is 11
            // minus the remainder. Example "0000000019": only the ninth digit is nonzero, so s =
            // 1*2 = 2, remainder 2, expected 11-2 = 9, which matches.
            if ((s % 11) >= 2)
               return ((11 - (s % 11)) == Int32.Parse(_CodeMeli[9].ToString()));
            else
               return ((s % 11) == Int32.Parse(_CodeMeli[9].ToString()));
         }
         return true;
      }

      public static bool IsValidMob(this string mob)
      {
         // Reuses the digit-only check with the checksum turned off. Accepts an 11-digit number
         // starting "09", such as "09123456789", or the same number without the leading zero (10
         // digits starting "9").
         if (IsValidCodeMeli(mob, false))
            return ((mob.StartsWith("09") && mob.Length == 11) || (mob.StartsWith("9") && mob.Length == 10));
         return false;
      }

      /// <summary>
      /// Returns a hardware identifier together with the source it came from. HDD tries the disk
      /// serial and falls back to the processor on any failure. Processor, as well as Optional or
      /// any other value, goes to the processor branch, so the key tells the caller which source
      /// actually produced the value.
      /// </summary>
      public static KeyValuePair<HardwareType, string> GetPCUniqueID(HardwareType _HardwareType = HardwareType.Optional)
      {
         // One list of name/value pairs per WMI disk object, kept so the serial can be picked by
         // interface type and index afterwards.
         var items = new List<List<KeyValuePair<string, string>>>();
         var value = "";
         switch (_HardwareType)
         {
            case HardwareType.HDD:
               var searcher = new ManagementObjectSearcher(string.Format("SELECT * FROM Win32_{0}", "PhysicalMedia"));

               try
               {
                  foreach (ManagementObject wmi_HD in searcher.Get())
                  {
                     if (wmi_HD.Properties.Count > 0)
                     {
                        List<KeyValuePair<string, string>> p = new List<KeyValuePair<string, string>>();

                        foreach (PropertyData wmi_Prop in wmi_HD.Properties)
                           if (wmi_Prop.Value != null && wmi_Prop.Value?.ToString() != "")
                           {
                              switch (wmi_Prop.Value.GetType().ToString())
                              {
                                 case "System.String[]":
                                    foreach (string s in (string[])wmi_Prop.Value)
                                    {
                                       value += s + ", ";
                                    }
                                    break;

                                 case "System.UInt16[]":
                                    foreach (ushort s in (ushort[])wmi_Prop.Value)
                                    {
                                       value += s.ToString() + ", ";
                                    }
                                    break;

                                 default:
                                    value = wmi_Prop.Value.ToString();
                                    break;
                              }

                              p.Add(new KeyValuePair<string, string>(wmi_Prop.Name, value));
                           }

                        items.Add(p);
                     }
                  }

                  // Picks, among disks whose interfacetype property is "ide", the one with the
                  // lowest Index (compared as strings) and takes its serialnumber. If a disk lacks
                  // interfacetype, ToLower on its null Value throws, and the catch below falls
                  // back to the processor.
                  var serial = items.Where(w1 => w1.FirstOrDefault(f2 => f2.Key.ToLower() == "interfacetype").Value.ToLower() == "ide").Select(p1 => new { Index = p1.FirstOrDefault(f1 => f1.Key.ToLower() == "index").Value, Serial = p1.FirstOrDefault(f1 => f1.Key.ToLower() == "serialnumber").Value }).OrderBy(o1 => o1.Index).FirstOrDefault()?.Serial;
                  // No matching disk or a blank serial also falls back to the processor ID.
                  if (String.IsNullOrWhiteSpace(serial))
                     return GetPCUniqueID(HardwareType.Processor);

                  return new KeyValuePair<HardwareType, string>(_HardwareType, serial.Trim());
               }
               catch { return GetPCUniqueID(HardwareType.Processor); }

            case HardwareType.Processor:
               var _UID = string.Empty;
               ManagementClass mc = new ManagementClass("win32_processor");
               ManagementObjectCollection moc = mc.GetInstances();
               // Only the first processor instance is read. If there are no instances, the ID
               // stays empty.
               foreach (ManagementObject mo in moc)
               {
                  _UID = mo.Properties["processorID"].Value.ToString();
                  break;
               }
               return new KeyValuePair<HardwareType, string>(_HardwareType, _UID.Trim());

            default:
               return GetPCUniqueID(HardwareType.Processor);
         }
      }

      public static bool IsValidMacAddress(this string _MacAddress)
      {
         return true;
      }

      public static string GetMacAddress()
      {
         // Returns the MAC address of the first interface whose status is Up, as uppercase hex
         // digits with no separators, or null if no interface is up.
         return NetworkInterface.GetAllNetworkInterfaces()
             .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
             .Select(nic => nic.GetPhysicalAddress().ToString()).FirstOrDefault();
      }

      /// <summary>
      /// Character-wise OR of two bit strings: position i becomes '1' when either side has '1'
      /// there, otherwise '0'. The tail of the longer string is copied unchanged. Example "101"
      /// with "01011": the first three positions give "111", then "11" is copied from the longer
      /// string, giving "11111".
      /// </summary>
      public static string CompareBitWiseOr(this string sr1, string sr2)
      {
         char[] array1 = sr1.ToCharArray();
         char[] array2 = sr2.ToCharArray();
         StringBuilder stringBuilder = new StringBuilder();
         for (int i = 0; i < Math.Min(array1.Length, array2.Length); i++)
         {
            if (array1[i] == '1' || array2[i] == '1')
            { stringBuilder.Append('1'); }
            else
            { stringBuilder.Append('0'); }
         }
         for (int j = Math.Min(array1.Length, array2.Length); j < Math.Max(array1.Length, array2.Length); j++)
         {
            stringBuilder.Append(array1.Length > array2.Length ? array1[j] : array2[j]);
         }
         return stringBuilder.ToString();
      }

      /// <summary>
      /// Keeps a character where both strings agree and writes '0' where they differ, over the
      /// length of sr1. Example "1100" and "1010" give "1000". sr2 must be at least as long as sr1,
      /// otherwise indexing throws IndexOutOfRangeException.
      /// </summary>
      public static string CompareBitWiseAnd(this string sr1, string sr2)
      {
         char[] array1 = sr1.ToCharArray();
         char[] array2 = sr2.ToCharArray();
         StringBuilder stringBuilder = new StringBuilder();
         for (int i = 0; i < array1.Length; i++)
         {
            if (array1[i] == array2[i])
            { stringBuilder.Append(array1[i]); }
            else
            { stringBuilder.Append('0'); }
         }
         return stringBuilder.ToString();
      }

      public static byte[] GetJPGFromImageControl(BitmapImage imageC)
      {
         // The image is encoded as a single JPEG frame into memory, and the encoded bytes are
         // returned.
         MemoryStream memStream = new MemoryStream();
         JpegBitmapEncoder encoder = new JpegBitmapEncoder();
         encoder.Frames.Add(BitmapFrame.Create(imageC));
         encoder.Save(memStream);
         return memStream.ToArray();
      }

      /// <summary>
      /// Returns the bytes of the stream the image was loaded from, not a re-encoding. Images
      /// created from a URI have no StreamSource and yield null, as does a null image or an empty
      /// stream.
      /// </summary>
      public static byte[] ToByteArray(this BitmapImage imageSource)
      {
         if (imageSource is null)
            return null;
         Stream stream = imageSource.StreamSource;
         if (stream != null && stream.Length > 0)
         {
            var buffer = new Byte[(int)stream.Length];
            // Rewinds first, because decoding may have left the stream at its end.
            stream.Position = 0;
            stream.Read(buffer, 0, (int)stream.Length);
            return buffer;
         }

         return null;
      }

      /// <summary>
      /// Decodes a byte array into a frozen WPF image. Null or empty input returns null.
      /// </summary>
      public static BitmapImage ToBitmapImage(this byte[] array)
      {
         if (array == null || array.Length == 0)
            return null;

         MemoryStream ms = new MemoryStream(array);
         BitmapImage im = new BitmapImage();
         im.BeginInit();
         // OnLoad decodes all pixels during EndInit, so the image does not depend on the stream
         // afterwards.
         im.CacheOption = BitmapCacheOption.OnLoad;
         im.StreamSource = ms;
         im.EndInit();
         // Freezing makes the image read-only and usable from threads other than the one that
         // created it.
         im.Freeze();
         return im;
      }

      /// <summary>
      /// Reads the whole file into memory and decodes from that copy, so the file is not kept open
      /// or locked after loading. A missing file throws from the FileStream constructor.
      /// </summary>
      public static BitmapImage ToBitmapImage(this string FilePath)
      {
         using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
         {
            byte[] buf = new byte[fs.Length];
            fs.Read(buf, 0, (int)(fs.Length));
            fs.Close();
            MemoryStream ms = new MemoryStream(buf);
            BitmapImage im = new BitmapImage();
            im.BeginInit();
            im.CacheOption = BitmapCacheOption.OnLoad;
            im.StreamSource = ms;
            im.EndInit();
            im.Freeze();
            fs.Close();

            return im;
         }
      }

      public static string ReadSqlServerDefaultBackupPath(string _ConnectionString)
      {
         SqlConnection _SqlConnection = new SqlConnection(_ConnectionString);

         SqlCommand _SqlCommand = new SqlCommand();
         // Asks the instance for its default backup folder. GetString throws if the server returns
         // NULL for this property.
         _SqlCommand.CommandText = "SELECT CONVERT(sysname, SERVERPROPERTY('InstanceDefaultBackupPath'))";
         _SqlCommand.CommandType = CommandType.Text;
         _SqlCommand.Connection = _SqlConnection;
         _SqlConnection.Open();

         SqlDataReader _SqlDataReader = _SqlCommand.ExecuteReader();
         _SqlDataReader.Read();
         var result = _SqlDataReader.GetString(0);
         _SqlDataReader.Close();
         _SqlCommand.Dispose();
         _SqlConnection.Close();
         _SqlConnection.Dispose();

         return result;
      }

      /// <summary>
      /// Returns Key = folder of the first data file in data space 1 and Value = folder of the
      /// first file in any other data space, both from the database the connection string selects.
      /// </summary>
      public static KeyValuePair<string, string> ReadSqlServerDefaultFilesPath(string _ConnectionString)
      {
         SqlConnection _SqlConnection = new SqlConnection(_ConnectionString);

         SqlCommand _SqlCommand = new SqlCommand();
         // The SUBSTRING cuts the path at its last backslash. Example "C:\Data\db.mdf": LEN 14,
         // the backslash is 7th in the reversed text, 14-7 = 7, giving "C:\Data" with no trailing
         // slash.
         string SqlDataFilePath_Command = @"select data_space_id, * from sys.filegroups
                                            select SUBSTRING(physical_name, 1, LEN(physical_name) - CHARINDEX('\',REVERSE(physical_name))) as sql_data_path from sys.database_files where data_space_id = 1";

         string SqlLogFilePath_Command = @"select SUBSTRING(physical_name, 1, LEN(physical_name) - CHARINDEX('\',REVERSE(physical_name))) as sql_log_path from sys.database_files where data_space_id != 1";

         _SqlCommand.CommandText = SqlDataFilePath_Command;
         _SqlCommand.CommandType = CommandType.Text;
         _SqlCommand.Connection = _SqlConnection;
         _SqlConnection.Open();

         SqlDataReader _SqlDataReader = _SqlCommand.ExecuteReader();
         // The command text has two SELECTs. NextResult skips the sys.filegroups result so that
         // the read lands on the path query.
         _SqlDataReader.NextResult();
         _SqlDataReader.Read();
         var sql_data_path = _SqlDataReader.GetString(0);
         _SqlDataReader.Close();

         // The same command and the still-open connection are reused for the second query. The
         // first reader must be closed before this ExecuteReader.
         _SqlCommand.CommandText = SqlLogFilePath_Command;
         SqlDataReader _SqlDataReader2 = _SqlCommand.ExecuteReader();
         _SqlDataReader2.Read();
         var sql_log_path = _SqlDataReader2.GetString(0);
         _SqlDataReader2.Close();

         _SqlCommand.Dispose();
         _SqlConnection.Close();
         _SqlConnection.Dispose();

         return new KeyValuePair<string, string>(sql_data_path, sql_log_path);
      }

      /// <summary>
      /// FileMode.Create overwrites an existing file. The serializer is built for the static type
      /// T, not for the runtime type of obj.
      /// </summary>
      public static void SerializeToXml<T>(T obj, string fileName)
      {
         using (FileStream fs = new FileStream(fileName, FileMode.Create))
         {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            serializer.Serialize(fs, obj);
         }
      }

      /// <summary>
      /// The parameter is a file path, not XML text. The file is opened and deserialized as T.
      /// </summary>
      public static T DeserializeFromXml<T>(string xml)
      {
         T result;
         XmlSerializer ser = new XmlSerializer(typeof(T));
         using (FileStream fs = new FileStream(xml, FileMode.Open))
         {
            result = (T)ser.Deserialize(fs);
         }
         return result;
      }

      /// <summary>
      /// Builds a PaperSize in hundredths of an inch for the given kind, with RawKind set to the
      /// enum value. Kinds not listed, such as Custom, return null.
      /// </summary>
      public static PaperSize GetPaperSize(PaperKind kind)
      {
         // Inch sizes are multiplied by 100, so Letter 8.5 x 11 becomes 850 x 1100.
         Func<double, double, PaperSize> ret1 = (width, height) => new PaperSize(kind.ToString(), (int)(width * 100), (int)(height * 100)) { RawKind = (int)kind };
         // Millimetre sizes are converted to inches and truncated. A4 210 x 297 becomes 826 x 1169
         // (826.77 and 1169.29 cut down).
         Func<double, double, PaperSize> ret2 = (width, height) => new PaperSize(kind.ToString(), (int)(width / 25.4 * 100), (int)(height / 25.4 * 100)) { RawKind = (int)kind };

         switch (kind)
         {
            case PaperKind.Letter: return ret1(8.5, 11);
            case PaperKind.Legal: return ret1(8.5, 14);
            case PaperKind.A4: return ret2(210, 297);
            case PaperKind.CSheet: return ret1(17, 22);
            case PaperKind.DSheet: return ret1(22, 34);
            case PaperKind.ESheet: return ret1(34, 44);
            case PaperKind.LetterSmall: return ret1(8.5, 11);
            case PaperKind.Tabloid: return ret1(11, 17);
            case PaperKind.Ledger: return ret1(17, 11);
            case PaperKind.Statement: return ret1(5.5, 8.5);
            case PaperKind.Executive: return ret1(7.25, 10.5);
            case PaperKind.A3: return ret2(297, 420);
            case PaperKind.A4Small: return ret2(210, 297);
            case PaperKind.A5: return ret2(148, 210);
            case PaperKind.B4: return ret2(250, 354);
            case PaperKind.B5: return ret2(182, 257);
            case PaperKind.Folio: return ret1(8.5, 13);
            case PaperKind.Quarto: return ret2(215, 275);
            case PaperKind.Standard10x14: return ret1(10, 14);
            case PaperKind.Standard11x17: return ret1(11, 17);
            case PaperKind.Note: return ret1(8.5, 11);
            case PaperKind.Number9Envelope: return ret1(3.875, 8.875);
            case PaperKind.Number10Envelope: return ret1(4.125, 9.5);
            case PaperKind.Number11Envelope: return ret1(4.5, 10.375);
            case PaperKind.Number12Envelope: return ret1(4.75, 11);
            case PaperKind.Number14Envelope: return ret1(5, 11.5);
            case PaperKind.DLEnvelope: return ret2(110, 220);
            case PaperKind.C5Envelope: return ret2(162, 229);
            case PaperKind.C3Envelope: return ret2(324, 458);
            case PaperKind.C4Envelope: return ret2(229, 324);
            case PaperKind.C6Envelope: return ret2(114, 162);
            case PaperKind.C65Envelope: return ret2(114, 229);
            case PaperKind.B4Envelope: return ret2(250, 353);
            case PaperKind.B5Envelope: return ret2(176, 250);
            case PaperKind.B6Envelope: return ret2(176, 125);
            case PaperKind.ItalyEnvelope: return ret2(110, 230);
            case PaperKind.MonarchEnvelope: return ret1(3.875, 7.5);
            case PaperKind.PersonalEnvelope: return ret1(3.625, 6.5);
            case PaperKind.USStandardFanfold: return ret1(14.875, 11);
            case PaperKind.GermanStandardFanfold: return ret1(8.5, 12);
            case PaperKind.GermanLegalFanfold: return ret1(8.5, 13);
            case PaperKind.JapanesePostcard: return ret2(100, 148);
            case PaperKind.Standard9x11: return ret1(9, 11);
            case PaperKind.Standard10x11: return ret1(10, 11);
            case PaperKind.Standard15x11: return ret1(15, 11);
            case PaperKind.InviteEnvelope: return ret2(220, 220);
            case PaperKind.LetterExtra: return ret1(9.275, 12);
            case PaperKind.LegalExtra: return ret1(9.275, 15);
            case PaperKind.TabloidExtra: return ret1(11.69, 18);
            case PaperKind.A4Extra: return ret1(9.27, 12.69);
            case PaperKind.LetterTransverse: return ret1(8.275, 11);
            case PaperKind.A4Transverse: return ret2(210, 297);
            case PaperKind.LetterExtraTransverse: return ret1(9.275, 12);
            case PaperKind.APlus: return ret2(227, 356);
            case PaperKind.BPlus: return ret2(305, 487);
            case PaperKind.LetterPlus: return ret1(8.5, 12.69);
            case PaperKind.A4Plus: return ret2(210, 330);
            case PaperKind.A5Transverse: return ret2(148, 210);
            case PaperKind.B5Transverse: return ret2(182, 257);
            case PaperKind.A3Extra: return ret2(322, 445);
            case PaperKind.A5Extra: return ret2(174, 235);
            case PaperKind.B5Extra: return ret2(201, 276);
            case PaperKind.A2: return ret2(420, 594);
            case PaperKind.A3Transverse: return ret2(297, 420);
            case PaperKind.A3ExtraTransverse: return ret2(322, 445);
            case PaperKind.JapaneseDoublePostcard: return ret2(200, 148);
            case PaperKind.A6: return ret2(105, 148);
            case PaperKind.JapaneseEnvelopeKakuNumber2: return ret2(240, 332);
            case PaperKind.JapaneseEnvelopeKakuNumber3: return ret2(216, 277);
            case PaperKind.JapaneseEnvelopeChouNumber3: return ret2(120, 235);
            case PaperKind.JapaneseEnvelopeChouNumber4: return ret2(90, 205);
            // The rotated kinds swap width and height relative to their upright form.
            case PaperKind.LetterRotated: return ret1(11, 8.5);
            case PaperKind.A3Rotated: return ret2(420, 297);
            case PaperKind.A4Rotated: return ret2(297, 210);
            case PaperKind.A5Rotated: return ret2(210, 148);
            case PaperKind.JapanesePostcardRotated: return ret2(148, 100);
            case PaperKind.JapaneseDoublePostcardRotated: return ret2(148, 200);
            case PaperKind.A6Rotated: return ret2(148, 105);
            case PaperKind.JapaneseEnvelopeKakuNumber2Rotated: return ret2(332, 240);
            case PaperKind.JapaneseEnvelopeKakuNumber3Rotated: return ret2(277, 216);
            case PaperKind.JapaneseEnvelopeChouNumber3Rotated: return ret2(235, 120);
            case PaperKind.JapaneseEnvelopeChouNumber4Rotated: return ret2(205, 90);
            case PaperKind.Standard12x11: return ret1(12, 11);
            case PaperKind.JapaneseEnvelopeYouNumber4: return ret2(105, 235);
            case PaperKind.JapaneseEnvelopeYouNumber4Rotated: return ret2(235, 105);
            default: return null;
         }
      }

      public static bool Contains(this string source, string toCheck, StringComparison comp)
      {
         // A null source makes the lifted comparison false rather than throwing. A null toCheck
         // makes IndexOf throw.
         return source?.IndexOf(toCheck, comp) >= 0;
      }

      public static string GetLocalIPAddress()
      {
         // Returns an empty string when no network is available or the host has no IPv4 address.
         // Otherwise it returns the first IPv4 address DNS gives for this machine.
         if (!NetworkInterface.GetIsNetworkAvailable())
            return string.Empty;

         var host = Dns.GetHostEntry(Dns.GetHostName());
         foreach (var ip in host.AddressList)
         {
            if (ip.AddressFamily == AddressFamily.InterNetwork)
            {
               return ip.ToString();
            }
         }

         return string.Empty;
      }

      public static string CorrectUserAccessFormat(this string _UserAccess)
      {
         // Right-pads the access string with '0' up to 100 characters. Longer strings are returned
         // unchanged, and null becomes 100 zeros, because concatenating null yields just the
         // padding.
         return _UserAccess + new string('0', Math.Max(0, 100 - (_UserAccess?.Length).GetValueOrDefault(0)));
      }

      /// <summary>
      /// Turns _count hex digits starting at _index into 4 bits each. Example "A3" gives "1010" +
      /// "0011" = "10100011". A non-hex character throws FormatException, and a range past the end
      /// throws from Substring.
      /// </summary>
      public static string ExpandUserAccess(this string _UserAccess, int _index, int _count = 2)
      {
         return String.Join(string.Empty, _UserAccess.Substring(_index, _count).Select(s1 =>
         {
            string binary = Convert.ToString(Convert.ToUInt32(s1.ToString(), 16), 2);
            return new string('0', 4 - binary.Length) + binary;
         }).ToArray());
      }

      /// <summary>
      /// _bit_index counts from 0 into the expanded bits, so it ranges up to 4*_access_length-1.
      /// With "A3", bit 2 is '1' and bit 4 is '0'.
      /// </summary>
      public static bool HasUserAccess(this string _UserAccess, int _access_start_index, int _bit_index, int _access_length = 2)
      {
         var hu = ExpandUserAccess(_UserAccess, _access_start_index, _access_length).Substring(_bit_index, 1) == "1";
         return hu;
      }

      public static bool HasAnyUserAccess(this string _UserAccess, int _access_start_index, int _access_length = 2)
      {
         // True when any bit in the range is set, that is, when any of the hex digits is nonzero.
         return ExpandUserAccess(_UserAccess, _access_start_index, _access_length).Any(a1 => a1 == '1');
      }

      /// <summary>
      /// Converts a bit string back to uppercase hex, two digits per 8 bits, and is the inverse of
      /// ExpandUserAccess for whole bytes: "10100011" gives "A3".
      /// </summary>
      public static string AccessBinaryToHex(this string _BinaryAccess)
      {
         StringBuilder builder = new StringBuilder(_BinaryAccess.Length / 8 + 1);

         // Left-pads to a multiple of 8 so every chunk is a full byte. "1010" becomes "00001010"
         // and gives "0A". An empty string yields an empty result.
         if (_BinaryAccess.Length % 8 != 0)
            _BinaryAccess = _BinaryAccess.PadLeft((_BinaryAccess.Length / 8 + 1) * 8, '0');

         for (int i = 0; i < _BinaryAccess.Length; i += 8)
         {
            string s = _BinaryAccess.Substring(i, 8);
            builder.AppendFormat("{0:X2}", Convert.ToByte(s, 2));
         }

         return builder.ToString();
      }

      /// <summary>
      /// Scales the whole source image to exactly width x height, ignoring its aspect ratio, and
      /// keeps the source DPI. The caller owns the returned image.
      /// </summary>
      public static Image GetReducedImage(Int32 width, Int32 height, Stream resourceImage)
      {
         var inputImage = new Bitmap(resourceImage);
         var newImage = new Bitmap(width, height);
         newImage.SetResolution(inputImage.HorizontalResolution, inputImage.VerticalResolution);
         using (var graphics = Graphics.FromImage(newImage))
         {
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(inputImage, 0, 0, width, height);
         }
         return newImage;
      }

      public static (bool IsValid, string Message) ValidateConnectionString(string connectionString)
      {
         try
         {
            // Success means only that a connection could be opened. Any exception, including a
            // malformed connection string, returns false with a fixed prefix followed by the
            // exception message.
            using (var connection = new SqlConnection(connectionString))
            {
               connection.Open();
               connection.Close();
               return (true, string.Empty);
            }
         }
         catch (Exception e)
         {
            return (false, "خطا در اتصال به سرور: " + e.Message);
         }
      }

      public static string CorrectIpFormat(string ip)
      {
         return String.Join(".", ip.Split('.').Select(s1 => int.Parse(s1).ToString("00#")).ToArray());
      }
   }
}
