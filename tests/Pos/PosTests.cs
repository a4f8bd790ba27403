/*
 * Drives card payments for both providers through PosHelper against a loopback Terminal, with
 * Payment recording the swipe and result events. Saman Kish results arrive later and are awaited
 * through Done; Mellat results are expected by the time the Payment constructor returns.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using CommonLib;
using CommonLib.Enums;
using CommonLib.Models.Pos;
using CommonLib.PosHelpers;
using PosTerminal;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// Card payments through PosHelper against the terminal stand-in on a free loopback port; it
    /// approves amounts up to 100000 and reads the card after the given delay.
    /// </summary>
    public class PosTests
    {
        /// <summary>
        /// Handlers are attached before SendFeeToPos, so a result raised during that call is still
        /// caught. Only the result event sets Done, and CardOk and Ok stay null until their event
        /// fires.
        /// </summary>
        private class Payment
        {
            public readonly PosHelper Pos = new PosHelper();
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public bool? CardOk, Ok;
            public PosSwipedCardInfoM Card;
            public PosPurchasResultM Result;

            public Payment(PosProviderEnum provider, Terminal terminal, decimal fee)
            {
                Pos.OnCardSwiped += (ok, card) => { CardOk = ok; Card = card; };
                Pos.OnPosResultReceived += (ok, result) => { Ok = ok; Result = result; Done.Set(); };
                // The address is loopback plus the port the Terminal reports, since port 0 lets it
                // take any free port.
                Pos.SendFeeToPos(provider, IPAddress.Loopback + ":" + terminal.Port, fee, "1001", 10000, null);
            }
        }

        [Fact]
        public void SamanKish_PaysAndReportsCardAndResult()
        {
            // 25000 is under the 100000 approval limit, so response code 100 and the full amount
            // are expected.
            using (var terminal = new Terminal(0, 100000, 100))
            {
                var p = new Payment(PosProviderEnum.PardakhtElectornicSamanKish, terminal, 25000);
                Assert.True(p.Done.Wait(10000));
                Assert.True(p.CardOk);
                Assert.Equal("603799******1234", p.Card.CardNumberMask);
                Assert.True(p.Ok);
                Assert.Equal("100", p.Result.ResponseCode);
                Assert.Equal("25000", p.Result.AffectiveAmount);
                Assert.Equal(Terminal.TerminalId, p.Result.TerminalId);
                Assert.Equal(DateHelper.GetCurrentDateShamsi(), p.Result.DateShamsi);
                Assert.InRange(p.Result.DateMiladi, DateTime.Now.AddMinutes(-1), DateTime.Now);
            }
        }

        [Fact]
        public void SamanKish_DeclinedIsFailed_CancelStopsPending()
        {
            using (var terminal = new Terminal(0, 100000, 100))
            {
                // 250000 exceeds the 100000 limit, so the terminal declines with a code other than
                // 100.
                var p = new Payment(PosProviderEnum.PardakhtElectornicSamanKish, terminal, 250000);
                Assert.True(p.Done.Wait(10000));
                Assert.False(p.Ok);
                Assert.NotEqual("100", p.Result.ResponseCode);
            }
            // A 5000 ms card-read delay keeps the request open long enough to cancel; the loop
            // waits up to 5 s (50 × 100 ms) for the terminal to receive it first.
            using (var terminal = new Terminal(0, 100000, 5000))
            {
                var p = new Payment(PosProviderEnum.PardakhtElectornicSamanKish, terminal, 25000);
                for (var i = 0; i < 50 && terminal.Requests == 0; i++)
                    Thread.Sleep(100);
                p.Pos.Cancel();
                for (var i = 0; i < 50 && terminal.Cancelled == 0; i++)
                    Thread.Sleep(100);
                Assert.Equal(1, terminal.Cancelled);
                // After the cancel neither event fires, so Done stays unset and CardOk stays null.
                Assert.False(p.Done.Wait(200));
                Assert.Null(p.CardOk);
            }
        }

        [Fact]
        public void Mellat_PaysAndReportsCardAndResult()
        {
            using (var terminal = new Terminal(0, 100000, 100))
            {
                var p = new Payment(PosProviderEnum.BehPardakhtMellat, terminal, 25000);
                // IsSet rather than Wait, because the Mellat result is expected before
                // SendFeeToPos returns.
                Assert.True(p.Done.IsSet);
                Assert.True(p.Ok);
                Assert.Equal("603799******1234", p.Result.CardNumberMask);
                Assert.Equal("25000", p.Result.AffectiveAmount);
                Assert.Equal(DateHelper.GetCurrentDateShamsi(), p.Result.DateShamsi);
                Assert.InRange(p.Result.DateMiladi, DateTime.Now.AddMinutes(-2), DateTime.Now);
            }
        }

        [Fact]
        public void Mellat_DeclinedIsFailed()
        {
            using (var terminal = new Terminal(0, 100000, 100))
            {
                var p = new Payment(PosProviderEnum.BehPardakhtMellat, terminal, 250000);
                Assert.True(p.Done.IsSet);
                Assert.False(p.Ok);
                // A declined Mellat payment reports an amount of 0, not the requested 250000.
                Assert.Equal("0", p.Result.AffectiveAmount);
            }
        }

        [Fact]
        public void PosProviders_HaveTitlesFromResources()
        {
            Assert.Equal(new[] { PosProviderEnum.PardakhtElectornicSamanKish, PosProviderEnum.BehPardakhtMellat }, Constants.PosProviders.Select(x => x.Provider).ToArray());
            // Titles must follow the same provider order as the check above.
            Assert.Equal(new[] { "پرداخت الکترونیک سامان کیش", "به پرداخت ملت" }, Constants.PosProviders.Select(x => x.Title).ToArray());
        }
    }
}
