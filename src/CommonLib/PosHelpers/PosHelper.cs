/*
 * Sends a payment to the helper for the chosen POS provider and re-raises that helper's events as
 * its own, so callers subscribe in one place. SendFeeToPos records the provider and creates a
 * fresh helper on each call. Cancel uses the recorded provider to reach that same helper, so it
 * has to come after SendFeeToPos.
 */
using System;
using CommonLib.Enums;
using CommonLib.Models.Pos;

namespace CommonLib.PosHelpers
{
    public class PosHelper
    {
        /// <summary>
        /// Each call replaces only the helper for the chosen provider; the other field keeps
        /// whatever instance an earlier call left.
        /// </summary>
        private BehPardakhtHelper _behPardakhtHelper;
        private SamanKishHelper _samanKishHelper;
        private PosProviderEnum _posProvider;
        public void SendFeeToPos(PosProviderEnum posProvider, string Ip, decimal fee, string shenase, int timeout, Action<string> progressStateMessage)
        {
            _posProvider = posProvider;
            // A provider value matching neither case does nothing, and no event is raised.
            switch (_posProvider)
            {
                case PosProviderEnum.PardakhtElectornicSamanKish:
                    _samanKishHelper = new SamanKishHelper();
                    // The lambda reads this class's event at the moment the helper raises, so
                    // handlers attached to PosHelper after this call still receive it.
                    _samanKishHelper.OnCardSwiped += ((a, b) => OnCardSwiped?.Invoke(a, b));
                    _samanKishHelper.OnPosResultReceived += ((a, b) => OnPosResultReceived?.Invoke(a, b));
                    // The Saman Kish helper takes no shenase.
                    _samanKishHelper.SendFeeToPos(Ip, fee, timeout);
                    break;
                case PosProviderEnum.BehPardakhtMellat:
                    _behPardakhtHelper = new BehPardakhtHelper();
                    _behPardakhtHelper.OnCardSwiped += ((a, b) => OnCardSwiped?.Invoke(a, b));
                    _behPardakhtHelper.OnPosResultReceived += ((a, b) => OnPosResultReceived?.Invoke(a, b));
                    // For BehPardakht the payment runs inline, so OnPosResultReceived fires before
                    // this method returns.
                    _behPardakhtHelper.SendFeeToPos(Ip, fee, timeout, shenase);
                    break;
            }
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
        /// لغو تراکنش موجود
        /// </summary>
        public void Cancel()
        {
            // Cancel targets the helper of the last provider passed to SendFeeToPos; that helper
            // field must already be set, or the call dereferences null.
            switch (_posProvider)
            {
                case PosProviderEnum.PardakhtElectornicSamanKish:
                    _samanKishHelper.Cancel();
                    break;
                case PosProviderEnum.BehPardakhtMellat:
                    _behPardakhtHelper.Cancel();
                    break;
            }
        }
    }
}
