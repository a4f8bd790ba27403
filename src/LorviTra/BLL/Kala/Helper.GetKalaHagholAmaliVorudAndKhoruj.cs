/*
 * Builds goods-ledger (kardeks) rows from BarnamehDetails and from the SaleDetails linked to a
 * bill detail, taking each row's value and fees from that row alone rather than carrying them
 * forward between rows. GetKalaHagholAmaliVorudAndKhorujWithoutCalc runs two database queries.
 * Bill details become inbound rows (Code "1", IsVorud true) with a zeroed Khoruj column. Linked
 * sale details become outbound rows (Code "2", IsVorud false) with a zeroed Vorud column. Both
 * queries share the Amer, bill-number, goods, warehouse and date filters, and the two lists are
 * then joined in memory and passed through an optional caller predicate. SortAndNumberKardeks then
 * fixes the final order and writes each row's Radif, so callers get rows already sorted and
 * numbered.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Linq;
using LorviTra.Models;
using LorviTra.Models.ReportModels;
using DataAccessLib;
using DataAccessLib.Models;

namespace LorviTra.BLL.Kala
{
    /// <summary>
    /// این کلاس تمامی توابعی که برای کارت کالا بکار می روند را در بر می گیرد
    /// </summary>
    public partial class Helper
    {

        /// <summary>
        ///     مشابه تابع قبلی با این تفاوت که این تابع بین کردش کردن ارزش و هزینه را هم انجام نمی دهد و ارزش یا هزینه ای با خود کالای دریافت می کند
        /// </summary>
        public List<KardeksKalaDetailM> GetKalaHagholAmaliVorudAndKhorujWithoutCalc(DataContext _db,
            Decimal _ShomarehBarnameh, List<long> _KalaIDs, IEnumerable<long> _AnbarIDs, IEnumerable<long> _AmerIDs, IEnumerable<long> _HesabIDs,
            bool? _JustMosharekat,
            bool _IncludeBarnameh = true, bool _IncludeForush = true, bool _IncludeBargashtAzForush = true, string FromDate = "", string ToDate = "",
            SortDirectionE _SortDir = SortDirectionE.Ascending, Func<KardeksKalaDetailM, bool> _PreCondition = null)
        {
            #region Contiditons
            // A null id list is replaced by an empty one, because every filter below reads an
            // empty list as no restriction on that field.
            if (_AmerIDs == null)
                _AmerIDs = new List<long>();
            if (_HesabIDs == null)
                _HesabIDs = new List<long>();
            if (_AnbarIDs == null)
                _AnbarIDs = new List<long>();
            if (_KalaIDs == null)
                _KalaIDs = new List<long>();
            // The bill number is split into two parts, which must equal the bill title's SanadID_1
            // and SanadID_2. When _ShomarehBarnameh is 0 the parts are ignored and every bill
            // passes.
            var x = PublicMethods.SplitSanadID(_ShomarehBarnameh);
            var _SanadID_1 = x.Item1;
            var _SanadID_2 = x.Item2;

            #endregion

            #region Export result
            // Amer filter: with no _AmerIDs, a null _JustMosharekat keeps every bill, true keeps
            // bills with one distinct Amer, and false keeps bills with several. With _AmerIDs,
            // null keeps bills having any listed Amer, true keeps bills with at least one unlisted
            // Amer, and false keeps bills whose Amers are all listed. Sale rows test their related
            // bill and also filter on FactorTitle.HesabID. Date bounds compare DateShamsi as
            // strings, inclusively, and null or empty means unbounded. Inbound FeeKhales example:
            // Tot2 1000, DarsadTakhfif 10, DarsadKarayehHaml 5, Qty 4 gives (1000-100+50)/4 =
            // 237.5.
            var S1 =
                _db.BarnamehDetails
                    .Include(i => i.Kala)
                    .Include(i => i.BasteBandi)
                    .Include(i => i.VahedTarkibi)
                    .Include(i => i.Kala.Vahed)
                    .Include(i => i.Anbar)
                    .Where(x0 => (_AmerIDs.Count() == 0)
                    ? (_JustMosharekat == null
                    || (_JustMosharekat.Value && x0.BarnamehTitle.Amers.Distinct().Count() == 1)
                    || (!_JustMosharekat.Value && x0.BarnamehTitle.Amers.Distinct().Count() > 1))
                    : (_JustMosharekat == null
                    ? x0.BarnamehTitle.Amers.Any(x1 => _AmerIDs.Contains(x1.HesabID))
                    : (_JustMosharekat.Value
                    ? !x0.BarnamehTitle.Amers.All(x2 => _AmerIDs.Contains(x2.HesabID))
                    : x0.BarnamehTitle.Amers.All(x3 => _AmerIDs.Contains(x3.HesabID)))))
                    .Where(x1BarnamehDetailM => (_IncludeBarnameh && (_ShomarehBarnameh == 0 || (x1BarnamehDetailM.BarnamehTitle.SanadID_1 == _SanadID_1 && x1BarnamehDetailM.BarnamehTitle.SanadID_2 == _SanadID_2)) && (_KalaIDs.Count == 0 || _KalaIDs.Contains(x1BarnamehDetailM.KalaID)) && (_AnbarIDs.Count() == 0 || _AnbarIDs.Contains(x1BarnamehDetailM.AnbarID.Value)) && (FromDate == null || FromDate == string.Empty || x1BarnamehDetailM.BarnamehTitle.DateShamsi.CompareTo(FromDate) >= 0) && (ToDate == null || ToDate == string.Empty || x1BarnamehDetailM.BarnamehTitle.DateShamsi.CompareTo(ToDate) <= 0)))
                    .Select(x1 => new KardeksKalaDetailM
                    {
                        AmersName = x1.BarnamehTitle.AmersName,
                        ShomarehBarnameh = x1.BarnamehTitle.ID,
                        BarnamehID = x1.BarnamehTitle.SanadID,
                        QtyBasteBandi = x1.QtyBasteBandi,
                        BasteBandi = x1.BasteBandi,
                        Bazaryab = x1.BarnamehTitle.Bazaryab,
                        Moaref = null,
                        DarsadPoorsant = x1.DarsadPoorsant,
                        FeePoorsant = x1.FeePoorsant,
                        PoorsantAfzayeshi = (decimal?) x1.BarnamehTitle.Bazaryab.PoorsantAfzayeshi,
                        Kala = x1.Kala,
                        Anbar = x1.Anbar,
                        Vahed = x1.Kala.Vahed,
                        TarafHesab = null,
                        ID = x1.BarnamehTitleID,
                        FactorID = x1.BarnamehTitle.SanadID,
                        FactorID_1 = x1.BarnamehTitle.SanadID_1,
                        FactorID_2 = x1.BarnamehTitle.SanadID_2,
                        Date = x1.BarnamehTitle.DateShamsi,
                        Vorud = new KardeksKalaComplexColumnInfoM
                        {
                            Qty = x1.Qty,
                            Fee = 0,
                            QtyBasteBandi = x1.QtyBasteBandi,
                            BasteBandi = ((x1.BasteBandi != null) ? x1.BasteBandi.Name : ""),
                            Vahed = ((x1.VahedTarkibi == null) ? x1.Kala.Vahed.Name : x1.VahedTarkibi.Name)
                        },
                        Khoruj = new KardeksKalaComplexColumnInfoM
                        {
                            Qty = 0,
                            Fee = 0,
                            QtyBasteBandi = 0,
                            BasteBandi = "",
                            Vahed = ""
                        },
                        ArzeshRiali = x1.ArzeshRialiKala,
                        FeeKhales = ((x1.Qty == 0 || x1.Tot2 == 0) ? 0 : (x1.Tot2 - x1.BarnamehTitle.DarsadTakhfif / 100 * x1.Tot2 + x1.BarnamehTitle.DarsadKarayehHaml / 100 * x1.Tot2) / x1.Qty),
                        FeeNaKhales = ((x1.Qty != 0m) ? (x1.Tot1 / x1.Qty) : 0),
                        Code = "1",
                        IsVorud = true,
                        OrderID = x1.ID,
                        CreateUtcDateTime = x1.BarnamehTitle.CreateUtcDateTime,
                        TypeRec = TypeMojudiat.Barnameh,
                        Tozihat = x1.BarnamehTitle.Tozihat,
                        Sharh = x1.Tozihat,
                        MyTozihat = x1.BarnamehTitle.MyTozihat
                    }).ToList().Concat(_db.SaleDetails
                        .Where(x01 => (x01.RelatedBarnamehDetail != null))
                        .Include(i01 => i01.Kala)
                        .Include(i02 => i02.BasteBandi)
                        .Include(i03 => i03.VahedTarkibi)
                        .Include(i04 => i04.Kala.Vahed)
                        .Include(i05 => i05.Anbar)
                        .Where(x09 => _HesabIDs.Count() == 0 || _HesabIDs.Contains(x09.FactorTitle.HesabID))
                        .Where(x10 => (_AmerIDs.Count() == 0)
                        ? (_JustMosharekat == null
                        || (_JustMosharekat.Value && x10.RelatedBarnamehDetail.BarnamehTitle.Amers.Distinct().Count() == 1)
                        || (!_JustMosharekat.Value && x10.RelatedBarnamehDetail.BarnamehTitle.Amers.Distinct().Count() > 1))
                        : (_JustMosharekat == null
                        ? x10.RelatedBarnamehDetail.BarnamehTitle.Amers.Any(x11 => _AmerIDs.Contains(x11.HesabID))
                        : (_JustMosharekat.Value
                        ? !x10.RelatedBarnamehDetail.BarnamehTitle.Amers.All(x12 => _AmerIDs.Contains(x12.HesabID))
                        : x10.RelatedBarnamehDetail.BarnamehTitle.Amers.All(x13 => _AmerIDs.Contains(x13.HesabID)))))
                        .Where(x1 => (_IncludeForush && (_ShomarehBarnameh == 0 || (x1.RelatedBarnamehDetail.BarnamehTitle.SanadID_1 == _SanadID_1 && x1.RelatedBarnamehDetail.BarnamehTitle.SanadID_2 == _SanadID_2)) && (_KalaIDs.Count == 0 || _KalaIDs.Contains(x1.KalaID)) && ((_AnbarIDs.Count() == 0 || _AnbarIDs.Contains(x1.AnbarID.Value)) && (FromDate == null || FromDate == string.Empty || x1.FactorTitle.DateShamsi.CompareTo(FromDate) >= 0) && (ToDate == null || ToDate == string.Empty || x1.FactorTitle.DateShamsi.CompareTo(ToDate) <= 0))))
                        .Select(x1 => new KardeksKalaDetailM
                        {
                            AmersName = x1.RelatedBarnamehDetail.BarnamehTitle.AmersName,
                            ShomarehBarnameh = x1.RelatedBarnamehDetail.BarnamehTitle.ID,
                            BarnamehID = x1.RelatedBarnamehDetail.BarnamehTitle.SanadID,
                            QtyBasteBandi = x1.QtyBasteBandi,
                            BasteBandi = x1.BasteBandi,
                            Bazaryab = x1.FactorTitle.Bazaryab,
                            PlakMashin = x1.FactorTitle.Mashin.ShomarehPlakFull ?? "",
                            Moaref = x1.FactorTitle.Hesab.Moaref,
                            DarsadPoorsant = x1.DarsadPoorsant,
                            FeePoorsant = x1.FeePoorsant,
                            PoorsantAfzayeshi = (decimal?) x1.FactorTitle.Bazaryab.PoorsantAfzayeshi,
                            Kala = x1.Kala,
                            Anbar = x1.Anbar,
                            Vahed = x1.Kala.Vahed,
                            TarafHesab = x1.FactorTitle.Hesab,
                            ID = x1.FactorTitleID,
                            FactorID = x1.FactorTitle.SanadID,
                            FactorID_1 = x1.FactorTitle.SanadID_1,
                            FactorID_2 = x1.FactorTitle.SanadID_2,
                            Date = x1.FactorTitle.DateShamsi,
                            Vorud = new KardeksKalaComplexColumnInfoM
                            {
                                Qty = 0,
                                Fee = 0,
                                QtyBasteBandi = 0,
                                BasteBandi = "",
                                Vahed = ""
                            },
                            Khoruj = new KardeksKalaComplexColumnInfoM
                            {
                                Qty = x1.Qty,
                                Fee = ((x1.Qty != 0m) ? (x1.Tot2 / x1.Qty) : 0),
                                QtyBasteBandi = x1.QtyBasteBandi,
                                BasteBandi = ((x1.BasteBandi != null) ? x1.BasteBandi.Name : ""),
                                Vahed = ((x1.VahedTarkibi == null) ? x1.Kala.Vahed.Name : x1.VahedTarkibi.Name)
                            },
                            ArzeshRiali = x1.ArzeshRialiKala,
                            FeeKhales = ((x1.Qty == 0 || x1.Tot2 == 0) ? 0 : ((x1.Tot2 - x1.FactorTitle.DarsadTakhfif / 100 * x1.Tot2) / x1.Qty)),
                            FeeNaKhales = ((x1.Qty != 0m) ? (x1.Tot1 / x1.Qty) : 0),
                            Code = "2",
                            IsVorud = false,
                            OrderID = x1.ID,
                            CreateUtcDateTime = x1.FactorTitle.CreateUtcDateTime,
                            TypeRec = TypeMojudiat.FactorForush,
                            Tozihat = x1.FactorTitle.Tozihat,
                            Sharh = x1.Tozihat,
                            MyTozihat = x1.FactorTitle.MyTozihat
                        })
                    .ToList()).ToList();
            // Each ToList above ran one query, so the bill and sale rows are joined in memory. On
            // sale rows, FeeKhales only subtracts DarsadTakhfif: Tot2 1000, 10 percent, Qty 4
            // gives 225. Khoruj.Fee there is Tot2/Qty, which is 250. A zero Qty gives a fee of 0
            // instead of a division. _PreCondition runs here as an ordinary delegate over the
            // projected rows, so it can use any C# logic, not only what translates to SQL.
            if (_PreCondition != null)
                S1 = S1.Where<KardeksKalaDetailM>(_PreCondition).ToList();
            // Whatever order the concatenation produced is discarded. The returned order and Radif
            // values come only from this call.
            return SortAndNumberKardeks(S1, _SortDir);
            #endregion
        }

        /// <summary>
        /// Sorts the goods-ledger rows and numbers them (Radif) in that order.
        /// </summary>
        private static List<KardeksKalaDetailM> SortAndNumberKardeks(List<KardeksKalaDetailM> S1, SortDirectionE _SortDir)
        {
            // Kala.ID and then Kala.Name always sort ascending, so each good's rows stay together.
            // Only the later keys follow _SortDir. Because false sorts before true, ascending
            // order puts an outbound row ahead of an inbound row that has the same Date and
            // CreateUtcDateTime, and descending order reverses this. ID, the title id, and then
            // OrderID, the detail row id, break any remaining ties.
            S1 = _SortDir == SortDirectionE.Descending
                ? S1.OrderBy(k => k.Kala.ID)
                    .ThenBy(k => k.Kala.Name)
                    .ThenByDescending(k => k.Date)
                    .ThenByDescending(k => k.CreateUtcDateTime)
                    .ThenByDescending(k => k.IsVorud)
                    .ThenByDescending(k => k.ID)
                    .ThenByDescending(k => k.OrderID)
                    .ToList()
                : S1.OrderBy(k => k.Kala.ID)
                    .ThenBy(k => k.Kala.Name)
                    .ThenBy(k => k.Date)
                    .ThenBy(k => k.CreateUtcDateTime)
                    .ThenBy(k => k.IsVorud)
                    .ThenBy(k => k.ID)
                    .ThenBy(k => k.OrderID)
                    .ToList();
            // ToList copies the list but not the row objects, so the Radif written below lands on
            // the same KardeksKalaDetailM instances the caller passed in.
            var kardeksKalaDetailMList = S1.ToList();
            var count = 0;
            kardeksKalaDetailMList.ForEach(delegate(KardeksKalaDetailM k)
            {
                // Numbering starts at 1 and runs across the whole list, not per good. For example,
                // with two goods of three rows each, the second good's rows get Radif 4 to 6.
                k.Radif = ++count;
            });
            return
                kardeksKalaDetailMList;
        }


    }
}
