using System;

namespace CommonLib.Models.Pos
{
    /// <summary>
    /// Outcome of a purchase from either provider. The amounts and codes are kept as strings, just
    /// as the terminal returns them. For BehPardakht, RRN holds the AccountNo field and SerialId
    /// holds SerialTransaction.
    /// </summary>
    public class PosPurchasResultM
    {
        /// <summary>
        /// کد پاسخ تراکنش
        /// </summary>
        public string ResponseCode { get; set; }

        /// <summary>
        /// توضیحات مربوط به پاسخ تراکنش
        /// </summary>
        public string ResponseDescription { get; set; }

        /// <summary>
        /// شماره کارت ماسک شده
        /// </summary>
        public string CardNumberMask { get; set; }

        /// <summary>
        /// هش sha1 شماره کارت
        /// </summary>
        public string CardNumberHash_Sha1 { get; set; }

        /// <summary>
        /// هش sha2 شماره کارت
        /// </summary>
        public string CardNumberHash_Sha2 { get; set; }

        /// <summary>
        /// شماره رهگیری خرید
        /// </summary>
        public string TraceNumber { get; set; }

        /// <summary>
        /// تاریخ تراکنش میلادی
        /// </summary>
        public DateTime DateMiladi { get; set; }

        /// <summary>
        /// تاریخ تراکنش شمسی
        /// </summary>
        public string DateShamsi { get; set; }

        /// <summary>
        /// شماره مرجع تراکنش
        /// </summary>
        public string RRN { get; set; }

        /// <summary>
        /// شماره ترمینال
        /// </summary>
        public string TerminalId { get; set; }

        /// <summary>
        /// شماره سریال دستگاه
        /// </summary>
        public string SerialId { get; set; }

        /// <summary>
        /// مبلغ درخواستی
        /// </summary>
        public string ReqAmount { get; set; }

        /// <summary>
        /// مبلغ واقعی تراکنش
        /// </summary>
        public string AffectiveAmount { get; set; }
    }
}
