/*
 * Runs one card payment on a POS_PC_v3 terminal over a TCP socket and reports the outcome through
 * OnPosResultReceived. SendFeeToPos builds the connection, calls Payment inline, then maps the
 * returned fields into a PosPurchasResultM. The event therefore fires on the caller's thread
 * before SendFeeToPos returns, and its flag is true only for the Successful return code.
 */
using System;
using CommonLib.Models.Pos;
using POS_PC_v3;

namespace CommonLib.PosHelpers
{
    public class BehPardakhtHelper
    {
        /// <summary>
        /// پینگ پاسخ دستگاه پوز را دریافت می دهد
        /// </summary>
        public event Action<bool, PosPurchasResultM> OnPosResultReceived;

        /// <summary>
        /// اطلاع رسانی به سمت کاربر جهت خوانده شدن کارت
        /// </summary>
        public event Action<bool, PosSwipedCardInfoM> OnCardSwiped;

        /// <summary>
        /// لغو عملیات
        /// </summary>
        public void Cancel()
        {
        }

        public void SendFeeToPos(string Ip, decimal fee, int timeout, string shenase)
        {
            // The fee is sent as decimal.ToString() text and shenase goes in as one of the Payment
            // arguments; the returned object is used right away, so the method only continues once
            // Payment has returned.
            var result = new global::POS_PC_v3.Transaction(
                    new global::POS_PC_v3.Transaction.Connection
                    {
                        CommunicationType = "0",  //0 : Socket , 8 : RemotePaymentService connectionState 
                        POSPC_TCPCOMMU_SocketRecTimeout = 60000,
                        POS_PORTtcp = Convert.ToInt16("1336"),
                        POS_IP = Ip
                    })
                .Payment("", "000", fee.ToString(), "", shenase, "", true);

            // ReturnCode is cast to the library's return_codes enum, so every value other than
            // Successful falls into the failure branch.
            switch ((Result.return_codes)result.ReturnCode)
            {
                case Result.return_codes.Successful:

                    // TransactionDate is a Shamsi date string converted to a Gregorian DateTime;
                    // .Value throws InvalidOperationException if the conversion returns null.
                    DateTime dateValue = DateHelper.ShamsiToMiladi(result.TransactionDate, out var msg).Value;
                    // TransactionTime is read by position, with characters 0–1 as hours and 3–4 as
                    // minutes, so "14:35" adds 14 h and 35 min to midnight of the converted date;
                    // seconds are not added.
                    dateValue = dateValue.AddHours(double.Parse(result.TransactionTime.Substring(0, 2)));
                    dateValue = dateValue.AddMinutes(double.Parse(result.TransactionTime.Substring(3, 2)));

                    // On success ResponseDescription carries the terminal's ReasonCode, and RRN is
                    // filled from AccountNo.
                    OnPosResultReceived?.Invoke(true, new PosPurchasResultM()
                    {
                        DateMiladi = dateValue,
                        AffectiveAmount = result.TotalAmount,
                        ReqAmount = result.Amount,
                        CardNumberMask = result.PAN,
                        DateShamsi = result.TransactionDate,
                        ResponseCode = result.ReturnCode.ToString(),
                        ResponseDescription = result.ReasonCode,
                        SerialId = result.SerialTransaction,
                        TerminalId = result.TerminalNo,
                        TraceNumber = result.TraceNumber,
                        RRN = result.AccountNo
                    });
                    break;

                default: //failure

                    // Failure results take the local clock time for DateMiladi instead of parsing
                    // the terminal's date and time.
                    DateTime defaultValue = DateTime.Now;

                    // On failure the flag is false and ResponseDescription is the return_codes
                    // name of the code rather than ReasonCode.
                    OnPosResultReceived?.Invoke(false, new PosPurchasResultM()
                    {
                        DateMiladi = defaultValue,
                        AffectiveAmount = result.TotalAmount,
                        ReqAmount = result.Amount,
                        CardNumberMask = result.PAN,
                        DateShamsi = result.TransactionDate,
                        ResponseCode = result.ReturnCode.ToString(),
                        ResponseDescription = ((Result.return_codes)result.ReturnCode).ToString(),
                        SerialId = result.SerialTransaction,
                        TerminalId = result.TerminalNo,
                        TraceNumber = result.TraceNumber,
                        RRN = result.AccountNo
                    });
                    break;
            }
        }
    }
}
