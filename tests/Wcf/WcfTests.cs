/*
 * Shares one WcfFixture across the tests of WcfTests: it recreates the wcf_tests database, hosts
 * HesabSVC and ManualSanadSVC over BasicHttpBinding on one loopback port and hands out channel
 * clients. Tests call the services through those clients and check the replies, and read the
 * database directly through DataContext. The database is not reset between tests, so each test
 * uses its own account codes, or checks only what its own calls changed. The Database collection
 * keeps these tests from running in parallel with other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using DataAccessLib;
using DataAccessLib.Models;
using PublicWcfService;
using Xunit;

namespace Tests.Wcf
{
    /// <summary>
    /// HesabSVC and ManualSanadSVC on ServiceHosts on loopback, called through ChannelFactory
    /// clients, on a database of their own created afresh. The test project's config file names the
    /// database stand-in.
    /// </summary>
    public sealed class WcfFixture : IDisposable
    {
        /// <summary>
        /// The same connection string goes to the services as an argument and to DataContext for
        /// direct checks.
        /// </summary>
        public readonly string ConnectionString = DatabaseTests.DataContextTests.ConnectionString("wcf_tests");
        public readonly IHesabSVC Hesab;
        public readonly IManualSanadSVC ManualSanad;
        readonly List<ServiceHost> hosts = new List<ServiceHost>();

        public WcfFixture()
        {
            using (var ctx = new DataContext(ConnectionString))
            {
                // Deleting first means each fixture starts from a freshly initialized database,
                // with no rows from earlier runs.
                ctx.Database.Delete();
                ctx.Database.Initialize(false);
            }
            // Port 0 lets the OS choose a free port; the listener is stopped right away so the
            // HTTP hosts can bind it, and both services share that base address under their own
            // suffix.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/PublicWcfService/";
            listener.Stop();
            Hesab = Open<HesabSVC, IHesabSVC>(address + "HesabSVC");
            ManualSanad = Open<ManualSanadSVC, IManualSanadSVC>(address + "ManualSanadSVC");
        }

        /// <summary>
        /// Opens a host for TService on the address, keeps it in hosts for Dispose, and returns a
        /// client channel whose MaxReceivedMessageSize is raised above the binding's default, so
        /// large replies are not rejected.
        /// </summary>
        TContract Open<TService, TContract>(string address)
        {
            var host = new ServiceHost(typeof(TService));
            host.AddServiceEndpoint(typeof(TContract), new BasicHttpBinding(), address);
            // ServiceHost adds a ServiceDebugBehavior by default; turning on exception details
            // makes service errors reach the test in the fault.
            host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
            host.Open();
            hosts.Add(host);
            return new ChannelFactory<TContract>(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, address).CreateChannel();
        }

        /// <summary>
        /// Posts a two-row voucher, the fee debited to the first code and credited to the second,
        /// so both rows carry the same amount.
        /// </summary>
        public bool Post(string date, string codeBedehkar, string codeBestankar, decimal fee, out long sanadId, out string shomarehSanad, out string error)
        {
            return ManualSanad.Insert(ConnectionString, date, "wcf test", 1, new List<ManualSanadM>
            {
                new ManualSanadM { CodeHesab = codeBedehkar, Sharh = "debit", Bedehkar = fee },
                new ManualSanadM { CodeHesab = codeBestankar, Sharh = "credit", Bestankar = fee }
            }, out sanadId, out shomarehSanad, out error);
        }

        /// <summary>
        /// Closes every host opened by Open.
        /// </summary>
        public void Dispose()
        {
            foreach (var host in hosts)
                host.Close();
        }
    }

    [Collection("Database")]
    public class WcfTests : IClassFixture<WcfFixture>
    {
        readonly WcfFixture f;
        public WcfTests(WcfFixture fixture) { f = fixture; }

        [Fact]
        public void Insert_PostsTheVoucherOrNamesTheRowWithAnUnknownAccount()
        {
            // The returned error text is used as the assertion message.
            Assert.True(f.Post("1403/02/05", "1311", "1312", 1000, out long sanadId, out string shomarehSanad, out string error), error);
            Assert.True(sanadId > 0);
            using (var ctx = new DataContext(f.ConnectionString))
            {
                Assert.Equal(2, ctx.SanadDetails.Count(x => x.SanadTitleID == sanadId));
                // The returned number is expected to equal the count of Sanads rows right after
                // the insert.
                Assert.Equal(ctx.Sanads.Count().ToString(), shomarehSanad);
            }

            // An unknown code in the second row must fail, with the error naming row 2 and sanadId
            // set to -1.
            Assert.False(f.Post("1403/02/05", "1311", "no-such-code", 1000, out sanadId, out shomarehSanad, out error));
            Assert.Equal("انتخاب حساب ردیف 2", error);
            Assert.Equal(-1, sanadId);
        }

        [Fact]
        public void GetKardeks_RunsTheBalanceFromTheOldestRowInEitherSortDirection()
        {
            // Account 1313 gets 1000 debit, then 300 credit on a later date, so its running
            // balance goes 1000, then 700.
            Assert.True(f.Post("1403/01/10", "1313", "910", 1000, out _, out _, out string error), error);
            Assert.True(f.Post("1403/01/20", "910", "1313", 300, out _, out _, out error), error);

            var asc = Kardeks("1313", ListSortDirection.Ascending, out int total);
            Assert.Equal(2, total);
            Assert.Equal(new[] { 1000m, -300m }, asc.Select(x => x.Bedehkar - x.Bestankar));
            Assert.Equal(new[] { 1000m, 700m }, asc.Select(x => x.Mandeh));
            Assert.All(asc, x => Assert.Equal("بدهکار", x.Tashkhis));

            // Descending order reverses the rows, but each Mandeh stays the balance counted from
            // the oldest row.
            var desc = Kardeks("1313", ListSortDirection.Descending, out total);
            Assert.Equal(new[] { -300m, 1000m }, desc.Select(x => x.Bedehkar - x.Bestankar));
            Assert.Equal(new[] { 700m, 1000m }, desc.Select(x => x.Mandeh));
        }

        [Fact]
        public void GetHesabProperties_ReturnsEachPropertyWithItsListValues()
        {
            // The property and its one list item are saved directly through DataContext, not
            // through the service.
            var property = new DataAccessLib.Models.HesabPropertyItemM { Name = "رنگ", ValueType = PropertyTypeEnum.ListOfStrings, Length = 10 };
            property.Items.Add(new DataAccessLib.Models.HesabListPropertyItemM { Value = "سبز", OrderIndex = 1, HesabPropertyItem = property });
            using (var ctx = new DataContext(f.ConnectionString))
            {
                ctx.HesabPropertyItems.Add(property);
                ctx.SaveChanges(1);
            }

            // The ID set on save picks this property out of any others in the shared database.
            var read = f.Hesab.GetHesabProperties(f.ConnectionString).Single(x => x.ID == property.ID);
            Assert.Equal("رنگ", read.Name);
            // ValueType comes back as a byte.
            Assert.Equal((byte)PropertyTypeEnum.ListOfStrings, read.ValueType);
            Assert.Equal("سبز", read.Items.Single().Value);
        }

        /// <summary>
        /// Calls GetKardeks with fixed empty filters and false flags, passing only the account code
        /// and sort direction, and returns the total row count through total.
        /// </summary>
        List<KardeksHesabM> Kardeks(string codeHesab, ListSortDirection direction, out int total)
        {
            return f.Hesab.GetKardeks(codeHesab, "", false, false, false, false, false, false, false, false, false, false, false,
                direction, "", "", 20, 1, out _, out _, out total, f.ConnectionString);
        }
    }
}
