/*
 * Drives a purchase on a Saman Kish PC-POS terminal over the LAN through PcPosFactory and turns
 * its callbacks into this library's models. SendFeeToPos creates a new factory, hooks its
 * CardSwiped and PosResultReceived events, then configures and starts the purchase; results come
 * back through the two handlers. Both events report success only when the terminal's ResponseCode
 * is "100", and the factory is disposed once a result arrives or Cancel is called.
 */
using System;
using CommonLib.Models.Pos;
using SSP1126.PcPos.BaseClasses;
using SSP1126.PcPos.Infrastructure;

namespace CommonLib.PosHelpers
{
    public class SamanKishHelper
    {
        /// <summary>
        /// Factory of the current purchase, shared by SendFeeToPos, the result handler and Cancel,
        /// and replaced on each SendFeeToPos.
        /// </summary>
        private PcPosFactory _pcPosFactory;
        private string _transactionType = "";

        private void _samanKishHelper_PosResultReceived(PosResult result)
        {
            // A null result yields a null model. DateShamsi is the first 10 characters of TxnDate,
            // and if the Shamsi conversion returns null, DateMiladi falls back to the local
            // current time.
            PosPurchasResultM resultModel = result == null
                ? null
                : new PosPurchasResultM
                {
                    ResponseCode = result.ResponseCode,
                    ResponseDescription = result.ResponseDescription,
                    CardNumberMask = result.CardNumberMask,
                    CardNumberHash_Sha1 = result.CardNumberHash_Sha1,
                    CardNumberHash_Sha2 = result.CardNumberHash_Sha2,
                    TraceNumber = result.TraceNumber,
                    DateShamsi = result.TxnDate?.Substring(0, 10),
                    DateMiladi = result.TxnDate != null
                        ? DateHelper.ShamsiToMiladi(result.TxnDate.Substring(0, 10), out _) ?? DateTime.Now
                        : DateTime.Now,
                    RRN = result.RRN,
                    TerminalId = result.TerminalId,
                    SerialId = result.SerialId,
                    ReqAmount = result.ReqAmount,
                    AffectiveAmount = result.AffectiveAmount,
                };

            // TxnDate is read by position, with characters 13–14, 16–17 and 19–20 holding hour,
            // minute and second, so 14:35:20 at those offsets adds 14 h 35 min 20 s to the
            // converted date, or to the current time when conversion failed.
            if (resultModel != null && !string.IsNullOrWhiteSpace(result.TxnDate))
            {
                resultModel.DateMiladi = resultModel.DateMiladi.AddHours(double.Parse(result.TxnDate.Substring(13, 2)));
                resultModel.DateMiladi = resultModel.DateMiladi.AddMinutes(double.Parse(result.TxnDate.Substring(16, 2)));
                resultModel.DateMiladi = resultModel.DateMiladi.AddSeconds(double.Parse(result.TxnDate.Substring(19, 2)));
            }

            // A null result still raises the event, with false and a null model.
            OnPosResultReceived?.Invoke(result != null && result.ResponseCode == "100", resultModel);

            // The factory is disposed after every result, so each purchase needs a new
            // SendFeeToPos call.
            _pcPosFactory?.Dispose();
        }

        /// <summary>
        /// پینگ پاسخ دستگاه پوز را دریافت می دهد
        /// </summary>
        public event Action<bool, PosPurchasResultM> OnPosResultReceived;

        /// <summary>
        /// اطلاع رسانی به سمت کاربر جهت خوانده شدن کارت
        /// </summary>
        public event Action<bool, PosSwipedCardInfoM> OnCardSwiped;

        /// <summary>
        /// لغو تراکنش
        /// </summary>
        public void Cancel() => _pcPosFactory?.Dispose();

        public void SendFeeToPos(string Ip, decimal fee, int timeout)
        {
            // Handlers are attached before the purchase starts so events raised during it are not
            // missed.
            _pcPosFactory = new PcPosFactory();
            _pcPosFactory.CardSwiped += _pcPosFactory_CardSwiped;
            _pcPosFactory.PosResultReceived += _samanKishHelper_PosResultReceived;
            _pcPosFactory.SetLan(Ip);
            // The timeout goes to the factory's Initialization along with English as the response
            // language.
            _pcPosFactory.Initialization(ResponseLanguage.English, timeout);
            // The fee is sent in decimal.ToString() form, which follows the current culture.
            _pcPosFactory.PcStarterPurchase(fee.ToString(), string.Empty, _transactionType);
        }

        private void _pcPosFactory_CardSwiped(PosResult result)
        {
            // Follows the same rule as the result handler: the flag is true only for a non-null
            // result with ResponseCode "100", and a null result gives a null model.
            OnCardSwiped?.Invoke(result != null && result.ResponseCode == "100", result != null ? new PosSwipedCardInfoM ()
            {
                CardNumberMask = result.CardNumberMask,
                CardNumberHash_Sha1 = result.CardNumberHash_Sha1,
                CardNumberHash_Sha2 = result.CardNumberHash_Sha2,
                TerminalId = result.TerminalId,
                ResponseCode = result.ResponseCode,
                ResponseDescription = result.ResponseDescription
            } : null);
        }
    }
}
