using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using CommonLib;
using Xunit;

namespace CommonLibTests
{
    public class PublicMethodsTests
    {
        [Fact]
        public void UserAccessStrings()
        {
            var access = "0A3".CorrectUserAccessFormat();
            Assert.Equal(100, access.Length);
            Assert.Equal("10100011", access.ExpandUserAccess(1));
            Assert.True(access.HasUserAccess(1, 0));
            Assert.False(access.HasUserAccess(1, 1));
            Assert.True(access.HasAnyUserAccess(1));
            Assert.False(access.HasAnyUserAccess(3));
            Assert.Equal("05A3", "10110100011".AccessBinaryToHex());
            Assert.Equal("11111", "101".CompareBitWiseOr("01011"));
            Assert.Equal("1000", "1100".CompareBitWiseAnd("1010"));
        }

        [Fact]
        public void NationalCodeAndMobileChecks()
        {
            Assert.True("1234567891".IsValidCodeMeli(true));
            Assert.False("1234567890".IsValidCodeMeli(true));
            Assert.False("12345a7891".IsValidCodeMeli(false));
            Assert.True("09121234567".IsValidMob());
            Assert.True("9121234567".IsValidMob());
            Assert.False("0912123456".IsValidMob());
        }

        [Fact]
        public void IpFormatAndThisMachinesAddresses()
        {
            Assert.Equal("192.168.001.005", PublicMethods.CorrectIpFormat("192.168.1.5"));

            var ip = PublicMethods.GetLocalIPAddress();
            Assert.True(ip == string.Empty || IPAddress.Parse(ip).AddressFamily == AddressFamily.InterNetwork);
            var mac = PublicMethods.GetMacAddress();
            Assert.True(mac == null || Regex.IsMatch(mac, "^([0-9A-F]{12})?$"), mac);
        }

        public class Setting
        {
            public string Name { get; set; }
            public int Port { get; set; }
        }

        [Fact]
        public void XmlSaveAndLoad()
        {
            var file = Path.GetTempFileName();
            try
            {
                PublicMethods.SerializeToXml(new Setting { Name = "scale", Port = 5001 }, file);
                var loaded = PublicMethods.DeserializeFromXml<Setting>(file);
                Assert.Equal("scale", loaded.Name);
                Assert.Equal(5001, loaded.Port);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PaperSizesInHundredthsOfAnInch()
        {
            var a4 = PublicMethods.GetPaperSize(PaperKind.A4);
            Assert.Equal((826, 1169), (a4.Width, a4.Height));
            var letter = PublicMethods.GetPaperSize(PaperKind.Letter);
            Assert.Equal((850, 1100), (letter.Width, letter.Height));
            Assert.Null(PublicMethods.GetPaperSize(PaperKind.Custom));
        }

        [Fact]
        public void ReducedImageHasTheRequestedSize()
        {
            using (var source = new Bitmap(40, 20))
            using (var stream = new MemoryStream())
            {
                source.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                var reduced = PublicMethods.GetReducedImage(10, 5, stream);
                Assert.Equal(new Size(10, 5), reduced.Size);
            }
        }

        public class Row
        {
            public string Name { get; set; } = "x";
            public int Count { get; set; } = 1;
            public long Total { get; set; } = 2;
            public double Rate { get; set; } = 3;
            public decimal Fee { get; set; } = 4;
            public byte Unit { get; set; } = 5;
            public int? Optional { get; set; } = 6;
            public string Kept { get; set; } = "k";
        }

        [Fact]
        public void SetDefaultValuesResetsStringsAndNumbersThatPassTheFilter()
        {
            var row = new Row();
            PublicMethods.SetDefaultValues(row, p => p.Name != nameof(Row.Kept));
            Assert.Equal((string.Empty, 0, 0L, 0d, 0m, (byte)0), (row.Name, row.Count, row.Total, row.Rate, row.Fee, row.Unit));
            Assert.Equal(6, row.Optional);
            Assert.Equal("k", row.Kept);
        }
    }
}
