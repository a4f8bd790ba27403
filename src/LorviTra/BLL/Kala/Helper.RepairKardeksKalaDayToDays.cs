/*
 * Rebuilds the stored daily stock rows (KalaMojudiInfos) of one kala from a start date onward,
 * first for one anbar and then for the rows whose AnbarID is null, re-pricing dated documents
 * along the way. It keeps a cursor holding the next date of each of four document kinds:
 * BargashtAzForush, Jabejai out of this anbar, AnbarGardani, and consuming Tolid. When the walk
 * over stored rows reaches a row whose DateShamsi matches a cursor, it re-prices the documents on
 * that date, saves, rebuilds the Kardeks from that date and moves that cursor forward. Each row
 * then takes Qty and Fee from the Kardeks entry for its date, or is removed when there is none,
 * and Kardeks dates without a row get new rows. The loop saves after individual documents, so a
 * false return can leave earlier days already written.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using LorviTra.Models;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Interfaces;
using DataAccessLib.Models;
using LorviTra.BLL.Anbar;
using LorviTra.BLL.Kala;
using LorviTra.BLL.Sanad;
using LorviTra.BLL.Tolid;

namespace LorviTra.BLL.Kala {
    public partial class Helper {
        /// <summary>
        /// Returns false when a SaveChanges call reports int.MinValue, or when a Tolid update
        /// throws or stops early; otherwise the result depends on the final save. Shamsi dates are
        /// compared as strings with CompareTo, which orders them correctly only while every date
        /// has the same fixed-width form.
        /// </summary>
        public bool RepairKardeksKalaDayToDays(DataContext _db, long _KalaID, long _AnbarID, DateTime _FromDateMiladi, UserM _CurrentUser) {
            // FromDateShamsi is the lower bound for every document search and the start date of
            // the first Kardeks.
            var FromDateShamsi = DateHelper.MiladiToShamsi(_FromDateMiladi);
            // Each of the four values below is a cursor: the earliest DateShamsi on or after the
            // start date for that document kind, or string.Empty when there is none.
            var BargashtAzForushList =
                _db.BargashtAzForushDetails.Where(u => u.AnbarID == _AnbarID && u.KalaID == _KalaID && u.BargashtAzForushTitle.DateShamsi.CompareTo(FromDateShamsi) >= 0)
                    .Include(x => x.BargashtAzForushTitle).OrderBy(u => u.BargashtAzForushTitle.DateShamsi).FirstOrDefault()?.BargashtAzForushTitle.DateShamsi ?? string.Empty;
            // Only transfers out of this anbar (matched on FromAnbarID) are tracked here.
            var JabejaiList = _db.JabejaiDetails.Where(u => u.FromAnbarID == _AnbarID && u.KalaID == _KalaID && u.JabejaiTitle.DateShamsi.CompareTo(FromDateShamsi) >= 0)
                .Include(x => x.JabejaiTitle).OrderBy(u => u.JabejaiTitle.DateShamsi).FirstOrDefault()?.JabejaiTitle.DateShamsi ?? string.Empty;
            var AnbarGardaniList =
                _db.AnbarGardaniDetails.Where(u => u.AnbarID == _AnbarID && u.KalaID == _KalaID && u.AnbarGardaniTitle.DateShamsi.CompareTo(FromDateShamsi) >= 0)
                    .Include(x => x.AnbarGardaniTitle).OrderBy(u => u.AnbarGardaniTitle.DateShamsi).FirstOrDefault()?.AnbarGardaniTitle.DateShamsi ?? string.Empty;
            // Only consumption rows (IsMasraf) of this kala in this anbar set the Tolid cursor.
            var TolidList = _db.TolidDetails.Where(u => u.IsMasraf && u.AnbarID == _AnbarID && u.KalaID == _KalaID && u.TolidTitle.DateShamsi.CompareTo(FromDateShamsi) >= 0)
                .Include(x => x.TolidTitle).OrderBy(u => u.TolidTitle.DateShamsi).FirstOrDefault()?.TolidTitle.DateShamsi ?? string.Empty;
            // Kardeks holds per-date entries, each with a Date and a Mojudi carrying Qty and Fee,
            // for this single anbar. It is replaced after every processed document date, so later
            // rows read the refreshed figures.
            var Kardeks = GetMojudiKalaRuzaneh_TebgheKardeks(_db, _KalaID, new[] { _AnbarID }, FromDateShamsi, "");
            // Load brings the rows into the context, and querying Local afterwards returns the
            // tracked entities themselves, so the edits and Remove calls in the loop are written
            // by SaveChanges.
            _db.KalaMojudiInfos.Where(u => u.KalaID == _KalaID && u.AnbarID == _AnbarID && u.DateMiladi >= _FromDateMiladi).Load();
            var MojudiKalaInfoList = _db.KalaMojudiInfos.Local.Where(u => u.KalaID == _KalaID && u.AnbarID == _AnbarID && u.DateMiladi >= _FromDateMiladi).ToList();

            #region RepairRemainingFutureSanads
            // A stored day triggers document work only when its DateShamsi equals a cursor
            // exactly. One day can match several cursors, and they then run in the fixed order
            // AnbarGardani, BargashtAzForush, Jabejai, Tolid.
            foreach (var item in MojudiKalaInfoList) {
                if (AnbarGardaniList == item.DateShamsi) {
                    // All count rows of the kala in this anbar dated on the cursor date, ordered
                    // by title and then by row ID so they are re-priced in a stable order.
                    var AnbarGardaniDetailList =
                        _db.AnbarGardaniDetails
                            .Where(x => x.AnbarID == _AnbarID && x.KalaID == _KalaID && x.AnbarGardaniTitle.DateShamsi == AnbarGardaniList).Include(x => x.AnbarGardaniTitle)
                            .OrderBy(x => x.AnbarGardaniTitleID).ThenBy(x => x.ID).ToList();
                    foreach (var Detail in AnbarGardaniDetailList) {
                        // FeesoftoPlease first holds the detail's old signed amount: Tot1 is
                        // positive for IsKasriAnbar and negative otherwise. It is read before the
                        // detail is overwritten so that the old amount can be backed out of the
                        // voucher.
                        var FeesoftoPlease = Detail.Tot1 * (Detail.IsKasriAnbar ? 1 : -1);
                        // Key is the system quantity and Value the unit fee as calculated for this
                        // title on this date; a zero Value leaves the stored Fee in place.
                        var Mojudi = CommonStaticMethods.CalcMojudi(_KalaID, _AnbarID, Detail.AnbarGardaniTitle, _db, AnbarGardaniList, true);
                        Detail.MojudiSystem = Mojudi.Key;
                        Detail.Fee = Mojudi.Value == 0 ? Detail.Fee : Mojudi.Value;
                        // Example: system 12, counted 10 and Fee 30 give Qty 2, IsKasriAnbar true
                        // and all four totals 60. System 8 and counted 10 give Qty -2, so
                        // IsKasriAnbar becomes false and Qty is stored as 2.
                        Detail.Qty = Mojudi.Key - Detail.MojudiVaghei;
                        Detail.IsKasriAnbar = Detail.Qty > 0;
                        Detail.Qty = Math.Abs(Detail.Qty);
                        Detail.Tot4 = Detail.Tot3 = Detail.Tot2 = Detail.Tot1 = Math.Round(Detail.Qty * Detail.Fee, 0);

                        string AnbarGardaniTooza = "";
                        SanadDetailM DropDown = null;

                        // The voucher is found through any SanadDetail that points at this count
                        // title, with its details and their Hesab loaded; when none exists, a new
                        // unsaved SanadM is built for the title's date.
                        var Sanad = _db.SanadDetails.Where(X => X.AnbarGardaniID == Detail.AnbarGardaniTitleID).Select(x => x.SanadTitle).Include(x => x.Details.Select(y => y.Hesab)).FirstOrDefault();

                        if (Sanad == null) {
                            Sanad = new SanadM() {
                                FormType = FormTypeE.Anbargardani,
                                SanadType = TypeMojudiat.AnbarGardani,
                                IsMovazeneh = true,
                                IsManual = false,
                                Details = new ObservableCollection<SanadDetailM>(),
                                DateShamsi = Detail.AnbarGardaniTitle.DateShamsi,
                                Tozihat = "تنزیل انبارگردانی - تاریخ : " + Detail.AnbarGardaniTitle.DateShamsi,
                            };
                        }
                        var db = Sanad;
                        // First pass, for a negative old amount: the old amount is subtracted from
                        // the first row with each IsBedehkar value, and a missing row is created
                        // carrying the old amount. An old amount of zero skips this pass.
                        if (FeesoftoPlease < 0) {
                            if ((DropDown = db.Details.Where(x => x.IsBedehkar == false).FirstOrDefault()) == null) {
                                // The Hesab chosen is the first fetched account whose Code starts
                                // with HesabCodeManager.Anbar, is longer than three characters and
                                // sorts after that prefix. OrderID continues after the highest
                                // OrderID already on the voucher.
                                db.Details.Add(new SanadDetailM() {
                                    Fee = Math.Abs(FeesoftoPlease),
                                    Hesab = _db.Hesabs.Where(x => x.Code.StartsWith(HesabCodeManager.Anbar) && x.Code.Length > 3).ToArray()
                                        .FirstOrDefault(x => HesabCodeManager.Anbar.CompareTo(x.Code) < 0),
                                    IsBedehkar = true,
                                    AnbarGardaniID = Detail.AnbarGardaniTitleID,
                                    Tozihat = AnbarGardaniTooza,
                                    Type = TypeMojudiat.AnbarGardani,
                                    OrderID = db.Details.Select(x => x.OrderID).DefaultIfEmpty().Max() + 1
                                });
                            } else {
                                // The existing row's Tozihat is kept so that a row created later
                                // for this detail can reuse it.
                                AnbarGardaniTooza = DropDown.Tozihat ?? "";
                                DropDown.Fee -= Math.Abs(FeesoftoPlease);
                            }
                            if ((DropDown = db.Details.Where(x => x.IsBedehkar == true).FirstOrDefault()) == null) {
                                // The other row uses this anbar's account from
                                // FindHesabhayeEzafateAnbarha; First throws when no account has a
                                // RelatedAnbar.ID equal to this anbar.
                                db.Details.Add(new SanadDetailM() {
                                    Fee = Math.Abs(FeesoftoPlease),
                                    Hesab = LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeEzafateAnbarha(_db).First(x => x.RelatedAnbar.ID == _AnbarID),
                                    IsBedehkar = false,
                                    Type = TypeMojudiat.None,
                                    Tozihat = "تنزیل انبارگردانی - تاریخ : " + Detail.AnbarGardaniTitle.DateShamsi,
                                    OrderID = db.Details.Select(x => x.OrderID).DefaultIfEmpty().Max() + 1
                                });
                            } else {
                                DropDown.Fee -= Math.Abs(FeesoftoPlease);
                            }
                        } else if (FeesoftoPlease > 0) {
                            // Positive old amount: the same backing-out as above, with the account
                            // from FindHesabhayeKosurateAnbarha on the other row.
                            if ((DropDown = db.Details.Where(x => x.IsBedehkar == true).FirstOrDefault()) == null) {
                                db.Details.Add(new SanadDetailM() {
                                    Fee = Math.Abs(FeesoftoPlease),
                                    Hesab = _db.Hesabs.Where(x => x.Code.StartsWith(HesabCodeManager.Anbar) && x.Code.Length > 3).ToArray()
                                        .FirstOrDefault(x => HesabCodeManager.Anbar.CompareTo(x.Code) < 0),
                                    IsBedehkar = false,
                                    AnbarGardaniID = Detail.AnbarGardaniTitleID,
                                    Tozihat = AnbarGardaniTooza,
                                    Type = TypeMojudiat.AnbarGardani,
                                    OrderID = db.Details.Select(x => x.OrderID).DefaultIfEmpty().Max() + 1
                                });
                            } else {
                                AnbarGardaniTooza = DropDown.Tozihat ?? "";
                                DropDown.Fee -= Math.Abs(FeesoftoPlease);
                            }
                            if ((DropDown = db.Details.Where(x => x.IsBedehkar == false).FirstOrDefault()) == null) {
                                db.Details.Add(new SanadDetailM() {
                                    Fee = Math.Abs(FeesoftoPlease),
                                    Hesab = LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeKosurateAnbarha(_db).First(x => x.RelatedAnbar.ID == _AnbarID),
                                    IsBedehkar = true,
                                    Type = TypeMojudiat.None,
                                    Tozihat = "تنزیل انبارگردانی - تاریخ : " + Detail.AnbarGardaniTitle.DateShamsi,
                                    OrderID = db.Details.Select(x => x.OrderID).DefaultIfEmpty().Max() + 1
                                });
                            } else {
                                DropDown.Fee -= Math.Abs(FeesoftoPlease);
                            }
                        }

                        //اصلاحیه مبلغ سند با خود برگشت

                        FeesoftoPlease = Math.Round(((Mojudi.Key - Detail.MojudiVaghei) * Detail.Fee), 0);
                        // Second pass: FeesoftoPlease is now the new signed amount, round((system
                        // - counted) * Fee), and it is added to the rows instead of subtracted.
                        // Example: an old amount of 500 and a new amount of 60 move each row by
                        // -500 and then by +60.
                        if (FeesoftoPlease < 0) {
                            if ((DropDown = db.Details.Where(x => x.IsBedehkar == true).FirstOrDefault()) == null) {
                                db.Details.Add(new SanadDetailM() {
                                    Fee = Math.Abs(FeesoftoPlease),
                                    Hesab = _db.Hesabs.Where(x => x.Code.StartsWith(HesabCodeManager.Anbar) && x.Code.Length > 3).ToArray()
                                        .FirstOrDefault(x => HesabCodeManager.Anbar.CompareTo(x.Code) < 0),
                                    IsBedehkar = true,
                                    AnbarGardaniID = Detail.AnbarGardaniTitleID,
                                    Tozihat = AnbarGardaniTooza,
                                    Type = TypeMojudiat.AnbarGardani,
                                    OrderID = db.Details.Select(x => x.OrderID).DefaultIfEmpty().Max() + 1
                                });
                            } else {
                                DropDown.Fee += Math.Abs(FeesoftoPlease);
                            }
                            if ((DropDown = db.Details.Where(x => x.IsBedehkar == false).FirstOrDefault()) == null) {
                                db.Details.Add(new SanadDetailM() {
                                    Fee = Math.Abs(FeesoftoPlease),
                                    Hesab = LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeEzafateAnbarha(_db).First(x => x.RelatedAnbar.ID == _AnbarID),
                                    IsBedehkar = false,
                                    Type = TypeMojudiat.None,
                                    Tozihat = "تنزیل انبارگردانی - تاریخ : " + Detail.AnbarGardaniTitle.DateShamsi,
                                    OrderID = db.Details.Select(x => x.OrderID).DefaultIfEmpty().Max() + 1
                                });
                            } else {
                                DropDown.Fee += Math.Abs(FeesoftoPlease);
                            }
                        } else {
                            // Zero or positive new amounts mirror the negative case, using the
                            // Kosurat account. A zero amount changes no sums, but any missing rows
                            // are still created with a Fee of 0.
                            if ((DropDown = db.Details.Where(x => x.IsBedehkar == false).FirstOrDefault()) == null) {
                                db.Details.Add(new SanadDetailM() {
                                    Fee = Math.Abs(FeesoftoPlease),
                                    Hesab = LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeKosurateAnbarha(_db).First(x => x.RelatedAnbar.ID == _AnbarID),
                                    IsBedehkar = true,
                                    Type = TypeMojudiat.None,
                                    Tozihat = "تنزیل انبارگردانی - تاریخ : " + Detail.AnbarGardaniTitle.DateShamsi,
                                    OrderID = db.Details.Select(x => x.OrderID).DefaultIfEmpty().Max() + 1
                                });
                            } else {
                                DropDown.Fee += Math.Abs(FeesoftoPlease);
                            }
                            if ((DropDown = db.Details.Where(x => x.IsBedehkar == true).FirstOrDefault()) == null) {
                                db.Details.Add(new SanadDetailM() {
                                    Fee = Math.Abs(FeesoftoPlease),
                                    Hesab = _db.Hesabs.Where(x => x.Code.StartsWith(HesabCodeManager.Anbar) && x.Code.Length > 3).ToArray()
                                        .FirstOrDefault(x => HesabCodeManager.Anbar.CompareTo(x.Code) < 0),
                                    IsBedehkar = false,
                                    AnbarGardaniID = Detail.AnbarGardaniTitleID,
                                    Tozihat = AnbarGardaniTooza,
                                    Type = TypeMojudiat.AnbarGardani,
                                    OrderID = db.Details.Select(x => x.OrderID).DefaultIfEmpty().Max() + 1
                                });
                            } else {
                                DropDown.Fee += Math.Abs(FeesoftoPlease);
                            }
                        }

                        // Only a voucher built above is detached; one loaded through the context
                        // is already tracked and is not added a second time.
                        if (_db.Entry(db).State == System.Data.Entity.EntityState.Detached) {
                            _db.Sanads.Add(db);
                        }
                        // A result of int.MinValue is treated as failure and ends the whole
                        // repair; details saved before it stay saved.
                        if (_db.SaveChanges(true) == int.MinValue) {
                            return false;
                        }
                    }
                    // Kardeks is rebuilt from the count date, so this row and later rows see the
                    // re-priced count.
                    Kardeks = GetMojudiKalaRuzaneh_TebgheKardeks(_db, _KalaID, new[] { _AnbarID }, AnbarGardaniList, "");
                    // The next count date is the first one after the date just handled.
                    AnbarGardaniList = _db.AnbarGardaniDetails.Where(u => u.AnbarID == _AnbarID && u.KalaID == _KalaID && u.AnbarGardaniTitle.DateShamsi.CompareTo(AnbarGardaniList) > 0)
                        .Include(x => x.AnbarGardaniTitle).OrderBy(u => u.AnbarGardaniTitle.DateShamsi).FirstOrDefault()?.AnbarGardaniTitle.DateShamsi ?? string.Empty;
                }

                if (BargashtAzForushList == item.DateShamsi) {
                    // Sales-return rows of this kala in this anbar on the cursor date, in title
                    // order and then row order.
                    var Details = _db.BargashtAzForushDetails
                        .Where(x => x.AnbarID == _AnbarID && x.KalaID == _KalaID && x.BargashtAzForushTitle.DateShamsi == BargashtAzForushList)
                        .Include(x => x.BargashtAzForushTitle)
                        .OrderBy(x => x.BargashtAzForushTitleID).ThenBy(x => x.ID).ToList();
                    foreach (var item2 in Details) {
                        // The latest sale of the same kala to the same HesabID dated on or before
                        // the return, with ties broken by title ID and then row ID. The sale's
                        // anbar is not part of the filter.
                        var ForushDetail =
                            _db.SaleDetails
                                .Where(x => x.FactorTitle.DateShamsi.CompareTo(item2.BargashtAzForushTitle.DateShamsi) <= 0 && x.KalaID == item2.KalaID &&
                                            x.FactorTitle.HesabID == item2.BargashtAzForushTitle.HesabID).Include(x => x.VahedTarkibi).Include(x => x.Anbar).Include(x => x.Kala.Vahed).Include(x => x.FactorTitle)
                                .OrderByDescending(x => x.FactorTitle.DateShamsi).ThenByDescending(x => x.FactorTitleID).ThenByDescending(x => x.ID).FirstOrDefault();
                        if (ForushDetail != null) {
                            // The return's ArzeshRialiKala takes the unit fee that CalcMojudi
                            // gives at that sale's date; when there is no earlier sale, the value
                            // stays unchanged.
                            item2.ArzeshRialiKala = CommonStaticMethods.CalcMojudi(ForushDetail.Kala, ForushDetail.Anbar, ForushDetail.FactorTitle, _db, ForushDetail.FactorTitle.DateShamsi, true).Value;
                        }
                        if (_db.SaveChanges(true) == int.MinValue) {
                            return false;
                        }
                    }
                    Kardeks = GetMojudiKalaRuzaneh_TebgheKardeks(_db, _KalaID, new[] { _AnbarID }, BargashtAzForushList, "");
                    BargashtAzForushList = _db.BargashtAzForushDetails
                            .Where(u => u.AnbarID == _AnbarID && u.KalaID == _KalaID && u.BargashtAzForushTitle.DateShamsi.CompareTo(BargashtAzForushList) > 0).Include(x => x.BargashtAzForushTitle)
                            .OrderBy(u => u.BargashtAzForushTitle.DateShamsi).FirstOrDefault()?.BargashtAzForushTitle.DateShamsi ?? string.Empty;
                }

                if (JabejaiList == item.DateShamsi) {
                    // Collects a (KalaID, AnbarID) pair for every transfer row on the date, so the
                    // same pair can appear more than once.
                    var KalaAnbarList = new List<KeyValuePair<long, long>>();
                    // The out parameter gives the date back in the padded "yyyy/MM/dd" form.
                    CommonLib.DateHelper.ShamsiToMiladi(JabejaiList, out JabejaiList);
                    var query = _db.JabejaiDetails.Where(u => u.FromAnbarID == _AnbarID && u.KalaID == _KalaID && u.JabejaiTitle.DateShamsi == JabejaiList).Include(x => x.Anbar).Include(x => x.JabejaiTitle).OrderBy(x => x.JabejaiTitleID).ThenBy(x => x.ID).ToList();
                    query.ForEach(Detail => {
                        // IgnoreBrokerSignal is set before the save; nothing else on the rows
                        // changes here.
                        Detail.IgnoreBrokerSignal = true;
                        KalaAnbarList.Add(new KeyValuePair<long, long>(Detail.KalaID, Detail.AnbarID.Value));
                    });
                    if (_db.SaveChanges(true) == int.MinValue) {
                        return false;
                    }
                    // Repairs the kardeks figures of every collected pair from the transfer date;
                    // its own bool result is not checked.
                    RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(_db, KalaAnbarList, false, true, _CurrentUser, JabejaiList);
                    Kardeks = GetMojudiKalaRuzaneh_TebgheKardeks(_db, _KalaID, new[] { _AnbarID }, JabejaiList, "");
                    // The cursor moves strictly past the date just handled.
                    JabejaiList = _db.JabejaiDetails
                        .Where(u => u.FromAnbarID == _AnbarID && u.KalaID == _KalaID && u.JabejaiTitle.DateShamsi.CompareTo(JabejaiList) > 0).Include(x => x.JabejaiTitle).OrderBy(u => u.JabejaiTitle.DateShamsi).FirstOrDefault()?.JabejaiTitle.DateShamsi ?? string.Empty;
                }

                if (TolidList == item.DateShamsi) {
                    // tolidTitle starts as a placeholder with ID 0 so that the first query takes
                    // the lowest title ID. After that it acts as the cursor: each query asks for
                    // the next title with a larger ID that consumes this kala in this anbar on the
                    // date.
                    TolidTitleM tolidTitle = new TolidTitleM() { ID = 0 };
                    // UpdateFactor runs through a separate Tolid.Helper built on a new DataContext
                    // over the same connection string.
                    var obj = new LorviTra.BLL.Tolid.Helper(new DataContext(_db.Database.Connection.ConnectionString, false));
                    while (true) {
                        tolidTitle = _db.TolidDetails.Where(x => x.IsMasraf && x.AnbarID == _AnbarID && x.KalaID == _KalaID && x.TolidTitle.DateShamsi == TolidList && x.TolidTitleID > tolidTitle.ID).Include(x => x.TolidTitle).OrderBy(x => x.TolidTitleID).FirstOrDefault()?.TolidTitle;
                        if (tolidTitle == null) {
                            break;
                        }
                        // Gets the consumption fee for this title. When that fee is zero, or the
                        // title has no product (non-IsMasraf) rows, the title is passed over
                        // without an update.
                        var mojudi = CommonStaticMethods.CalcMojudi(_KalaID, _AnbarID, tolidTitle, _db, TolidList, true);
                        if (mojudi.Value != 0 && tolidTitle.Details.Where(x => x.IsMasraf == false).Count() > 0) {
                            foreach (var detail in tolidTitle.Details.Where(x => x.IsMasraf == false)) {
                                // Product rows take the new fee and totals of round(Qty * Fee).
                                detail.Fee = mojudi.Value == 0 ? detail.Fee : mojudi.Value;
                                detail.Tot1 = detail.Tot2 = detail.Tot3 = detail.Tot4 = Math.Round(detail.Qty * detail.Fee, 0);
                            }
                            foreach (var item2 in tolidTitle.Details.Where(x => x.IsMasraf == true)) {
                                // Each consumption row gets Fee = (sum of product Tot1) / (sum of
                                // consumption Qty) * ZaribMasrafeMavad / its own Qty. Example:
                                // products totalling 1000, consumption quantities summing to 50, a
                                // factor of 2 and a row Qty of 10 give 1000 / 50 * 2 / 10 = 4.
                                item2.Fee = tolidTitle.Details.Where(x => x.IsMasraf == false).Select(x => x.Tot1).DefaultIfEmpty().Sum() / tolidTitle.Details.Where(x => x.IsMasraf == true).Select(x => x.Qty).DefaultIfEmpty().Sum() * item2.ZaribMasrafeMavad / item2.Qty;
                            }
                            try {
                                // Details reach UpdateFactor after conversion by
                                // PublicMethods.ToFactorTolidDetail; the out values are not used
                                // here.
                                if (!obj.UpdateFactor(tolidTitle,
                                    TolidList,
                                    tolidTitle.Details.Select(PublicMethods.ToFactorTolidDetail).ToList(),
                                    tolidTitle.Tozihat, tolidTitle.MyTozihat, out long KardexKalaOutputID, out long KardexKalaInputID, out string SanadTolidMasraf, out string SanadFaktorTolid,
                                    _CurrentUser,
                                    _KalaID,
                                    _AnbarID)) {
                                    // A failed UpdateFactor ends the loop while tolidTitle is
                                    // still set, and that makes the check below return false.
                                    break;
                                }
                            } catch {
                                // Any exception from UpdateFactor ends the repair with false.
                                return false;
                            }
                        }
                    }

                    // A null tolidTitle means the loop ran past the last title on the date.
                    // Kardeks is then rebuilt from this row's date and the cursor moves to the
                    // next consuming Tolid date.
                    if (tolidTitle == null) {
                        Kardeks = GetMojudiKalaRuzaneh_TebgheKardeks(_db, _KalaID, new[] { _AnbarID }, item.DateShamsi, "");
                        var query = _db.TolidDetails.Where(x => x.IsMasraf && x.AnbarID == _AnbarID && x.KalaID == _KalaID && x.TolidTitle.DateShamsi.CompareTo(TolidList) > 0).Include(x => x.TolidTitle).OrderBy(x => x.TolidTitle.DateShamsi);
                        TolidList = query.FirstOrDefault()?.TolidTitle.DateShamsi ?? string.Empty;
                    } else {
                        return false;
                    }
                }

                // The row is matched by date against the most recently built Kardeks.
                var kardek_on_i_desire_date = Kardeks.FirstOrDefault(u => u.Date == item.DateShamsi)?.Mojudi;
                if (kardek_on_i_desire_date == null) {
                    // Remove marks the tracked row for deletion, so the final save deletes days
                    // that have no Kardeks entry.
                    _db.KalaMojudiInfos.Remove(item);
                } else {
                    item.ArzeshRiali = kardek_on_i_desire_date.Fee;
                    item.Mojudi = kardek_on_i_desire_date.Qty;
                }
                // The flag is set on removed rows as well.
                item.IgnoreBrokerSignal = true;
            }
            #endregion RepairRemainingFutureSanads

            #region Future days in present day
            // Left outer join of Kardeks against the loaded rows by date: only Kardeks dates with
            // no loaded row, where removed rows still count as loaded, produce new MojudiKalaInfoM
            // rows for this anbar. Kardeks here is the last version built in the loop, or the
            // first one when no document date matched.
            _db.KalaMojudiInfos.AddRange(Kardeks.GroupJoin(MojudiKalaInfoList, r => r.Date, kmi => kmi.DateShamsi, (r, kmi) => new { r, kmi }).SelectMany(a => a.kmi.DefaultIfEmpty(), (a, kmi) => new { a, kmi }).Where(r => r.kmi == null).Select(a => {
                var kmi = new MojudiKalaInfoM();
                kmi.AnbarID = _AnbarID;
                kmi.KalaID = _KalaID;
                kmi.ArzeshRiali = a.a.r.Mojudi.Fee;
                kmi.Mojudi = a.a.r.Mojudi.Qty;
                // The nullable result of ShamsiToMiladi is read with .Value, so a Kardeks date it
                // cannot convert throws.
                kmi.DateMiladi = DateHelper.ShamsiToMiladi(a.a.r.Date, out _).Value;
                kmi.DateShamsi = a.a.r.Date;
                kmi.IgnoreBrokerSignal = true;
                return kmi;
            }).ToList());
            #endregion Future days in present day

            #region future days
            // Passing null instead of an anbar array builds the Kardeks that is matched against
            // the rows whose AnbarID is null.
            var Kardeks_historyies = GetMojudiKalaRuzaneh_TebgheKardeks(_db, _KalaID, null, FromDateShamsi, "");
            _db.KalaMojudiInfos.Where(u => u.KalaID == _KalaID && u.AnbarID == null && u.DateMiladi >= _FromDateMiladi).Load();
            var MojudiKalaInfoList_All = _db.KalaMojudiInfos.Local.Where(u => u.KalaID == _KalaID && u.AnbarID == null && u.DateMiladi >= _FromDateMiladi).ToList();
            // The same update-or-remove rule as the per-anbar loop, with no document re-pricing.
            foreach (var item in MojudiKalaInfoList_All) {
                var kardek_on_i_desire_date_for_all = Kardeks_historyies.FirstOrDefault(u => u.Date == item.DateShamsi)?.Mojudi;
                if (kardek_on_i_desire_date_for_all == null) {
                    _db.KalaMojudiInfos.Remove(item);
                } else {
                    item.ArzeshRiali = kardek_on_i_desire_date_for_all.Fee;
                    item.Mojudi = kardek_on_i_desire_date_for_all.Qty;
                }
                item.IgnoreBrokerSignal = true;
            }
            // The same left outer join, adding AnbarID-null rows for Kardeks dates that have none.
            _db.KalaMojudiInfos.AddRange(Kardeks_historyies.GroupJoin(MojudiKalaInfoList_All, r => r.Date, kmi => kmi.DateShamsi, (r, kmi) => new { r, kmi }).SelectMany(a => a.kmi.DefaultIfEmpty(), (a, kmi) => new { a, kmi }).Where(r => r.kmi == null).Select(a => {
                var kmi = new MojudiKalaInfoM();
                kmi.AnbarID = null;
                kmi.KalaID = _KalaID;
                kmi.ArzeshRiali = a.a.r.Mojudi.Fee;
                kmi.Mojudi = a.a.r.Mojudi.Qty;
                kmi.DateMiladi = DateHelper.ShamsiToMiladi(a.a.r.Date, out _).Value;
                kmi.DateShamsi = a.a.r.Date;
                kmi.IgnoreBrokerSignal = true;
                return kmi;
            }).ToList());
            #endregion future days

            // The single final save writes the row updates, removals and inserts of both phases,
            // and returns true unless it reports int.MinValue.
            return _db.SaveChanges(true) != int.MinValue;
        }
    }
}
