/*
 * Builds stock ledger (kardex) rows for goods and pages through them, carrying forward totals for
 * the rows before the page. GetKalaVorudAndKhorujWithoutCalc reads each enabled movement table
 * with its related rows eager-loaded by IncludeKardeksKala. It turns every detail row into a
 * receipt or issue row through ToKardeksKalaDetail, then filters by party, date range and an
 * optional predicate before sorting and numbering. GetKardeksDetailOfKala runs that for one item
 * and, when a page starts after skipped rows, writes into two caller-supplied objects the receipt
 * and issue quantities and fees of the skipped rows, using a moving weighted average for issue
 * fees. GetKardeksDetailOfKalaHagholAmali does the same over commission goods rows, tracking
 * package counts and restarting the balance at each bill of lading row instead of pricing issues.
 */
using LorviTra.BLL.Hesab;
using LorviTra.Models;
using LorviTra.Models.ReportModels;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;

namespace LorviTra.BLL.Kala
{
    public partial class Helper
    {
        /// <summary>
        /// گردش کالا 
        /// </summary>
        /// <param name="_db"></param>
        /// <param name="_Kala">عنوان کالا</param>
        /// <param name="_AnbarIDs">انبار</param>
        /// <param name="_IncludeKharid">محاسبه رکوردهای ورود کالا از خرید</param>
        /// <param name="_IncludeForush">محاسبه رکوردهای خروج کالا با فاکتور فروش</param>
        /// <param name="_IncludeBargashtAzKharid">محاسبه رکوردهای بازگشت خروج کالا با فاکتور خرید</param>
        /// <param name="_IncludeBargashtAzForush">محاسبه رکوردهای بازگشت کالا با فاکتور فروش</param>
        /// <param name="_IncludeMasraf">محاسبه رکوردهای خروج کالا با اسناد مصرف</param>
        /// <param name="_IncludeTolid">محاسبه رکوردهای ورود کالا با اسناد تولید</param>
        /// <param name="_IncludeKasriAnbar">محاسبه رکوردهای کسری و اضافی انبار (حواله های خروج و ورود با نوع صفر)</param>
        /// <param name="_IncludeEzafeAnbar">محاسبه رکوردهای اضافی انبار</param>
        /// <param name="_IncludeJabejaiiFromAnbar">محاسبه رکوردهای جابجایی خروجی از انبار</param>
        /// <param name="_IncludeJabejaiiToAnbar">محاسبه رکوردهای جابجایی ورودی به انبار</param>
        /// <param name="FromDate"></param>
        /// <param name="ToDate"></param>
        /// <param name="_SortDir"></param>
        /// <param name="_PreCondition">این شرط قبل از گروه بندی و محاسبات اعمال می شود</param>
        /// <returns></returns>
        public List<KardeksKalaDetailM> GetKardeksDetailOfKala(DataContext _db,
                                                        KalaM _Kala,
                                                        IEnumerable<long> _AnbarIDs,
                                                        KardeksKalaComplexColumnInfoM _SumVorudGhabli,
                                                        KardeksKalaComplexColumnInfoM _SumKhorujGhabli,
                                                        out long _TotalRowCounts,
                                                        int _SkipCount = 0,
                                                        int _TopRecords = -1,
                                                        bool _IncludeKharid = true,
                                                        bool _IncludeForush = true,
                                                        bool _IncludeBargashtAzKharid = true,
                                                        bool _IncludeBargashtAzForush = true,
                                                        bool _IncludeMasraf = true,
                                                        bool _IncludeTolid = true,
                                                        bool _IncludeKasriAnbar = true,
                                                        bool _IncludeEzafeAnbar = true,
                                                        bool _IncludeJabejaiiFromAnbar = true,
                                                        bool _IncludeJabejaiiToAnbar = true,
                                                        string FromDate = "",
                                                        string ToDate = "",
                                                        SortDirectionE _SortDir = SortDirectionE.Ascending,
                                                        Func<KardeksKalaDetailM, bool> _PreCondition = null)
        {
            // The item is wrapped in a one-element list and no party filter is passed, so every
            // row here belongs to _Kala, already sorted in _SortDir order and narrowed by dates
            // and _PreCondition; _Kala must not be null.
            List<KardeksKalaDetailM> __Result = GetKalaVorudAndKhorujWithoutCalc(_db,
                                                                          new List<long> { _Kala.ID },
                                                                          _AnbarIDs,
                                                                          null,
                                                                          _IncludeKharid,
                                                                          _IncludeForush,
                                                                          _IncludeBargashtAzKharid,
                                                                          _IncludeBargashtAzForush,
                                                                          _IncludeMasraf,
                                                                          _IncludeTolid,
                                                                          _IncludeKasriAnbar,
                                                                          _IncludeEzafeAnbar,
                                                                          _IncludeJabejaiiFromAnbar,
                                                                          _IncludeJabejaiiToAnbar,
                                                                          FromDate,
                                                                          ToDate,
                                                                          _SortDir,
                                                                          _PreCondition);
            // The count covers all filtered rows, not just the page, so callers can size their
            // paging from it.
            _TotalRowCounts = __Result.LongCount();

            #region اگر رکورد دیگر وجود نداشت خروجی باز گردانده شود
            // With no rows the method returns before touching _SumVorudGhabli and
            // _SumKhorujGhabli, so they keep whatever values the caller put in them.
            if (_TotalRowCounts == 0)
            {
                return __Result;
            }
            #endregion

            #region اگر تعداد رکوردهای رد شده صفر باشد همه رکوردها باز گردانده می شوند
            // Nothing comes before the first page, so both carried-forward sums are zeroed; a
            // _TopRecords of -1 means no page size. A _SkipCount of -1 asks for the last row: with
            // 25 rows it becomes 24, so the page starts at the final row.
            if (_SkipCount == 0)
            {
                // Only Qty and Fee are zeroed; other members of the two objects stay as the caller
                // passed them.
                _SumVorudGhabli.Qty = _SumKhorujGhabli.Qty = _SumVorudGhabli.Fee = _SumKhorujGhabli.Fee = 0;
                if (_TopRecords == -1)
                    return __Result;
                else
                    return __Result.Take(_TopRecords).ToList();
            }
            else if (_SkipCount == -1)
                _SkipCount = (int)_TotalRowCounts - 1;
            #endregion

            #region محاسبه _SumVorudGhabli و _SumKhorujGhabli 
            // Pulls a start past the end back by whole pages so that a page is still returned.
            // With 25 rows, _TopRecords 10 and _SkipCount 30, the loop gives 20 and rows 20 to 24
            // come back; a start of 25 gives 15. When _TopRecords is -1 the loop does not run, and
            // an out-of-range start yields an empty page.
            while (_SkipCount >= _TotalRowCounts && _TopRecords > 0)
                _SkipCount -= _TopRecords;
            // Everything from here uses only the first _SkipCount rows, the ones before the page;
            // receipts and issues are told apart by IsVorud.
            _SumVorudGhabli.Qty = __Result.Take(_SkipCount).Where(x => x.IsVorud).Select(x => x.Vorud.Qty).DefaultIfEmpty(0).Sum();
            // The receipt fee of the skipped part is a quantity-weighted mean of each receipt's
            // own fee: receipts of 10 at 100 and 30 at 200 give (1000 + 6000) / 40 = 175. A zero
            // or negative received quantity gives 0 instead of dividing by it.
            _SumVorudGhabli.Fee = (_SumVorudGhabli.Qty <= 0 ?
                                       0 :
                                        __Result.Take(_SkipCount).Where(x => x.IsVorud).Select(x => x.Vorud.Fee * x.Vorud.Qty).DefaultIfEmpty(0).Sum() / _SumVorudGhabli.Qty);
            _SumKhorujGhabli.Qty = __Result.Take(_SkipCount).Where(x => !x.IsVorud).Select(x => x.Khoruj.Qty).DefaultIfEmpty(0).Sum();

            // The issue fee is derived by replaying the skipped rows in their sorted order, so a
            // descending list is replayed newest first and gives a different average than an
            // ascending one.
            if (_SumKhorujGhabli.Qty != 0)
            {
                // These are the same row objects as in __Result, so the fees and balances written
                // below land on rows that lie before the returned page.
                List<KardeksKalaDetailM> ListSkiped = __Result.Take(_SkipCount).ToList();
                // PreviousItem is the running balance: quantity on hand and its current average
                // fee.
                KardeksKalaComplexColumnInfoM PreviousItem = new KardeksKalaComplexColumnInfoM{ Qty = 0, Fee = 0 };
                //فقط در صورتی به قبل بر گردیم که تعداد خروج مورد نظر بیشتر از صفر باشد در غیر این صورت بهای تمام شده برابر صفر خواهد بود   
                foreach (var item in ListSkiped)
                {
                    // Total is taken from the balance before this row is applied.
                    decimal Total = PreviousItem.Total;
                    if (item.IsVorud)
                    {
                        // A receipt sets a new moving average. When the balance is empty or
                        // negative, the receipt's fee is taken as is; otherwise the balance's
                        // Total and the receipt's Total are pooled over the combined quantity. A
                        // balance Total of 1000 for 10 units plus a receipt Total of 2000 for 10
                        // units gives 3000 / 20 = 150. The fee must be computed before Qty is
                        // raised, since it reads the old quantity.
                        PreviousItem.Fee = PreviousItem.Qty <= 0 ? item.Vorud.Fee : (Total + item.Vorud.Total) / (PreviousItem.Qty + item.Vorud.Qty);
                        PreviousItem.Qty += item.Vorud.Qty;
                    }
                    else
                    {
                        // An issue leaves at the current average fee and lowers the quantity
                        // without changing the fee, so the balance can go negative when issues
                        // exceed receipts.
                        item.Khoruj.Fee = PreviousItem.Fee;
                        PreviousItem.Qty -= item.Khoruj.Qty;
                    }
                    // A fresh object is stored per row, so later changes to PreviousItem do not
                    // alter earlier rows' balances.
                    item.Mojudi = new KardeksKalaComplexColumnInfoM { Qty = PreviousItem.Qty, Fee = PreviousItem.Fee };
                }
                // The issue fee of the skipped part is the receipt value that has left, spread
                // over the issued quantity: receipts' Total minus the remaining balance's Total,
                // divided by _SumKhorujGhabli.Qty.
                _SumKhorujGhabli.Fee = (_SumKhorujGhabli.Qty == 0) ? 0 : ((_SumVorudGhabli.Total - PreviousItem.Total) / _SumKhorujGhabli.Qty);
            }
            else
                _SumKhorujGhabli.Fee = 0;
            #endregion


            #region ارسال خروجی براساس تعداد سطرها
            // The page is the rows after the skipped part, capped at _TopRecords unless it is -1;
            // it is always a new list, while the first-page path above can hand back __Result
            // itself.
            if (_TopRecords == -1)
                return __Result.Skip(_SkipCount).ToList();
            else
                return __Result.Skip(_SkipCount).Take(_TopRecords).ToList();
            #endregion

        }

        /// <summary>
        /// گردش کالای حق العملی
        /// </summary>
        /// <param name="_db"></param>
        /// <param name="_ShomarehBarnameh">شماره بارنامه</param>
        /// <param name="_KalaIDs">کالاها</param>
        /// <param name="FromDate"></param>
        /// <param name="ToDate"></param>
        /// <param name="_SortDir"></param>
        /// <param name="_PreCondition">این شرط قبل از گروه بندی و محاسبات اعمال می شود</param>
        /// <returns></returns>
        public List<KardeksKalaDetailM> GetKardeksDetailOfKalaHagholAmali(DataContext _db,
                                                                          decimal _ShomarehBarnameh,
                                                                          List<long> _KalaIDs,
                                                                          IEnumerable<long> _AnbarIDs,
                                                                          IEnumerable<long> _AmerIDs,
                                                                          IEnumerable<long> _HesabIDs,
                                                                          bool? _JustMosharekat,
                                                                          KardeksKalaComplexColumnInfoM _SumVorudGhabli,
                                                                          KardeksKalaComplexColumnInfoM _SumKhorujGhabli,
                                                                          out long _TotalRowCounts,
                                                                          out decimal _MojudiPayani,
                                                                          int _SkipCount = 0,
                                                                          int _TopRecords = -1,
                                                                          bool _IncludeBarnameh = true,
                                                                          bool _IncludeForush = true,
                                                                          bool _IncludeBargashtAzForush = true,
                                                                          string FromDate = "",
                                                                          string ToDate = "",
                                                                          SortDirectionE _SortDir = SortDirectionE.Ascending,
                                                                          Func<KardeksKalaDetailM, bool> _PreCondition = null)
        {
            #region پر کردن ریز عملیات کاردکس
            // Gathers commission goods rows for the bill of lading number, items, warehouses,
            // _AmerIDs, parties and the partnership choice; as in the item ledger, the list comes
            // back filtered by dates and _PreCondition and sorted.
            List<KardeksKalaDetailM> __Result = GetKalaHagholAmaliVorudAndKhorujWithoutCalc(_db,
                                                                                            _ShomarehBarnameh,
                                                                                            _KalaIDs,
                                                                                            _AnbarIDs,
                                                                                            _AmerIDs,
                                                                                            _HesabIDs,
                                                                                            _JustMosharekat,
                                                                                            _IncludeBarnameh,
                                                                                            _IncludeForush,
                                                                                            _IncludeBargashtAzForush,                                                                                            
                                                                                            FromDate,
                                                                                            ToDate,
                                                                                            _SortDir,
                                                                                            _PreCondition);            
            // Count of all rows, before paging.
            _TotalRowCounts = __Result.LongCount();
            // The closing balance covers the whole list regardless of paging: total received
            // quantity minus total issued quantity. It is 0 for an empty list, since both sums
            // default to 0.
            _MojudiPayani = __Result.Where(x => x.IsVorud).Select(x => x.Vorud.Qty).DefaultIfEmpty(0).Sum() - __Result.Where(x => !x.IsVorud).Select(x => x.Khoruj.Qty).DefaultIfEmpty(0).Sum();
            #endregion

            #region اگر رکورد دیگر وجود نداشت خروجی باز گردانده شود
            // An empty list returns with the two summary objects untouched, though _MojudiPayani
            // has already been set to 0.
            if (_TotalRowCounts == 0)
            {
                return __Result;
            }
            #endregion

            #region اگر تعداد رکوردهای رد شده صفر باشد همه رکوردها باز گردانده می شوند
            // On the first page the carried-forward sums are cleared, including the issued package
            // count; a _SkipCount of -1 again means start at the last row.
            if (_SkipCount == 0)
            {
                _SumVorudGhabli.Qty = _SumKhorujGhabli.Qty = _SumVorudGhabli.Fee = _SumKhorujGhabli.Fee = _SumKhorujGhabli.QtyBasteBandi = 0;
                if (_TopRecords == -1)
                    return __Result;
                else
                    return __Result.Take(_TopRecords).ToList();
            }
            else if (_SkipCount == -1)
                _SkipCount = (int)_TotalRowCounts - 1;
            #endregion

            #region محاسبه _SumVorudGhabli و _SumKhorujGhabli 
            // The same page pull-back as the item ledger: with 25 rows and pages of 10, a start of
            // 30 becomes 20.
            while (_SkipCount >= _TotalRowCounts && _TopRecords > 0)
                _SkipCount -= _TopRecords;
            _SumVorudGhabli.Qty = __Result.Take(_SkipCount).Where(x => x.IsVorud).Select(x => x.Vorud.Qty).DefaultIfEmpty(0).Sum();
            // Package counts are summed alongside quantities, each from the row's Vorud or Khoruj
            // column.
            _SumVorudGhabli.QtyBasteBandi = __Result.Take(_SkipCount).Where(x => x.IsVorud).Select(x => x.Vorud.QtyBasteBandi).DefaultIfEmpty(0).Sum();
            // Weighted receipt fee as in the item ledger: Fee times Qty summed and divided by the
            // received quantity, with 0 when that quantity is not positive.
            _SumVorudGhabli.Fee = (_SumVorudGhabli.Qty <= 0 ?
                                       0 :
                                        __Result.Take(_SkipCount).Where(x => x.IsVorud).Select(x => x.Vorud.Fee * x.Vorud.Qty).DefaultIfEmpty(0).Sum() / _SumVorudGhabli.Qty);
            _SumKhorujGhabli.Qty = __Result.Take(_SkipCount).Where(x => !x.IsVorud).Select(x => x.Khoruj.Qty).DefaultIfEmpty(0).Sum();
            _SumKhorujGhabli.QtyBasteBandi = __Result.Take(_SkipCount).Where(x => !x.IsVorud).Select(x => x.Khoruj.QtyBasteBandi).DefaultIfEmpty(0).Sum();

            // The replay runs only when something was issued in the skipped rows, and it yields
            // per-row balances.
            if (_SumKhorujGhabli.Qty != 0)
            {
                // These are the same objects as in __Result, so balances are written only onto
                // rows before the page.
                List<KardeksKalaDetailM> ListSkiped = __Result.Take(_SkipCount).ToList();
                KardeksKalaComplexColumnInfoM PreviousItem = new KardeksKalaComplexColumnInfoM { Qty = 0, Fee = 0, QtyBasteBandi = 0 };
                //فقط در صورتی به قبل بر گردیم که تعداد خروج مورد نظر بیشتر از صفر باشد در غیر این صورت بهای تمام شده برابر صفر خواهد بود   
                foreach (var item in ListSkiped)
                {
                    decimal Total = PreviousItem.Total;
                    // A bill of lading row starts a fresh balance, so each bill's goods are
                    // counted from zero. Rows of receipt 5 and issue 2, followed by a bill of
                    // lading receipt of 8, give balances 5, 3 and 8, not 11.
                    if (item.TypeRec == TypeMojudiat.Barnameh)
                        PreviousItem = new KardeksKalaComplexColumnInfoM { Qty = 0, Fee = 0, QtyBasteBandi = 0 };
                    // Receipts add to both quantity and package count, and issues subtract from
                    // both; no fee is recalculated in this ledger.
                    if (item.IsVorud)
                    {
                        PreviousItem.Qty += item.Vorud.Qty;
                        PreviousItem.QtyBasteBandi += item.Vorud.QtyBasteBandi;
                    }
                    else
                    {
                        PreviousItem.Qty -= item.Khoruj.Qty;
                        PreviousItem.QtyBasteBandi -= item.Khoruj.QtyBasteBandi;
                    }
                    // A new object per row keeps each row's balance fixed. Fee is the balance's
                    // fee, which starts at 0 and is not changed in this loop.
                    item.Mojudi = new KardeksKalaComplexColumnInfoM { Qty = PreviousItem.Qty, Fee = PreviousItem.Fee, QtyBasteBandi = PreviousItem.QtyBasteBandi };
                }
            }
            else
                _SumKhorujGhabli.Fee = 0;
            #endregion


            #region ارسال خروجی براساس تعداد سطرها
            // Returns the rows after the skipped part, capped at _TopRecords unless it is -1.
            if (_TopRecords == -1)
                return __Result.Skip(_SkipCount).ToList();
            else
                return __Result.Skip(_SkipCount).Take(_TopRecords).ToList();
            #endregion

        }
        /// <summary>
        /// گردش کالا بدون محاسبه میانگین موزون
        /// Every stock movement of the goods as one sorted, numbered list: purchases, sale returns,
        /// production, stock-count surpluses and transfers in are receipts (Vorud); sales, purchase
        /// returns, consumption, stock-count shortages and transfers out are issues (Khoruj).
        /// Quantities are in the base unit and each row carries its own unit fee; the running
        /// balance (Mojudi) is left to the caller. Sales and sale returns tied to a bill of lading
        /// belong to the commission goods ledger and are not counted here.
        /// </summary>
        /// <param name="_HesabIDs">حساب طرف فاکتور؛ خالی یعنی همه</param>
        public List<KardeksKalaDetailM> GetKalaVorudAndKhorujWithoutCalc(DataContext _db,
                                                                          List<long> _KalaIDs,
                                                                          IEnumerable<long> _AnbarIDs,
                                                                          IEnumerable<long> _HesabIDs,
                                                                          bool _IncludeKharid = true,
                                                                          bool _IncludeForush = true,
                                                                          bool _IncludeBargashtAzKharid = true,
                                                                          bool _IncludeBargashtAzForush = true,
                                                                          bool _IncludeMasraf = true,
                                                                          bool _IncludeTolid = true,
                                                                          bool _IncludeKasriAnbar = true,
                                                                          bool _IncludeEzafeAnbar = true,
                                                                          bool _IncludeJabejaiiFromAnbar = true,
                                                                          bool _IncludeJabejaiiToAnbar = true,
                                                                          string FromDate = "",
                                                                          string ToDate = "",
                                                                          SortDirectionE _SortDir = SortDirectionE.Ascending,
                                                                          Func<KardeksKalaDetailM, bool> _PreCondition = null)
        {
            #region Contiditons
            // Empty lists mean no restriction.
            var kalaIDs = _KalaIDs ?? new List<long>();
            // The lists are copied so that their Count and Contains can appear in the LINQ to
            // Entities filters below, where a local list's Contains becomes a SQL IN list.
            var anbarIDs = (_AnbarIDs ?? new List<long>()).ToList();
            var hesabIDs = (_HesabIDs ?? new List<long>()).ToList();
            #endregion

            // S1 collects rows from every enabled source. Each source is filtered by item and
            // warehouse in the database and loaded with ToList, and only then converted in memory,
            // since ToKardeksKalaDetail is a plain C# method that LINQ to Entities cannot
            // translate.
            var S1 = new List<KardeksKalaDetailM>();
            // Purchases are receipts priced at Tot2 / Qty per unit, with 0 for a zero quantity to
            // avoid dividing by zero: a line with Tot2 1200 and Qty 4 has a fee of 300.
            if (_IncludeKharid)
                S1.AddRange(IncludeKardeksKala(_db.BuyDetails.Where(x => (kalaIDs.Count == 0 || kalaIDs.Contains(x.KalaID)) && (anbarIDs.Count == 0 || anbarIDs.Contains(x.AnbarID.Value))), "FactorTitle").ToList()
                    .Select(x => ToKardeksKalaDetail(x, x.FactorTitle, x.Anbar, true, TypeMojudiat.FactorKharid, x.Qty == 0 ? 0 : x.Tot2 / x.Qty)));
            // Sales are issues at their own Tot2 / Qty unit price.
            if (_IncludeForush)
                S1.AddRange(IncludeKardeksKala(_db.SaleDetails.Where(x => x.RelatedBarnamehDetailID == null && (kalaIDs.Count == 0 || kalaIDs.Contains(x.KalaID)) && (anbarIDs.Count == 0 || anbarIDs.Contains(x.AnbarID.Value))), "FactorTitle").ToList()
                    .Select(x => ToKardeksKalaDetail(x, x.FactorTitle, x.Anbar, false, TypeMojudiat.FactorForush, x.Qty == 0 ? 0 : x.Tot2 / x.Qty)));
            // Purchase returns leave stock, also priced at Tot2 / Qty.
            if (_IncludeBargashtAzKharid)
                S1.AddRange(IncludeKardeksKala(_db.BargashtAzKharidDetails.Where(x => (kalaIDs.Count == 0 || kalaIDs.Contains(x.KalaID)) && (anbarIDs.Count == 0 || anbarIDs.Contains(x.AnbarID.Value))), "BargashtAzKharidTitle").ToList()
                    .Select(x => ToKardeksKalaDetail(x, x.BargashtAzKharidTitle, x.Anbar, false, TypeMojudiat.BargashtAzKharid, x.Qty == 0 ? 0 : x.Tot2 / x.Qty)));
            // A sale return comes back at the stock value it left with (ArzeshRialiKala).
            if (_IncludeBargashtAzForush)
                S1.AddRange(IncludeKardeksKala(_db.BargashtAzForushDetails.Where(x => x.RelatedBarnamehDetailID == null && (kalaIDs.Count == 0 || kalaIDs.Contains(x.KalaID)) && (anbarIDs.Count == 0 || anbarIDs.Contains(x.AnbarID.Value))), "BargashtAzForushTitle").ToList()
                    .Select(x => ToKardeksKalaDetail(x, x.BargashtAzForushTitle, x.Anbar, true, TypeMojudiat.BargashtAzForush, x.ArzeshRialiKala)));
            // One query serves both production flags: each row's IsMasraf picks which flag admits
            // it. A consumption row becomes an issue and a production row becomes a receipt, and
            // these titles are read without party data.
            if (_IncludeMasraf || _IncludeTolid)
                S1.AddRange(IncludeKardeksKala(_db.TolidDetails.Where(x => (x.IsMasraf ? _IncludeMasraf : _IncludeTolid) && (kalaIDs.Count == 0 || kalaIDs.Contains(x.KalaID)) && (anbarIDs.Count == 0 || anbarIDs.Contains(x.AnbarID.Value))), "TolidTitle", false).ToList()
                    .Select(x => ToKardeksKalaDetail(x, x.TolidTitle, x.Anbar, !x.IsMasraf, TypeMojudiat.Tolid, x.Qty == 0 ? 0 : x.Tot2 / x.Qty, false)));
            // Stock-count rows work the same way. IsKasriAnbar marks a shortage, admitted by
            // _IncludeKasriAnbar and written as an issue; any other row is a surplus receipt. Both
            // are priced at the row's own Fee.
            if (_IncludeKasriAnbar || _IncludeEzafeAnbar)
                S1.AddRange(IncludeKardeksKala(_db.AnbarGardaniDetails.Where(x => (x.IsKasriAnbar ? _IncludeKasriAnbar : _IncludeEzafeAnbar) && (kalaIDs.Count == 0 || kalaIDs.Contains(x.KalaID)) && (anbarIDs.Count == 0 || anbarIDs.Contains(x.AnbarID.Value))), "AnbarGardaniTitle", false).ToList()
                    .Select(x => ToKardeksKalaDetail(x, x.AnbarGardaniTitle, x.Anbar, !x.IsKasriAnbar, TypeMojudiat.AnbarGardani, x.Fee, false)));
            // A transfer leaves FromAnbar and enters Anbar, both at the fee of the source stock.
            if (_IncludeJabejaiiFromAnbar)
                S1.AddRange(IncludeKardeksKala(_db.JabejaiDetails.Include(x => x.FromAnbar).Where(x => (kalaIDs.Count == 0 || kalaIDs.Contains(x.KalaID)) && (anbarIDs.Count == 0 || anbarIDs.Contains(x.FromAnbarID))), "JabejaiTitle", false).ToList()
                    .Select(x => ToKardeksKalaDetail(x, x.JabejaiTitle, x.FromAnbar, false, TypeMojudiat.JabejaiKalaBeineAnbars, x.Fee, false)));
            // The incoming side of each transfer reads the same JabejaiDetails rows again, this
            // time filtered by the destination AnbarID. When both flags are on and no warehouse is
            // chosen, every transfer appears twice, once out and once in, and the two cancel in
            // quantity.
            if (_IncludeJabejaiiToAnbar)
                S1.AddRange(IncludeKardeksKala(_db.JabejaiDetails.Where(x => (kalaIDs.Count == 0 || kalaIDs.Contains(x.KalaID)) && (anbarIDs.Count == 0 || anbarIDs.Contains(x.AnbarID.Value))), "JabejaiTitle", false).ToList()
                    .Select(x => ToKardeksKalaDetail(x, x.JabejaiTitle, x.Anbar, true, TypeMojudiat.JabejaiKalaBeineAnbars, x.Fee, false)));

            // Party and date filters run in memory after loading. Rows whose TarafHesab is null,
            // such as production, stock counts and transfers, drop out whenever a party list is
            // given. Dates are compared as text with both ends inclusive, so they follow calendar
            // order only when all dates share one fixed-width layout.
            S1 = S1.Where(x => (hesabIDs.Count == 0 || (x.TarafHesab != null && hesabIDs.Contains(x.TarafHesab.ID)))
                            && (string.IsNullOrEmpty(FromDate) || x.Date.CompareTo(FromDate) >= 0)
                            && (string.IsNullOrEmpty(ToDate) || x.Date.CompareTo(ToDate) <= 0)).ToList();
            // _PreCondition sees only rows that passed the filters above, and it runs before
            // sorting and numbering.
            if (_PreCondition != null)
                S1 = S1.Where(_PreCondition).ToList();
            // The same order and numbering as the commission goods ledger.
            return SortAndNumberKardeks(S1, _SortDir);
        }

        /// <summary>
        /// Invoices and returns have a party and a marketer; production, stock counts and transfers
        /// have neither (their title does not map Hesab or Bazaryab).
        /// </summary>
        private static IQueryable<T> IncludeKardeksKala<T>(IQueryable<T> _Query, string _Title, bool _HasHesab = true) where T : BaseFactorDetailM
        {
            // Include paths are strings built from the title property name: "FactorTitle" gives
            // "FactorTitle.Mashin". A name that does not match the detail type fails only when the
            // query runs.
            _Query = _Query.Include("Kala.Vahed").Include("Anbar").Include("BasteBandi").Include("VahedTarkibi").Include(_Title + ".Mashin");
            // The party path also loads the party's Moaref, so ToKardeksKalaDetail can read
            // Hesab.Moaref and Bazaryab from the loaded rows.
            return _HasHesab ? _Query.Include(_Title + ".Hesab.Moaref").Include(_Title + ".Bazaryab") : _Query;
        }

        /// <summary>
        /// Maps one detail row and its title into a ledger row. _Anbar is passed separately so that
        /// transfer-out rows show the source warehouse rather than x1.Anbar. With _HasHesab false,
        /// Bazaryab, Moaref, PoorsantAfzayeshi and TarafHesab are left null.
        /// </summary>
        private static KardeksKalaDetailM ToKardeksKalaDetail(BaseFactorDetailM x1, DataAccessLib.Interfaces.IFactorTitle _Title, DataAccessLib.Models.AnbarM _Anbar, bool _IsVorud, TypeMojudiat _TypeRec, decimal _Fee, bool _HasHesab = true)
        {
            // This is the moving side of the row. The unit shown is VahedTarkibi's name if it is
            // set, otherwise the item's base Vahed name; a missing package gives an empty name.
            var _Column = new KardeksKalaComplexColumnInfoM
            {
                Qty = x1.Qty,
                Fee = _Fee,
                QtyBasteBandi = x1.QtyBasteBandi,
                BasteBandi = x1.BasteBandi?.Name ?? "",
                Vahed = x1.VahedTarkibi?.Name ?? x1.Kala.Vahed?.Name
            };
            // The opposite side gets a zeroed column, so Vorud and Khoruj are never null and the
            // unused one reads as zero.
            var _Empty = new KardeksKalaComplexColumnInfoM { Qty = 0, Fee = 0, QtyBasteBandi = 0, BasteBandi = "", Vahed = "" };
            // FeeKhales is Tot2 less DarsadTakhfif percent of it, plus DarsadKarayehHaml percent
            // of it for receipts only, all divided by Qty; it is 0 when Qty or Tot2 is zero.
            // FeeNaKhales is Tot1 / Qty. ID and FactorID come from the title, while OrderID is the
            // detail row's own ID; Code is "1" for receipts and "2" for issues.
            return new KardeksKalaDetailM
            {
                QtyBasteBandi = x1.QtyBasteBandi,
                BasteBandi = x1.BasteBandi,
                Bazaryab = _HasHesab ? _Title.Bazaryab : null,
                PlakMashin = _Title.Mashin?.ShomarehPlakFull ?? "",
                Moaref = _HasHesab ? _Title.Hesab?.Moaref : null,
                DarsadPoorsant = x1.DarsadPoorsant,
                FeePoorsant = x1.FeePoorsant,
                PoorsantAfzayeshi = _HasHesab ? _Title.Bazaryab?.PoorsantAfzayeshi : null,
                Kala = x1.Kala,
                Anbar = _Anbar,
                Vahed = x1.Kala.Vahed,
                TarafHesab = _HasHesab ? _Title.Hesab : null,
                ID = _Title.ID,
                FactorID = _Title.SanadID,
                FactorID_1 = _Title.SanadID_1,
                FactorID_2 = _Title.SanadID_2,
                Date = _Title.DateShamsi,
                Vorud = _IsVorud ? _Column : _Empty,
                Khoruj = _IsVorud ? _Empty : _Column,
                ArzeshRiali = x1.ArzeshRialiKala,
                FeeKhales = (x1.Qty == 0 || x1.Tot2 == 0) ? 0 : (x1.Tot2 - _Title.DarsadTakhfif / 100 * x1.Tot2 + (_IsVorud ? _Title.DarsadKarayehHaml / 100 * x1.Tot2 : 0)) / x1.Qty,
                FeeNaKhales = x1.Qty == 0 ? 0 : x1.Tot1 / x1.Qty,
                Code = _IsVorud ? "1" : "2",
                IsVorud = _IsVorud,
                OrderID = x1.ID,
                CreateUtcDateTime = _Title.CreateUtcDateTime,
                TypeRec = _TypeRec,
                Tozihat = _Title.Tozihat,
                Sharh = x1.Tozihat,
                MyTozihat = _Title.MyTozihat
            };
        }
    }
}
