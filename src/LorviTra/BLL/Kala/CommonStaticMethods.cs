/*
 * Computes stock quantities and values for goods and classifies goods and their special
 * properties, using extension methods over a DataContext supplied by the caller. Plain stock
 * queries read the newest stored snapshot row, either across the rows with no warehouse or for one
 * warehouse. When an invoice is being edited, stock is rebuilt instead from ledger rows fetched
 * through Helper, up to that invoice's position. CalcKardeksKala and GetLastStateOfMojudiKala keep
 * a moving-average unit fee, where entries re-average the fee and exits leave it unchanged.
 * Property lookups start from the group's property list and fill in each good's saved values or
 * the item defaults.
 */
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Interfaces;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;

namespace LorviTra.BLL.Kala
{
    public static class CommonStaticMethods
    {
        /// <summary>
        /// این متد میزان موجودی و ارزش ریالی موجودی کالا را در تاریخ مورد نظر برمی گرداند. در صورتی که تاریخ وارد نشود برای امروز محاسبه می گردد.
        /// </summary>
        /// <param name="_KalaID">شماره کالا</param>
        /// <param name="_DateShamsi">تاریخ</param>
        /// <returns>Key => Qty, Value => Fee</returns>
        public static KeyValuePair<decimal, decimal> CalcMojudi(this long _KalaID, DataContext _db, string _DateShamsi = "")
        {
            // The good is loaded with its Vahed so the quantity can be rounded to Vahed.Precision;
            // a missing Vahed rounds to 0 decimals.
            KalaM Kala = _db.Kalas.Where(f1 => f1.ID == _KalaID).Include(o1 => o1.Vahed).FirstOrDefault();
            // With no date the cutoff is now; otherwise the Shamsi string is converted to a
            // DateTime and _DateShamsi is overwritten through the out argument, and the filters
            // below test that new value.
            DateTime q = _DateShamsi == "" ? DateTime.Now : CommonLib.DateHelper.ShamsiToMiladi(_DateShamsi, out _DateShamsi).Value;
            // Only the newest snapshot row at or before the cutoff is fetched, among rows whose
            // AnbarID is null, unlike the per-warehouse overload.
            _db.KalaMojudiInfos.Where(f1 => f1.KalaID == Kala.ID && f1.AnbarID == null && (_DateShamsi == "" || f1.DateMiladi <= q)).OrderByDescending(o1 => o1.DateMiladi).Take(1).Load();
            // The same filter is run again on Local, so the pick also sees rows the context
            // already tracks, including unsaved ones, and takes the newest by DateMiladi.
            MojudiKalaInfoM Res = _db.KalaMojudiInfos.Local.Where(f1 => f1.KalaID == Kala.ID && f1.AnbarID == null && (_DateShamsi == "" || f1.DateMiladi <= q)).OrderByDescending(o1 => o1.DateMiladi).FirstOrDefault();
            if (Res != null)
            {
                // Load does not overwrite an entity the context already tracks, so Reload
                // refreshes Mojudi and ArzeshRiali from the database before they are read.
                _db.Entry(Res).Reload();
            }

            // Example: Mojudi 12.3456 with Precision 2 gives 12.35, and ArzeshRiali 1500.6 gives
            // 1501; with no snapshot row both are 0.
            return new KeyValuePair<decimal, decimal>(Math.Round(Res?.Mojudi ?? 0m, Kala.Vahed?.Precision ?? 0), Math.Round(Res?.ArzeshRiali ?? 0m, 0));
        }
        /// <summary>
        /// این متد میزان موجودی و ارزش ریالی موجودی کالا را در تاریخ مورد نظر برمی گرداند. در صورتی که تاریخ وارد نشود برای امروز محاسبه می گردد.
        /// </summary>
        /// <param name="_KalaID">شماره کالا</param>
        /// <param name="_DateShamsi">تاریخ</param>
        /// <returns>Key => Qty, Value => ارزش کالا در واحد جدید</returns>
        public static KeyValuePair<decimal, VahedTarkibiM> CalcMojudi(this KalaM Kala, BarnamehDetailM BarnamehDetail, DataContext _db, string _DateShamsi = "")
        {
            // Both arguments are re-read by ID so Vahed, BasteBandi and VahedTarkibi are loaded
            // whatever state the caller's objects were in.
            Kala = _db.Kalas.Where(f1 => f1.ID == Kala.ID).Include(o1 => o1.Vahed).FirstOrDefault();
            BarnamehDetail = _db.BarnamehDetails.Where(f1 => f1.ID == BarnamehDetail.ID).Include(o1 => o1.BasteBandi).Include(o1 => o1.VahedTarkibi).FirstOrDefault();

            DateTime q = _DateShamsi == "" ? DateTime.Now : CommonLib.DateHelper.ShamsiToMiladi(_DateShamsi, out _DateShamsi).Value;

            // Each sale line tied to this plan detail is divided by its VahedTarkibi.Nesbat, or by
            // 1 when it has none, and an empty set sums to 0.
            decimal Qty = _db.SaleDetails.Where(f => f.RelatedBarnamehDetailID == BarnamehDetail.ID).Include(o1 => o1.BasteBandi).Include(o1 => o1.VahedTarkibi).Select(f => f.Qty / (f.VahedTarkibi == null ? 1m : f.VahedTarkibi.Nesbat)).DefaultIfEmpty(0m).Sum();

            // Remaining is the plan quantity divided by its own Nesbat minus the sold amount.
            // Example: Qty 120 at Nesbat 12 gives 10, and sales of 24 at Nesbat 12 plus 3 with no
            // VahedTarkibi give 5, so 5 remains. The result is rounded to the good's Precision and
            // returned with the detail's VahedTarkibi.
            return new KeyValuePair<decimal, VahedTarkibiM>(Math.Round((BarnamehDetail?.Qty / (BarnamehDetail.VahedTarkibi?.Nesbat ?? 1m) ?? 0m) - Qty, Kala.Vahed.Precision), BarnamehDetail.VahedTarkibi);
        }
        /// <summary>
        /// این متد میزان موجودی و ارزش ریالی موجودی کالا را در تاریخ مورد نظر برمی گرداند. در صورتی که تاریخ وارد نشود برای امروز محاسبه می گردد.
        /// </summary>
        /// <param name="_KalaID">شماره کالا</param>
        /// <param name="_AnbarID">شماره انبار</param>
        /// <param name="_DateShamsi">تاریخ</param>
        /// <returns>Key => Qty, Value => Fee</returns>
        public static KeyValuePair<decimal, decimal> CalcMojudi(this long _KalaID, long _AnbarID, DataContext _db, string _DateShamsi = "")
        {
            KalaM Kala = _db.Kalas.Where(f1 => f1.ID == _KalaID).Include(o1 => o1.Vahed).FirstOrDefault();
            DateTime q = _DateShamsi == "" ? DateTime.Now : CommonLib.DateHelper.ShamsiToMiladi(_DateShamsi, out _DateShamsi).Value;
            // Same snapshot lookup and refresh as the overload above, but limited to rows of this
            // one warehouse.
            _db.KalaMojudiInfos.Where(f1 => f1.KalaID == Kala.ID && f1.AnbarID == _AnbarID && (_DateShamsi == "" || f1.DateMiladi <= q)).OrderByDescending(o1 => o1.DateMiladi).Take(1).Load();
            MojudiKalaInfoM Res = _db.KalaMojudiInfos.Local.Where(f1 => f1.KalaID == Kala.ID && f1.AnbarID == _AnbarID && (_DateShamsi == "" || f1.DateMiladi <= q)).OrderByDescending(o1 => o1.DateMiladi).FirstOrDefault();
            if (Res != null)
            {
                _db.Entry(Res).Reload();
            }

            return new KeyValuePair<decimal, decimal>(Math.Round(Res?.Mojudi ?? 0m, Kala.Vahed?.Precision ?? 0), Math.Round(Res?.ArzeshRiali ?? 0m, 0));
        }
        /// <summary>
        /// این متد میزان موجودی و ارزش ریالی موجودی کالا را در تاریخ مورد نظر برمی گرداند. در صورتی که تاریخ وارد نشود برای امروز محاسبه می گردد.
        /// </summary>
        /// <param name="_KalaID">شماره کالا</param>
        /// <param name="_AnbarID">شماره انبار</param>
        /// <param name="_DateShamsi">تاریخ</param>
        /// <returns>Key => Qty, Value => Fee</returns>
        public static KeyValuePair<decimal, decimal> CalcMojudi(long _KalaID, long _AnbarID, IFactorTitle _FactorInEdit, DataContext _db, string _DateShamsi = "", bool _beforeFactor = true)
        {
            // Without an invoice being edited there is no position to stop at, so the stored
            // per-warehouse snapshot is used.
            if (_FactorInEdit == null)
                return CalcMojudi(_KalaID, _AnbarID, _db, _DateShamsi);
            // An empty date means today, as in the other overloads.
            if (_DateShamsi == "")
                _DateShamsi = CommonLib.DateHelper.GetCurrentDateShamsi();

            Helper h = new Helper();
            KardeksKalaComplexColumnInfoM Vorud = new KardeksKalaComplexColumnInfoM();
            KardeksKalaComplexColumnInfoM Khoruj = new KardeksKalaComplexColumnInfoM();
            KalaM Kala = _db.Kalas.Find(_KalaID);
            _db.Entry(Kala).Reference(f1 => f1.Vahed).Load();

            // A row passes when it is dated before the cutoff, or on the same date and created no
            // later than the edited invoice. Dates are compared as strings, so they must share one
            // fixed-width format for this order to hold. With _beforeFactor the invoice's own row,
            // matched by ID and TypeRec, is left out, giving the stock just before it.
            var kk = h.GetKardeksDetailOfKala(_db, Kala, new List<long> { _AnbarID }, Vorud, Khoruj, out long RowsCount, _PreCondition: (w1 => w1.Date.CompareTo(_DateShamsi) < 0 || (w1.Date.CompareTo(_DateShamsi) == 0 && w1.CreateUtcDateTime.CompareTo(_FactorInEdit.CreateUtcDateTime) <= 0)), _Condition: (w1 => !_beforeFactor || w1.ID != _FactorInEdit.ID || w1.TypeRec != _FactorInEdit.ConvertIFactorToTypeMojudiat())).ToList();
            KardeksKalaDetailM LastState;

            if (!_beforeFactor)
            {
                // After the invoice, its own row gives the state; if that row is not in the list,
                // the last row is used.
                LastState = kk.FirstOrDefault(w1 => w1.ID == _FactorInEdit.ID && w1.TypeRec == _FactorInEdit.ConvertIFactorToTypeMojudiat()) ?? kk.LastOrDefault();
            }
            else
            {
                LastState = kk.LastOrDefault();
            }
            // No rows means no movement up to this point, so 0 and 0 are returned.
            if (kk.Count > 0)
            {
                return new KeyValuePair<decimal, decimal>(Math.Round(LastState?.Mojudi?.Qty ?? 0m, Kala.Vahed?.Precision ?? 0), Math.Round(LastState?.Mojudi?.Fee ?? 0m, 0));
            }
            return new KeyValuePair<decimal, decimal>(0m, 0m);
        }
        /// <summary>
        /// Overloads that pass the good's and warehouse's IDs through; the AnbarM overload below
        /// only swaps the argument order.
        /// </summary>
        public static KeyValuePair<decimal, decimal> CalcMojudi(this KalaM _Kala, AnbarM _Anbar, IFactorTitle _FactorInEdit, DataContext _db, string _DateShamsi = "", bool _beforeFactor = true) => CalcMojudi(_Kala.ID, _Anbar.ID, _FactorInEdit, _db, _DateShamsi, _beforeFactor);
        public static KeyValuePair<decimal, decimal> CalcMojudi(this KalaM _Kala, DataContext _db, string _DateShamsi = "") => CalcMojudi(_Kala.ID, _db, _DateShamsi);
        public static KeyValuePair<decimal, decimal> CalcMojudi(this AnbarM _Anbar, KalaM _Kala, IFactorTitle _FactorInEdit, DataContext _db, string _DateShamsi = "", bool _beforeFactor = true) => CalcMojudi(_Kala, _Anbar, _FactorInEdit, _db, _DateShamsi, _beforeFactor);
        /// <summary>
        /// Walks the rows in list order and fills each row's Mojudi with the running balance,
        /// starting from the given opening quantity, fee and total. The list is changed in place
        /// and returned.
        /// </summary>
        public static List<KardeksKalaDetailM> CalcKardeksKala(this List<KardeksKalaDetailM> _GardeshInfo, decimal Recent_Mojudi_Qty = 0m, decimal Recent_Mojudi_Fee = 0m, decimal Recent_Mojudi_Tot = 0m)
        {
            _GardeshInfo.ForEach(a =>
            {
                a.Mojudi = new KardeksKalaComplexColumnInfoM();
                if (a.IsVorud)
                {
                    // An entry re-averages the fee over old plus new stock. For example, if stock
                    // held 10 worth 1000 and the row brings 10 worth 2000, the fee becomes 3000 /
                    // 20 = 150. When stock is zero or negative, the entry's own fee is taken
                    // instead.
                    a.Mojudi.Fee = Recent_Mojudi_Qty <= 0 ? a.Vorud.Fee : (Recent_Mojudi_Tot + a.Vorud.Total) / (Recent_Mojudi_Qty + a.Vorud.Qty);
                    a.Mojudi.Qty = (Recent_Mojudi_Qty + a.Vorud.Qty);
                }
                else
                {
                    // An exit is costed at the current average fee, which stays unchanged; only
                    // the quantity drops.
                    a.Khoruj.Fee = Recent_Mojudi_Fee;
                    a.Mojudi.Fee = Recent_Mojudi_Fee;
                    a.Mojudi.Qty = (Recent_Mojudi_Qty - a.Khoruj.Qty);
                }

                // These carry the balance into the next row, so the list must be in the order the
                // movements happened.
                Recent_Mojudi_Fee = a.Mojudi.Fee;
                Recent_Mojudi_Qty = a.Mojudi.Qty;
                Recent_Mojudi_Tot = a.Mojudi.Total;
            });

            return _GardeshInfo;
        }
        /// <summary>
        /// Warehouses are read into memory and kept when their ID lies between the two bounds
        /// inclusive; a null bound leaves that side open.
        /// </summary>
        public static KardeksKalaDetailM GetLastStateOfMojudiKala(this KalaM Kala, DataContext _db, AnbarM _FromAnbar = null, AnbarM _ToAnbar = null, bool _IncludeKharid = true, bool _IncludeForush = true, bool _IncludeBargashtAzKharid = true, bool _IncludeBargashtAzForush = true, bool _IncludeMasraf = true, bool _IncludeTolid = true, bool _IncludeKasriAnbar = true, bool _IncludeEzafeAnbar = true, bool _IncludeJabejaiiFromAnbar = true, bool _IncludeJabejaiiToAnbar = true, string FromDate = "", string ToDate = "") => GetLastStateOfMojudiKala(Kala, _db, _db.Anbars.ToList().Where(r => (_FromAnbar == null || r.ID >= _FromAnbar.ID) && (_ToAnbar == null || r.ID <= _ToAnbar.ID)).Select(r => r.ID), _IncludeKharid, _IncludeForush, _IncludeBargashtAzKharid, _IncludeBargashtAzForush, _IncludeMasraf, _IncludeTolid, _IncludeKasriAnbar, _IncludeEzafeAnbar, _IncludeJabejaiiFromAnbar, _IncludeJabejaiiToAnbar, FromDate, ToDate);
        public static KardeksKalaDetailM GetLastStateOfMojudiKala(this KalaM Kala, DataContext _db, IEnumerable<long> _Anbars, bool _IncludeKharid = true, bool _IncludeForush = true, bool _IncludeBargashtAzKharid = true, bool _IncludeBargashtAzForush = true, bool _IncludeMasraf = true, bool _IncludeTolid = true, bool _IncludeKasriAnbar = true, bool _IncludeEzafeAnbar = true, bool _IncludeJabejaiiFromAnbar = true, bool _IncludeJabejaiiToAnbar = true, string FromDate = "", string ToDate = "")
        {
            KardeksKalaComplexColumnInfoM Vorud = new KardeksKalaComplexColumnInfoM();
            KardeksKalaComplexColumnInfoM Khoruj = new KardeksKalaComplexColumnInfoM();
            Helper h = new Helper();

            // The include flags choose which movement types count, and FromDate and ToDate limit
            // the range.
            var kk = h.GetKardeksDetailOfKala(_db, Kala, _Anbars, Vorud, Khoruj, out long RowsCount, _SkipCount: -1, _TopRecords: 1, _IncludeKharid: _IncludeKharid, _IncludeForush: _IncludeForush, _IncludeBargashtAzKharid: _IncludeBargashtAzKharid, _IncludeBargashtAzForush: _IncludeBargashtAzForush, _IncludeMasraf: _IncludeMasraf, _IncludeTolid: _IncludeTolid, _IncludeKasriAnbar: _IncludeKasriAnbar, _IncludeEzafeAnbar: _IncludeEzafeAnbar, _IncludeJabejaiiFromAnbar: _IncludeJabejaiiFromAnbar, _IncludeJabejaiiToAnbar: _IncludeJabejaiiToAnbar, FromDate: FromDate, ToDate: ToDate).ToList();
            // Only the last row comes back, and the helper fills Vorud and Khoruj with the totals
            // of the movements before it. With no movement the state is empty.
            if (kk.Count == 1)
            {
                // Balance before the last row: entries of 30 worth 3000 and exits of 10 worth 1000
                // give 20 at (3000 - 1000) / 20 = 100. A zero quantity gives fee 0.
                KardeksKalaComplexColumnInfoM Mojudi = new KardeksKalaComplexColumnInfoM
                {
                    Qty = Vorud.Qty - Khoruj.Qty,
                    Fee = (Vorud.Qty - Khoruj.Qty) == 0 ? 0 : ((Vorud.Total - Khoruj.Total) / (Vorud.Qty - Khoruj.Qty)),
                };
                var Res = kk[0];
                if (!Res.IsVorud)
                {
                    // An exit lowers the quantity but keeps the average fee, and the row is costed
                    // at that fee before the exit totals are averaged with it.
                    Mojudi.Qty -= Res.Khoruj.Qty;

                    Res.Khoruj.Fee = Mojudi.Fee;
                    // The fee is computed before Qty is increased, because both the old Total and
                    // the old Qty go into it.
                    Khoruj.Fee = (Khoruj.Qty + Res.Khoruj.Qty) == 0 ? 0 : ((Khoruj.Total + Res.Khoruj.Total) / (Khoruj.Qty + Res.Khoruj.Qty));
                    Khoruj.Qty += Res.Khoruj.Qty;
                    // The returned row then carries the cumulative entry and exit columns, not
                    // just its own movement.
                    Res.Khoruj = Khoruj;
                    Res.Vorud = Vorud;
                }
                else
                {
                    // An entry re-averages the fee. Holding 20 worth 2000 and bringing 10 worth
                    // 1600 gives (2000 + 1600) / 30 = 120. If the sum is zero the previous fee is
                    // kept, and Qty is raised only after Total has been read.
                    Mojudi.Fee = (Mojudi.Qty + Res.Vorud.Qty) == 0 ? Mojudi.Fee : ((Mojudi.Total + Res.Vorud.Total) / (Mojudi.Qty + Res.Vorud.Qty));
                    Mojudi.Qty += Res.Vorud.Qty;

                    // Cumulative entries absorb the row the same way, again reading Total before
                    // Qty grows.
                    Vorud.Fee = (Vorud.Qty + Res.Vorud.Qty) == 0 ? 0 : ((Vorud.Total + Res.Vorud.Total) / (Vorud.Qty + Res.Vorud.Qty));
                    Vorud.Qty += Res.Vorud.Qty;
                    Res.Vorud = Vorud;
                    Res.Khoruj = Khoruj;
                }

                Res.Mojudi = Mojudi;
                Res.Kala = Kala;
                return Res;

            }
            // With no movement, an empty state with zeroed columns is returned for the good.
            return new KardeksKalaDetailM { Vorud = new KardeksKalaComplexColumnInfoM(), Khoruj = new KardeksKalaComplexColumnInfoM(), Mojudi = new KardeksKalaComplexColumnInfoM(), Kala = Kala };
        }
        /// <summary>
        /// The group is chosen by the first character of the code: 5 gives Khadamat, 6 gives
        /// Takhfif, anything else gives Normal, and a null good gives Null.
        /// </summary>
        public static TypeGroupKala GetTypeGroup(this KalaM _Kala)
        {
            if (_Kala != null)
                if (_Kala.Code.StartsWith("5"))
                    return TypeGroupKala.Khadamat;
                else if (_Kala.Code.StartsWith("6"))
                    return TypeGroupKala.Takhfif;
                else
                    return TypeGroupKala.Normal;
            else
                return TypeGroupKala.Null;
        }
        /// <summary>
        /// Same prefix rule applied to a search result's code.
        /// </summary>
        public static TypeGroupKala GetTypeGroup(this SearchKalaM _Kala)
        {
            if (_Kala != null)
                if (_Kala.Code.StartsWith("5"))
                    return TypeGroupKala.Khadamat;
                else if (_Kala.Code.StartsWith("6"))
                    return TypeGroupKala.Takhfif;
                else
                    return TypeGroupKala.Normal;
            else
                return TypeGroupKala.Null;
        }
        /// <summary>
        /// Same prefix rule applied to a group's own code.
        /// </summary>
        public static TypeGroupKala GetTypeGroup(this GroupKalaM _GroupKala)
        {
            if (_GroupKala != null)
                if (_GroupKala.Code.StartsWith("5"))
                    return TypeGroupKala.Khadamat;
                else if (_GroupKala.Code.StartsWith("6"))
                    return TypeGroupKala.Takhfif;
                else
                    return TypeGroupKala.Normal;
            else
                return TypeGroupKala.Null;
        }


        /// <summary>
        /// این متد لیست خصوصیات ویژه گروه کالا را بر می گرداند.
        /// </summary>
        /// <param name="_Group">گروه کالا</param>
        public static List<DataAccessLib.Models.GroupKalaSpacialPropertyM> GetGroupKalaSpacialProperties(GroupKalaM _Group, DataContext _db)
        {
            // The group is matched by Code, not ID, and the property item's Items and
            // DefaultListValue are loaded. Rows come back in OrderIndex order.
            return _db.GroupKalaSpacialProperties.Where(f1 => f1.GroupKala.Code == _Group.Code)
                                                 .Include(o1 => o1.KalaPropertyItem.Items)
                                                 .Include(o1 => o1.KalaPropertyItem.DefaultListValue)
                                                 .OrderBy(o1 => o1.OrderIndex).ToList();
        }

        /// <summary>
        /// این متد خصوصیات ویژه کالا را بر می گرداند. توجه کنید که ممکن است لیست خصوصیات کالا کامل نباشد یعنی لیست خصوصیات گروه کالا برای بعضی از خصوصیات مقدار قرار داده ام و بعضی دیگر ندارند اما این تابع برای همه مقدار برمی گرداند منظور کلمن ListValue می باشد که داری مقدار می باشد، در این حالت باید از متد GetGroupKalaSpacialProperties استفاده شود.
        /// </summary>
        /// <param name="_Kala">کالا</param>
        public static List<KalaSpacialPropertyM> GetKalaSpacialProperties(KalaM _Kala, DataContext _db)
        {
            // _Kala.Group must already be loaded, since its Code drives the lookup.
            List<DataAccessLib.Models.GroupKalaSpacialPropertyM> res = GetGroupKalaSpacialProperties(_Kala.Group, _db);

            // A left join on KalaPropertyItemID gives every group property a row even when the
            // good saved no value. In that case ListValue is null, ListValueID is Guid.Empty and
            // Value is empty. A good with two saved rows for one item yields two rows.
            return res.GroupJoin(_db.KalaSpacialProperties.Where(f1 => f1.KalaID == _Kala.ID).ToList(), o => o.KalaPropertyItemID, i => i.KalaPropertyItemID, (o, i) => new { o, i }).SelectMany(f => f.i.DefaultIfEmpty(), (f, r) => new { f.o, r }).OrderBy(f => f.o.OrderIndex).Select(s => new KalaSpacialPropertyM
            {
                Kala = _Kala,
                KalaPropertyItem = s.o.KalaPropertyItem,
                KalaPropertyItemID = s.o.KalaPropertyItemID,
                ListValue = s.r?.ListValue,
                ListValueID = s.r?.ListValueID ?? Guid.Empty,
                Value = s.r?.Value ?? string.Empty
            }).ToList();
        }
        public static List<KalaSpacialPropertyM> GetKalaSpacialProperties(GroupKalaM _GroupKala, DataContext _db)
        {
            // Builds a template for a good of this group: each property takes its item's default
            // list value and default text, and Kala is left unset.
            return GetGroupKalaSpacialProperties(_GroupKala, _db).OrderBy(o=> o.OrderIndex).Select(w => new DataAccessLib.Models.KalaSpacialPropertyM
            {
                KalaPropertyItem = w.KalaPropertyItem,
                KalaPropertyItemID = w.KalaPropertyItemID,
                ListValue = w.KalaPropertyItem.DefaultListValue,
                ListValueID = w.KalaPropertyItem.DefaultListValueID,
                Value = w.KalaPropertyItem.DefaultValue
            }).ToList();
        }
    }
}
