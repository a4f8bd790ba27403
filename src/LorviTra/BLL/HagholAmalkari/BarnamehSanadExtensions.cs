using System;
using System.Collections.ObjectModel;
using System.Linq;
using LorviTra.Models;
using DataAccessLib.Models;

namespace LorviTra.BLL.HagholAmalkari
{
    /// <summary>
    /// Voucher lines of a waybill's deductions: the workers' debit lines and one credit line per
    /// deduction. Every line points at the waybill, and all share OrderID 1.
    /// </summary>
    public static class BarnamehSanadExtensions
    {
        /// <summary>
        /// Debits one worker with his share of the deductions.
        /// </summary>
        public static void InsertSanadDetailForAmer(this BarnamehM m, SanadM sanad, IGrouping<HesabM, FiveColumnM<HesabM, decimal, decimal, string, string>> amer)
        {
            sanad.Details.Add(new SanadDetailM { HesabID = amer.Key.ID, Tozihat = "برنامه انباربری", Fee = amer.Sum(x => x.V2), IsBedehkar = true, OrderID = 1, Type = TypeMojudiat.Barnameh, Barnameh = m });
        }

        /// <summary>
        /// Stores one deduction on the waybill and credits its account with the amount.
        /// </summary>
        public static void InsertSanadDetailForSanad(this BarnamehM m, SanadM sanad, Tuple<HesabM, decimal, string, KosuratBarnamehTitleM> kosurat)
        {
            if (m.Kosurats == null)
                m.Kosurats = new ObservableCollection<KosuratBarnamehM>();
            m.Kosurats.Add(new KosuratBarnamehM { KosuratBarnamehTitleID = kosurat.Item4.ID, Fee = kosurat.Item2, Sharh = kosurat.Item3, HesabID = kosurat.Item1.ID, HesabBestankarID = kosurat.Item1.ID, Barnameh = m });
            sanad.Details.Add(new SanadDetailM { HesabID = kosurat.Item1.ID, Tozihat = string.IsNullOrWhiteSpace(kosurat.Item3) ? kosurat.Item4.Title : kosurat.Item3, Fee = kosurat.Item2, IsBedehkar = false, OrderID = 1, Type = TypeMojudiat.Barnameh, Barnameh = m });
        }
    }
}
