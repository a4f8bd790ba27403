using DataAccessLib;
using DataAccessLib.Models;
using System.Linq;

namespace LorviTra.BLL.FactorForush
{
    /// <summary>
    /// Each lookup queries the Hesabs set by fixed account code; First throws if the code is
    /// absent, so these accounts must exist in the ledger.
    /// </summary>
    public static class CommonStaticMethods
    {
        /// <summary>
        /// سند مربوط به تاریخ موردنظر را پیدا میکند
        /// </summary>
        /// <param name="_DateShamsi">تاریخ مورد نظر</param>
        public static SanadM FindSanadForushByDate(string _DateShamsi, DataContext _db)
        {
            // Always returns null regardless of date, so callers must handle a missing voucher.
            return null;
        }
        /// <summary>
        /// حساب درآمد خدمات خدمات 232990
        /// </summary>
        public static HesabM FindHesabForushKhadamat(DataContext _db)
        {
            // Codes are compared as strings, so leading zeros or spacing must match exactly.
            return _db.Hesabs.First(t => t.Code == "232990");
        }
        /// <summary>
        /// حساب مالیات بر ارزش افزوده 211030
        /// </summary>
        public static HesabM FindHesabMaliatDarForush(DataContext _db)
        {
            return _db.Hesabs.First(t => t.Code == "211030");
        }
        /// <summary>
        /// حساب عوارض در فروش 233400
        /// </summary>
        public static HesabM FindHesabAvarezDarForush(DataContext _db)
        {
            return _db.Hesabs.First(t => t.Code == "233400");
        }
        /// <summary>
        /// حساب تخفیف در فروش 233900
        /// </summary>
        public static HesabM FindHesabTakhfifDarForush(DataContext _db)
        {
            return _db.Hesabs.First(t => t.Code == "233900");
        }
    }
}
