/*
 * Computes one trial-balance row for an account: the two-sided totals of its sanad details,
 * optionally including child accounts by code prefix and limited to an inclusive Shamsi date
 * range. For accounts whose code starts with "55" or "44", those totals are then adjusted with
 * stock values. Queries are built first as deferred IQueryables, then run under a lock on the
 * shared DataContext. They fill one FiveColumnM whose V2 and V3 accumulate the two sides, and V4
 * is used as scratch space on the "44" path. Every path ends by overwriting V4 and V5 with the net
 * balance on whichever side is larger.
 */
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.Hesab
{
    public partial class Helper
    {
        /// <summary>
        /// Returns V1 = _Parent and V2..V5 as described below. WithChilds matches every account
        /// whose Code starts with _Parent.Code instead of only _Parent.ID. An empty _FromDate or
        /// _ToDate means that side of the date range is unbounded. __IsTaraznameh only matters for
        /// "44" codes.
        /// </summary>
        public LorviTra.Models.FiveColumnM<HesabM, decimal, decimal, decimal, decimal> CalcTarazItemOfHesab(HesabM _Parent, DataAccessLib.DataContext _db, bool __IsTaraznameh, bool WithChilds, string _FromDate = "", string _ToDate = "")
        {
            // Selects details whose effective type is not RIAL, Float or FloatGeneral. The type
            // comes from MergedSanadTitle when the form is MergedSanad, and from SanadTitle
            // otherwise. Dates are compared as strings with inclusive bounds. Nothing runs until
            // the sums inside the lock.
            IQueryable<SanadDetailM> CtarzyExceptFloatAndRial = from r_hesab in _db.Hesabs
                                                                join r_sanadDetail in _db.SanadDetails.Where(
                                                                    s => (s.SanadTitle.FormType == FormTypeE.MergedSanad &&
                                                                          s.MergedSanadTitle.SanadType != TypeMojudiat.RIAL &&
                                                                          s.MergedSanadTitle.SanadType != TypeMojudiat.Float &&
                                                                          s.MergedSanadTitle.SanadType != TypeMojudiat.FloatGeneral)
                                                                      || (s.SanadTitle.FormType != FormTypeE.MergedSanad &&
                                                                          s.SanadTitle.SanadType != TypeMojudiat.RIAL &&
                                                                          s.SanadTitle.SanadType != TypeMojudiat.Float &&
                                                                          s.SanadTitle.SanadType != TypeMojudiat.FloatGeneral))
                                                                on r_hesab.ID equals r_sanadDetail.HesabID
                                                                where
                                                                    (WithChilds
                                                                    ? r_hesab.Code.StartsWith(_Parent.Code)
                                                                    : r_hesab.ID == _Parent.ID) && (_FromDate == string.Empty || r_sanadDetail.SanadTitle.DateShamsi.CompareTo(_FromDate) >= 0) && (_ToDate == string.Empty || r_sanadDetail.SanadTitle.DateShamsi.CompareTo(_ToDate) <= 0)
                                                                select r_sanadDetail;

            IQueryable<SanadDetailM> VoarzyExceptFloatAndRial = null;
            // Only "44" codes get a second query for FloatGeneral details under the same account
            // and date filters. It stays null otherwise, which the check after the first sums
            // relies on.
            if (_Parent.Code.StartsWith("44"))
            {
                VoarzyExceptFloatAndRial = from r_hesab in _db.Hesabs
                                           join r_sanadDetail in _db.SanadDetails.Where(
                                               s => (s.SanadTitle.FormType == FormTypeE.MergedSanad &&
                                                     s.MergedSanadTitle.SanadType == TypeMojudiat.FloatGeneral)
                                                 || (s.SanadTitle.FormType != FormTypeE.MergedSanad &&
                                                     s.SanadTitle.SanadType == TypeMojudiat.FloatGeneral))
                                           on r_hesab.ID equals r_sanadDetail.HesabID
                                           where
                                               (WithChilds
                                               ? r_hesab.Code.StartsWith(_Parent.Code)
                                               : r_hesab.ID == _Parent.ID) && (_FromDate == string.Empty || r_sanadDetail.SanadTitle.DateShamsi.CompareTo(_FromDate) >= 0) && (_ToDate == string.Empty || r_sanadDetail.SanadTitle.DateShamsi.CompareTo(_ToDate) <= 0)
                                           select r_sanadDetail;
            }

            LorviTra.Models.FiveColumnM<HesabM, decimal, decimal, decimal, decimal> vItem;
            // The deferred queries execute here when Sum is called, so the lock serializes them
            // against other code locking the same context. DefaultIfEmpty(0) makes an account with
            // no matching details yield 0 instead of a null SQL sum.
            lock (_db)
            {
                vItem = new LorviTra.Models.FiveColumnM<HesabM, decimal, decimal, decimal, decimal>()
                {
                    V1 = _Parent,

                    V2 = CtarzyExceptFloatAndRial.Where(sd => sd.IsBedehkar).Select(sd => sd.Fee).DefaultIfEmpty(0).Sum(),
                    V3 = CtarzyExceptFloatAndRial.Where(sd => !sd.IsBedehkar).Select(sd => sd.Fee).DefaultIfEmpty(0).Sum(),

                };

                // FloatGeneral details count on the opposite sides. A detail with Fee 50 and
                // IsBedehkar false adds 50 to V2, not V3.
                if (VoarzyExceptFloatAndRial != null)
                {
                    vItem.V2 += VoarzyExceptFloatAndRial.Where(sd => !sd.IsBedehkar).Select(sd => sd.Fee).DefaultIfEmpty(0).Sum();
                    vItem.V3 += VoarzyExceptFloatAndRial.Where(sd => sd.IsBedehkar).Select(sd => sd.Fee).DefaultIfEmpty(0).Sum();
                }
            }

            string CurrentDate;

            // With no _FromDate, the start date falls back to the earliest Sanad date, or to ""
            // when there are no sanads. In that case the "55" stock step below is skipped.
            lock (_db) CurrentDate = _FromDate == "" ? _db.Sanads.OrderBy(s => s.DateShamsi).FirstOrDefault()?.DateShamsi ?? string.Empty : _FromDate;

            // The if's body is the lock block, so the else-if below pairs with this if. A "55"
            // code with no start date matches neither branch.
            if ( _Parent.Code.StartsWith("55") && CurrentDate != "")
            lock (_db)
            {
                DateTime prevDate;
                LorviTra.BLL.Kala.Helper kHlp = new LorviTra.BLL.Kala.Helper();
                // ShamsiToMiladi returns a nullable value, and .Value throws
                // InvalidOperationException if it comes back null.
                prevDate = CommonLib.DateHelper.ShamsiToMiladi(CurrentDate, out CurrentDate).Value;

                // Stepping back one day values stock as it stood before the start date, excluding
                // movements on the start day itself.
                prevDate = prevDate.AddDays(-1);
                // For each Kala, takes the latest KalaMojudiInfo on or before prevDate with no
                // AnbarID and values it as Mojudi × ArzeshRiali. For example, 10 units at 3 gives
                // Total 30 and Qty 10.
                var FalfaValues =
                (from mojudi in _db.KalaMojudiInfos
                 where mojudi.DateMiladi <= prevDate && mojudi.AnbarID == null
                 group mojudi by mojudi.Kala into g
                 select new
                 {
                     Key = g.Key,
                     MojudiInfo = (from m in g
                                   orderby m.DateMiladi descending
                                   select m).FirstOrDefault()
                 }).Select(x => new
                 {
                     Kala = x.Key,
                     Total = (x.MojudiInfo == null ? 0 : x.MojudiInfo.Mojudi * x.MojudiInfo.ArzeshRiali),
                     Qty = (x.MojudiInfo == null ? 0 : x.MojudiInfo.Mojudi)
                 }).ToList();

                // Kalas are loaded into memory because GetTypeGroup runs as C# code. Matching uses
                // v.Kala == k, which depends on the context returning the same tracked Kala
                // instance to both queries. Only Normal kalas with positive Qty contribute.
                decimal FM = (from k in _db.Kalas.ToList()
                              where LorviTra.BLL.Kala.CommonStaticMethods.GetTypeGroup(k) == TypeGroupKala.Normal
                              from v in FalfaValues
                              where v.Kala == k
                              select v).Where(v => v.Qty > 0).Select(x => x.Total).DefaultIfEmpty(0).Sum();
                // The opening stock value lands on the V2 side of the row.
                vItem.V2 += FM;
            }
            else if ( _Parent.Code.StartsWith("44"))
            {
                LorviTra.BLL.Kala.Helper kHlp = new LorviTra.BLL.Kala.Helper();

                List<SanadDetailM> finallyState3RecieptAndPayCashSanadDetail = null;
                // The "55" detail list is loaded only when the account had no movement at all in
                // the range. Otherwise it stays null, and the Factor sums below add zero.
                if (vItem.V2 == 0 && vItem.V3 == 0)
                lock (_db)
                {
                    // Reads details of every account whose code starts with "55", not just
                    // _Parent. It excludes VaarezGhabzForoosh, Float, VaarezPardakhtForoosh and
                    // FloatGeneral by effective type. SanadTitle is included so SanadType can be
                    // read after ToList.
                    finallyState3RecieptAndPayCashSanadDetail = (from r_hesab in _db.Hesabs
                                                                 join r_sanadDetail in _db.SanadDetails.Where(
                                    s => (
                                        (s.SanadTitle.FormType != FormTypeE.MergedSanad &&
                                        s.SanadTitle.SanadType != TypeMojudiat.VaarezGhabzForoosh &&
                                        s.SanadTitle.SanadType != TypeMojudiat.Float &&
                                        s.SanadTitle.SanadType != TypeMojudiat.VaarezPardakhtForoosh &&
                                        s.SanadTitle.SanadType != TypeMojudiat.FloatGeneral)

                                        || (s.SanadTitle.FormType == FormTypeE.MergedSanad &&
                                        s.MergedSanadTitle.SanadType != TypeMojudiat.VaarezGhabzForoosh &&
                                        s.MergedSanadTitle.SanadType != TypeMojudiat.Float &&
                                        s.MergedSanadTitle.SanadType != TypeMojudiat.VaarezPardakhtForoosh &&
                                        s.MergedSanadTitle.SanadType != TypeMojudiat.FloatGeneral)))
                                                                                       .Include(s => s.SanadTitle)
                                                                 on r_hesab.ID equals r_sanadDetail.HesabID
                                                                 where
                                                                     r_hesab.Code.StartsWith("55") &&
                                                                     (_FromDate == string.Empty || r_sanadDetail.SanadTitle.DateShamsi.CompareTo(_FromDate) >= 0)
                                                                     && (_ToDate == string.Empty || r_sanadDetail.SanadTitle.DateShamsi.CompareTo(_ToDate) <= 0)
                                                                 select r_sanadDetail).Include(s => s.SanadTitle).ToList();
                }

                // Swaps V2 and V3 through V4. With V2=100, V3=40, JamKala=30: after the swap V2=40
                // and V3=100, JamKala raises V3 to 130, and the swap back gives V2=130 and V3=40.
                if( __IsTaraznameh)
                {
                    vItem.V4 = vItem.V2;
                    vItem.V2 = vItem.V3;
                    vItem.V3 = vItem.V4;

                    lock (_db)
                    {

                        DateTime EndDate;
                        // When _ToDate is set, ShamsiToMiladi also writes into _ToDate through its
                        // out parameter. The string.Empty test in the next query sees that written
                        // value. When _ToDate is empty, EndDate is unused because the date filter
                        // is skipped.
                        EndDate = _ToDate == string.Empty ? DateTime.Now : CommonLib.DateHelper.ShamsiToMiladi(_ToDate, out _ToDate).Value;
                        var CurrentExceptEndDateKalaValues =
                 (from mojudi in _db.KalaMojudiInfos
                  where (_ToDate == string.Empty || mojudi.DateMiladi <= EndDate) && mojudi.AnbarID == null
                  group mojudi by mojudi.Kala into g
                  select new
                  {
                      Key = g.Key,
                      MojudiInfo = (from m in g
                                    orderby m.DateMiladi descending
                                    select m).FirstOrDefault()
                  }).Select(x =>
                     new
                     {
                         Kala = x.Key,
                         Total = (x.MojudiInfo == null ? 0 : x.MojudiInfo.Mojudi * x.MojudiInfo.ArzeshRiali),
                         Qty = (x.MojudiInfo == null ? 0 : x.MojudiInfo.Mojudi)
                     }).ToList();

                        // JamKala is valued the same way as the opening stock, but as of EndDate,
                        // giving the closing value of positive-quantity Normal kalas.
                        decimal JamKala = (from k in _db.Kalas.ToList()
                                           where LorviTra.BLL.Kala.CommonStaticMethods.GetTypeGroup(k) == TypeGroupKala.Normal
                                           from v in CurrentExceptEndDateKalaValues
                                           where v.Kala == k
                                           select v).Where(v => v.Qty > 0).Select(x => x.Total).DefaultIfEmpty(0).Sum();

                        if (JamKala > 0) vItem.V3 += JamKala;
                        else
                            vItem.V2 += JamKala;
                    }

                    // Swaps the two sides back, taking absolute values. V4 is left as scratch and
                    // is overwritten at the end.
                    vItem.V4 = Math.Abs(vItem.V2);
                    vItem.V2 = Math.Abs(vItem.V3);
                    vItem.V3 = Math.Abs(vItem.V4);

                    // Purchase invoice fees from the "55" details go to V3 and sales invoice fees
                    // to V2. When the list is null, ?? makes each addition zero.
                    vItem.V3 += finallyState3RecieptAndPayCashSanadDetail?.Where(s2 => s2.SanadTitle.SanadType == TypeMojudiat.FactorKharid).Select(s2 => s2.Fee).DefaultIfEmpty(0).Sum() ?? decimal.Zero;
                    vItem.V2 += finallyState3RecieptAndPayCashSanadDetail?.Where(s2 => s2.SanadTitle.SanadType == TypeMojudiat.FactorForush).Select(s2 => s2.Fee).DefaultIfEmpty(0).Sum() ?? decimal.Zero;
                }
                else
                {
                    lock (_db)
                    {

                        DateTime EndDate;
                        // Same end-date conversion and stock valuation as the taraznameh path, but
                        // without swapping the sides.
                        EndDate = _ToDate == string.Empty ? DateTime.Now : CommonLib.DateHelper.ShamsiToMiladi(_ToDate, out _ToDate).Value;
                        var CurrentExceptEndDateKalaValues =
                 (from mojudi in _db.KalaMojudiInfos
                  where (_ToDate == string.Empty || mojudi.DateMiladi <= EndDate) && mojudi.AnbarID == null
                  group mojudi by mojudi.Kala into g
                  select new
                  {
                      Key = g.Key,
                      MojudiInfo = (from m in g
                                    orderby m.DateMiladi descending
                                    select m).FirstOrDefault()
                  }).Select(x =>
                     new
                     {
                         Kala = x.Key,
                         Total = (x.MojudiInfo == null ? 0 : x.MojudiInfo.Mojudi * x.MojudiInfo.ArzeshRiali),
                         Qty = (x.MojudiInfo == null ? 0 : x.MojudiInfo.Mojudi)
                     }).ToList();

                        decimal JamKala = (from k in _db.Kalas.ToList()
                                           where LorviTra.BLL.Kala.CommonStaticMethods.GetTypeGroup(k) == TypeGroupKala.Normal
                                           from v in CurrentExceptEndDateKalaValues
                                           where v.Kala == k
                                           select v).Where(v => v.Qty > 0).Select(x => x.Total).DefaultIfEmpty(0).Sum();

                        // A positive closing stock value is added to V2. For example, V2=0 and
                        // JamKala=30 gives V2=30.
                        if (JamKala > 0)
                        {
                            vItem.V2 += JamKala;
                        }
                        else
                            vItem.V3 += JamKala;        //vaghti manfi shod


                        // Absolute values keep both sides non-negative before the invoice fees are
                        // added.
                        vItem.V2 = Math.Abs(vItem.V2);
                        vItem.V3 = Math.Abs(vItem.V3);

                        vItem.V3 += finallyState3RecieptAndPayCashSanadDetail?.Where(s2 => s2.SanadTitle.SanadType == TypeMojudiat.FactorKharid).Select(s2 => s2.Fee).DefaultIfEmpty(0).Sum() ?? decimal.Zero;
                        vItem.V2 += finallyState3RecieptAndPayCashSanadDetail?.Where(s2 => s2.SanadTitle.SanadType == TypeMojudiat.FactorForush).Select(s2 => s2.Fee).DefaultIfEmpty(0).Sum() ?? decimal.Zero;
                    }
                }
            }

            // Only one of V4 and V5 is non-zero. For example, V2=500 and V3=200 give V4=300 and
            // V5=0, and equal sides give both 0.
            vItem.V4 = vItem.V2 > vItem.V3 ? vItem.V2 - vItem.V3 : 0;
            vItem.V5 = vItem.V2 < vItem.V3 ? vItem.V3 - vItem.V2 : 0;
            return vItem;
        }
    }

}
