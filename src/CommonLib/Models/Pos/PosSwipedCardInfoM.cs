namespace CommonLib.Models.Pos
{
    /// <summary>
    /// Card details raised when the terminal reads a card. Only the SamanKish provider fills this
    /// in; the masked number and the hashes stand in for the full card number.
    /// </summary>
    public class PosSwipedCardInfoM
    {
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
        /// شماره ترمینال
        /// </summary>
        public string TerminalId { get; set; }

        /// <summary>
        /// کد نتیجه
        /// </summary>
        public string ResponseCode { get; set; }

        /// <summary>
        /// توضیحات نتیجه
        /// </summary>
        public string ResponseDescription { get; set; }

    }
}
