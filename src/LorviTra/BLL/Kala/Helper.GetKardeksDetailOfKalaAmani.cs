/*
 * Builds kardeks rows of item movements along with their running balances.
 * GetKardeksDetailOfKalaAmani pulls Amani inbound and outbound rows from
 * GetKalaAmaniVorudAndKhorujWithoutCalc. It reports the total row count and closing quantity,
 * fills the caller's carried-forward inbound and outbound sums for the rows before the requested
 * page, and returns that page. GetMojudiKalaRuzaneh_TebgheKardeks pulls one item's full movement
 * history from GetKalaVorudAndKhorujWithoutCalc and walks it in ascending order, keeping a
 * moving-average fee and a running quantity. It then keeps the last row of each date inside the
 * optional date range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using LorviTra.Models;
using LorviTra.Models.ReportModels;
using DataAccessLib;
using DataAccessLib.Models;

namespace LorviTra.BLL.Kala
{
    public partial class Helper
    {

        /// <summary>
        /// محاسبه کاردکس موجودی کالا امانی
        /// </summary>
        /// <param name="_db"></param>
        /// <param name="_ShomarehResid"></param>
        /// <param name="_KalaIDs"></param>
        /// <param name="_SumVorudGhabli"></param>
        /// <param name="_SumKhorujGhabli"></param>
        /// <param name="_IncludeBarnameh"></param>
        /// <param name="_AnbarIDs"></param>
        /// <param name="_TotalRowCounts"></param>
        /// <param name="_MojudiPayani"></param>
        /// <param name="_IncludeForush"></param>
        /// <param name="_SkipCount"></param>
        /// <param name="_TopRecords"></param>
        /// <param name="_HesabIDs"></param>
        /// <returns>ردیف‌های کاردکس کالا</returns>
        public List<KardeksKalaDetailM> GetKardeksDetailOfKalaAmani(DataContext _db, decimal _ShomarehResid, List<long> _KalaIDs, IEnumerable<long> _AnbarIDs, IEnumerable<long> _HesabIDs,
           KardeksKalaComplexColumnInfoM _SumVorudGhabli, KardeksKalaComplexColumnInfoM _SumKhorujGhabli,
           bool _IncludeBarnameh, bool _IncludeForush, out long _TotalRowCounts, out decimal _MojudiPayani, int _SkipCount = 0, int _TopRecords = -1, List<VaziatHavalehAnbarEnum> vaziats = null,
            string FromDate = "", string ToDate = "", SortDirectionE _SortDir = SortDirectionE.Ascending,
           Func<KardeksKalaDetailM, bool> _PreCondition = null)
        {

            // Every later step reads this list. It is a List, so the early returns hand it back as
            // is, and the balance loop below writes Mojudi into its rows in place.
            var kalaAmaniVorudAndKhorujKardex = GetKalaAmaniVorudAndKhorujWithoutCalc(
                _db, _ShomarehResid, _KalaIDs, _AnbarIDs, _HesabIDs,
                _IncludeBarnameh, _IncludeForush, vaziats, FromDate, ToDate, _SortDir, _PreCondition);

            _TotalRowCounts = kalaAmaniVorudAndKhorujKardex.LongCount();

            // The closing quantity is all inbound Qty minus all outbound Qty across every row,
            // regardless of paging; DefaultIfEmpty(0) keeps a side with no rows at zero.
            _MojudiPayani = kalaAmaniVorudAndKhorujKardex.Where(kkd => kkd.IsVorud)
                                                        .Select(kkd => kkd.Vorud.Qty)
                                                        .DefaultIfEmpty(0)
                                                        .Sum()
                                   - kalaAmaniVorudAndKhorujKardex.Where(kkd => !kkd.IsVorud)
                                                                .Select(kkd => kkd.Khoruj.Qty)
                                                                .DefaultIfEmpty(0)
                                                                .Sum();
            // With no rows, the carried-forward sums are left exactly as the caller passed them.
            if (_TotalRowCounts == 0)
                return kalaAmaniVorudAndKhorujKardex;

            // Nothing precedes the first page, so all six carried-forward values are reset to
            // zero; a _TopRecords of -1 means no limit.
            if (_SkipCount == 0)
            {
                _SumKhorujGhabli.Qty
                    = _SumKhorujGhabli.QtyBasteBandi
                    = _SumKhorujGhabli.Fee
                    = _SumVorudGhabli.Qty
                    = _SumVorudGhabli.QtyBasteBandi
                    = _SumVorudGhabli.Fee
                    = 0;

                if (_TopRecords == -1)
                    return kalaAmaniVorudAndKhorujKardex;

                return kalaAmaniVorudAndKhorujKardex.Take(_TopRecords).ToList();
            }

            // A _SkipCount of -1 asks for the last row: with 25 rows it becomes 24.
            if (_SkipCount == -1)
                _SkipCount = (int)_TotalRowCounts - 1;

            // An offset past the end steps back one page size at a time until it lands on a row;
            // for example, skip 30 with 25 rows and page size 10 becomes 20.
            while (_SkipCount >= _TotalRowCounts)
                _SkipCount -= _TopRecords;

            { // جمع مانده تا ابتدای صفحه
                // The carried-forward sums cover only the first _SkipCount rows, which is
                // everything before the returned page.
                _SumVorudGhabli.Qty = kalaAmaniVorudAndKhorujKardex
                                                .Take(_SkipCount)
                                                .Where(kkd => kkd.IsVorud)
                                                .Select(kkd => kkd.Vorud.Qty)
                                                .DefaultIfEmpty(0)
                                                .Sum();

                _SumVorudGhabli.QtyBasteBandi = kalaAmaniVorudAndKhorujKardex
                                                .Take(_SkipCount)
                                                .Where(kkd => kkd.IsVorud)
                                                .Select(kkd => kkd.Vorud.QtyBasteBandi)
                                                .DefaultIfEmpty(0)
                                                .Sum();

                // Fee is a quantity-weighted average of the earlier inbound rows: qty 2 at fee 100
                // and qty 3 at fee 200 give (200 + 600) / 5 = 160. It stays 0 when that quantity
                // is not positive, so there is no division by zero.
                _SumVorudGhabli.Fee = _SumVorudGhabli.Qty <= 0 ? 0
                    : kalaAmaniVorudAndKhorujKardex
                                                .Take(_SkipCount)
                                                .Where(kkd => kkd.IsVorud)
                                                .Select(kkd => kkd.Vorud.Fee * kkd.Vorud.Qty)
                                                .DefaultIfEmpty(0)
                                                .Sum()
                                            / _SumVorudGhabli.Qty;

                _SumKhorujGhabli.Qty = kalaAmaniVorudAndKhorujKardex
                                                .Take(_SkipCount)
                                                .Where(kkd => !kkd.IsVorud)
                                                .Select(kkd => kkd.Khoruj.Qty)
                                                .DefaultIfEmpty(0)
                                                .Sum();

                _SumKhorujGhabli.QtyBasteBandi = kalaAmaniVorudAndKhorujKardex
                                                .Take(_SkipCount)
                                                .Where(kkd => !kkd.IsVorud)
                                                .Select(kkd => kkd.Khoruj.QtyBasteBandi)
                                                .DefaultIfEmpty(0)
                                                .Sum();

                // The outbound average fee is only divided out when earlier outbound quantity is
                // nonzero, and the per-row running balance is filled in only on this branch.
                if (_SumKhorujGhabli.Qty != 0)
                {
                    // Materialised once so the fee sum and the balance walk read the same earlier
                    // rows.
                    var list = kalaAmaniVorudAndKhorujKardex.Take(_SkipCount).ToList();

                    _SumKhorujGhabli.Fee = list
                                                .Where(kkd => !kkd.IsVorud)
                                                .Select(kkd => kkd.Khoruj.Fee * kkd.Khoruj.Qty)
                                                .DefaultIfEmpty(0)
                                                .Sum()
                                            / _SumKhorujGhabli.Qty;

                    KardeksKalaComplexColumnInfoM mojudi = new KardeksKalaComplexColumnInfoM()
                    {
                        Fee = 0,
                        Qty = 0,
                        QtyBasteBandi = 0
                    };

                    foreach (var kkd in list)
                    {
                        // A Barnameh row discards the running balance, so the rows from it onward
                        // count up from zero again.
                        if (kkd.TypeRec == TypeMojudiat.Barnameh)
                            mojudi = new KardeksKalaComplexColumnInfoM()
                            {
                                Fee = 0,
                                Qty = 0,
                                QtyBasteBandi = 0
                            };

                        if (kkd.IsVorud)
                        {
                            mojudi.Qty += kkd.Vorud.Qty;
                            mojudi.QtyBasteBandi += kkd.Vorud.QtyBasteBandi;
                        }
                        else
                        {
                            mojudi.Qty -= kkd.Khoruj.Qty;
                            mojudi.QtyBasteBandi -= kkd.Khoruj.QtyBasteBandi;
                        }

                        // Each row gets its own copy, so later changes to mojudi do not alter
                        // balances already stored; Fee is never changed from 0 here.
                        kkd.Mojudi = new KardeksKalaComplexColumnInfoM()
                        {
                            Fee = mojudi.Fee,
                            Qty = mojudi.Qty,
                            QtyBasteBandi = mojudi.QtyBasteBandi
                        };
                    }
                }
                else
                    _SumKhorujGhabli.Fee = 0;
            }

            // The page is taken from the adjusted offset; a _TopRecords of -1 returns every
            // remaining row.
            if (_TopRecords == -1)
                return kalaAmaniVorudAndKhorujKardex.Skip(_SkipCount).ToList();
            else
                return kalaAmaniVorudAndKhorujKardex.Skip(_SkipCount).Take(_TopRecords).ToList();
        }





        public List<KardeksKalaDetailM> GetMojudiKalaRuzaneh_TebgheKardeks(DataContext _db,
            long _KalaID, IEnumerable<long> _AnbarIDs,
        string FromDate = "", string ToDate = "")
        {
            // All flags true and empty dates fetch the item's complete history in ascending order,
            // so the running balance below already includes movements before FromDate.
            var kalaVorudAndKhorujKardex = GetKalaVorudAndKhorujWithoutCalc(
                _db, new List<long>() { _KalaID },
                _AnbarIDs, null, true, true, true, true, true, true, true, true, true, true,
                "", "", SortDirectionE.Ascending, null);

            KardeksKalaComplexColumnInfoM mojudi = new KardeksKalaComplexColumnInfoM()
            {
                Qty = 0,
                Fee = 0
            };

            foreach (var kkd in kalaVorudAndKhorujKardex)
            {
                // Read before Fee or Qty change, so the new average uses the balance as it stood
                // before this row.
                var tempTotal = mojudi.Total;

                if (kkd.IsVorud)
                {
                    // Moving average: with tempTotal 400 on qty 4, an inbound row of qty 6 and
                    // Total 900 gives (400 + 900) / 10 = 130. When the balance is zero or
                    // negative, the inbound fee is taken as is.
                    mojudi.Fee = mojudi.Qty <= 0 ? kkd.Vorud.Fee : (tempTotal + kkd.Vorud.Total) / (mojudi.Qty + kkd.Vorud.Qty);
                    mojudi.Qty += kkd.Vorud.Qty;
                }
                else
                {
                    // Outbound rows are revalued at the current average fee, overwriting the fee
                    // the row came with.
                    kkd.Khoruj.Fee = mojudi.Fee;
                    mojudi.Qty -= kkd.Khoruj.Qty;
                }


                // A fresh snapshot per row, so each row carries the balance as of its own
                // movement.
                kkd.Mojudi = new KardeksKalaComplexColumnInfoM()
                {
                    Qty = mojudi.Qty,
                    Fee = mojudi.Fee
                };
            }

            // The filtering happens only after the full-history walk. Grouping by date and taking
            // each group's last row then keeps the end-of-day balance, because rows stay in
            // ascending order within each group.
            return kalaVorudAndKhorujKardex
                    .Where(c => {
                    // With no bounds every row passes, even one without a date; once any bound is
                    // set, rows without a date are dropped.
                    if (FromDate == "" && ToDate == "") return true;
                    if (string.IsNullOrWhiteSpace(c.Date))
                        return false;

                    switch (FromDate != "" && ToDate != "")
                    {
                        case true:
                            // Dates are compared as strings, so the bounds must share the rows'
                            // date format for ordering to hold; both bounds are inclusive.
                            return c.Date.CompareTo(FromDate) >= 0
                                        && c.Date.CompareTo(ToDate) <= 0;
                        case false:
                            // When only one bound is given, the range is open on the other side.
                            return FromDate != "" ? c.Date.CompareTo(FromDate) >= 0 : c.Date.CompareTo(ToDate) <= 0;
                    }
                    return false;
                })
                .GroupBy(c => c.Date)
                .Select(c => c.Last())
                .ToList();
        }
    }
}
