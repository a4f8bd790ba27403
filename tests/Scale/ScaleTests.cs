/*
 * Tests SolriVel model setup, the firmware-update exchange, and TarazooHelper's weight, goods-list
 * and invoice paths against an in-process Device listening on loopback ports. Each test that needs
 * a device creates its own in a using block and points its client at device.Port for brand 1 or
 * device.NetPort for brand 2. The device records what it receives in Frames and Goods, which the
 * tests compare with what the client sent. Results arrive on events or progress callbacks, so
 * tests block on ManualResetEventSlim or SpinWait, bounded by the shared Wait timeout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using CommonLib;
using NewDLL;
using Xunit;
using Device = ScaleDevice.ScaleDevice;

namespace Tests.Scale
{
    /// <summary>
    /// The two scale brands against the scale stand-in on free loopback ports: brand 1 through
    /// SolriVel's frames, brand 2 through the Arvin.Net stand-in.
    /// </summary>
    public class ScaleTests
    {
        /// <summary>
        /// Upper bound for every wait on an event or condition, so a test fails instead of hanging
        /// when the device never answers.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        [Fact]
        public void ConfigureLib_WorksOutModelProfile()
        {
            // VersionBord is set before ConfigureLib; with it, model 14 and version 140 must give
            // capacity 1050 and NewVersion true, while the default instance with model 25 and
            // version 30 must give capacity 10000 on the new protocol.
            var scale = new SolriVel.SolriVel { VersionBord = 5 };
            Assert.True(scale.ConfigureLib(14, 140));
            Assert.Equal((1050, "MDS14000", false, true), (scale.MemoryCapacity, scale.ModelName, scale.isNewProtocol, scale.NewVersion));

            var plus = new SolriVel.SolriVel();
            Assert.True(plus.ConfigureLib(25, 30));
            Assert.Equal((10000, "MDS17000 PLUS", true, false), (plus.MemoryCapacity, plus.ModelName, plus.isNewProtocol, plus.NewVersion));
        }

        [Fact]
        public void ConfigureLib_RefusesUnknownModelAndZeroVersion()
        {
            var unknown = new SolriVel.SolriVel();
            // Model 99 must be refused, and version 0 must be refused even for model 20; ModelName
            // staying null shows a refused call fills in no profile.
            Assert.False(unknown.ConfigureLib(99, 30));
            var zero = new SolriVel.SolriVel();
            Assert.False(zero.ConfigureLib(20, 0));
            Assert.Null(zero.ModelName);
        }

        [Fact]
        public void FirmwareUpdate_FramesReachScaleAndRepliesAreParsed()
        {
            // The device is preset with the values the scale-info reply must echo; serial bytes 1
            // to 12 are expected back joined as decimal text, "123456789101112".
            using (var device = new Device { Model = 20, Version = 30, ProgramVersion = 31, ProgramIndex = 2, Date = new DateTime(2024, 3, 20), SerialNumber = Enumerable.Range(1, 12).Select(i => (byte)i).ToArray() })
            using (var wrapper = new NewSolriVel(true, "127.0.0.1", device.Port, "", 0, false, false))
            {
                var scale = wrapper.solriVels[0];
                // AciveIPport must succeed before any frame is sent, and isActive must then be
                // set.
                Assert.True(scale.AciveIPport() && scale.isActive);

                Assert.True(scale._FirmwareUpdateState());
                Assert.True(scale._FirmwareUpdateScaleInfo());
                Assert.Equal((31, 2, "2024/3/20", "123456789101112"), (scale.FirmwareResponse.ProgramVer, scale.FirmwareResponse.ProgramIndex, scale.FirmwareResponse.ScaleDate, scale.FirmwareResponse.SerialNumber));
                Assert.True(scale._FirmwareUpdateProgramInfo(31, 70000, 0x1234));
                Assert.True(scale._FirmwareUpdateNewContent(3, new byte[] { 0, 0x81, 0xFF }));
                // PacketIndex 3 echoes the first argument of _FirmwareUpdateNewContent, read back
                // from the device's reply.
                Assert.Equal((1, 3), (scale.FirmwareResponse.AckData, scale.FirmwareResponse.PacketIndex));

                // scale info (1), update state (152), then the three firmware frames.
                Assert.Equal(new byte[] { 1, 152, 153, 154, 155 }, device.Frames.Select(f => f[0] == 1 ? f[3] : f[0]).ToArray());
                Assert.Equal(new byte[] { 154, 0, 0, 0, 8, 0, 31, 0, 1, 0x11, 0x70, 0x12, 0x34, 0x89 }, device.Frames[3]);
                Assert.Equal(new byte[] { 155, 0, 3, 0, 3, 0, 0x81, 0xFF, 0x21 }, device.Frames[4]);
            }
        }

        [Fact]
        public void ReadingWeight_RaisesConnectedValueAndDisconnected()
        {
            // The device reports 1250 and the helper is expected to surface it as 1.25.
            using (var device = new Device { Model = 14, Version = 60, Weight = 1250 })
            {
                var helper = new TarazooHelper(1, 1, "127.0.0.1", device.Port, 0, "", new object[] { 0 });
                var connected = new ManualResetEventSlim();
                var weighed = new ManualResetEventSlim();
                var disconnected = new ManualResetEventSlim();
                decimal kg = 0;
                // Handlers are attached before StartReadingWeight so the first connect and value
                // cannot be missed.
                helper.OnConnected += connected.Set;
                helper.ValueChanged += w => { kg = w; weighed.Set(); };
                helper.StartReadingWeight();
                Assert.True(connected.Wait(Wait) && weighed.Wait(Wait));
                Assert.Equal(1.25m, kg);

                // OnDisconnected is subscribed only after a value arrived, so only the disconnect
                // caused by StopReadingWeight is awaited.
                helper.OnDisconnected += disconnected.Set;
                helper.StopReadingWeight();
                Assert.True(disconnected.Wait(Wait));
            }
        }

        [Fact]
        public void GoodsListIsSentAndReceiptIsReceived()
        {
            using (var device = new Device())
            {
                var helper = new TarazooHelper(2, 1, "127.0.0.1", device.NetPort, 0, "", null);
                var sent = new ManualResetEventSlim();
                object[] result = null;
                // Of the eighteen tuple fields, the test checks only the code "2000007" and the
                // name, which the device stores at Goods positions 1 and 6. Progress -1 marks the
                // end of the send, with UserState holding {success, error}.
                helper.SendListToScale(new List<(byte, int, int, int, int, int, bool, byte, byte, byte, string, int, int, int, int, int, string, int)>
                {
                    (1, 10, 90000, 0, 0, 0, false, 0, 0, 0, "2000007", 0, 120000, 7, 1, 1, "پنیر", 1)
                }, (s, e) => { if (e.ProgressPercentage == -1) { result = (object[])e.UserState; sent.Set(); } });
                Assert.True(sent.Wait(Wait));
                Assert.Equal(new object[] { true, "" }, result);
                Assert.Equal("2000007", device.Goods.Single()[1]);
                Assert.Equal("پنیر", device.Goods.Single()[6]);

                // The receipt is queued on the device before invoice reading starts; the helper is
                // expected to build QRCode from the first five header fields joined by commas,
                // "12,345,3,2,150000".
                device.AddReceipt(new[] { "12", "345", "3", "2", "150000", "0", "1", "1250", "0", "1", "1", "2024-03-20 10:15:00", "admin", "0" },
                    new[] { "12", "345", "7", "پنیر", "120000", "0", "0", "0", "0", "1250", "1", "150000" });
                var received = new ManualResetEventSlim();
                string qr = null, line = null;
                // The name and RowId of the single line are concatenated, so the expected value is
                // the product name followed by 1.
                helper.OnInvoiceReceived += (source, header, lines) => { qr = header.QRCode; line = lines.Single().productName + lines.Single().RowId; received.Set(); };
                int disconnects = 0;
                helper.OnDisconnected += () => Interlocked.Increment(ref disconnects);
                helper.StartReadingInvoice();
                Assert.True(received.Wait(Wait));
                Assert.Equal(("12,345,3,2,150000", "پنیر1"), (qr, line));
                // The connection stays open while reading, and goes once reading is stopped.
                Thread.Sleep(1000);
                // No disconnect within the second after the invoice arrived shows reading holds
                // the connection open.
                Assert.Equal(0, disconnects);
                helper.StopReadingInvoice();
                // Exactly one disconnect must follow the stop.
                Assert.True(SpinWait.SpinUntil(() => disconnects == 1, Wait));
                // The helper is disposed while the device is still up, inside its using block.
                helper.Dispose();
            }
        }

        [Fact]
        public void FailedSend_StillRestartsWeightReading()
        {
            using (var device = new Device())
            {
                var helper = new TarazooHelper(2, 1, "127.0.0.1", device.NetPort, 0, "", null);
                int values = 0;
                helper.ValueChanged += w => Interlocked.Increment(ref values);
                helper.StartReadingWeight();
                // Weight reading must already be running so the failed send has a reading to
                // interrupt and restart.
                Assert.True(SpinWait.SpinUntil(() => values >= 1, Wait));
                var sent = new ManualResetEventSlim();
                object[] result = null;
                // No list: the send worker fails with an exception.
                helper.SendListToScale(null, (s, e) => { if (e.ProgressPercentage == -1) { result = (object[])e.UserState; sent.Set(); } });
                Assert.True(sent.Wait(Wait));
                // result[0] is false when the send worker threw.
                Assert.False((bool)result[0]);
                // The stopped worker can still deliver one value; a restarted one keeps going.
                Interlocked.Exchange(ref values, 0);
                Assert.True(SpinWait.SpinUntil(() => values >= 2, Wait));
                // Once stopped, neither worker reads on nor starts again.
                helper.StopReadingWeight();
                // Three seconds let any in-flight value or pending restart settle before the
                // counter is cleared; the following second must then see no value at all.
                Thread.Sleep(3000);
                Interlocked.Exchange(ref values, 0);
                Thread.Sleep(1000);
                Assert.Equal(0, values);
                helper.Dispose();
            }
        }
    }
}
