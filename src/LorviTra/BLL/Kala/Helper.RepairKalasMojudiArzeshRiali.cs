/*
 * Rebuilds the stored daily stock rows (quantity and rial value) for item/warehouse pairs, and
 * reprices the documents those values depend on, or queues the pairs for later when repair is not
 * immediate. In the immediate path, each pair gets one date cursor per document kind: inventory
 * counts, sales returns, outgoing transfers and production consumption. The stored daily rows are
 * walked in date order. Documents dated on a row's date are repriced and saved, and the daily
 * figures are rebuilt from that date. Stored rows are then updated, removed or inserted to match
 * those figures, first per warehouse and then for the item across all warehouses. Transfers
 * recurse into their destination warehouses on the same context, and the deferred path writes only
 * through a second context.
 */
using DataAccessLib;
using LorviTra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using DataAccessLib.Models;
using LorviTra.BLL.Anbar;
using LorviTra.BLL.Tolid;
using CommonLib;
using LorviTra.BLL.Sanad;

namespace LorviTra.BLL.Kala
{
    public partial class Helper
    {
        /// <summary>
        /// Each pair's Key is used as the item ID (KalaID) and its Value as the warehouse ID
        /// (AnbarID). An empty _FromDateShamsi covers the whole history. Otherwise only documents
        /// and daily rows on or after that date are touched. _RepaireInTime chooses between
        /// repairing now and queuing.
        /// </summary>
        public void RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(DataAccessLib.DataContext _db, List<KeyValuePair<long, long>> RefreshableKalaMojudi, bool _RepaireInTime, bool _ForceCurrentDayRefresh, DataAccessLib.Models.UserM _CurrentUser, string _FromDateShamsi = "")
        {
            // Gregorian lower bound for stored daily rows. The out argument overwrites
            // _FromDateShamsi with the string ShamsiToMiladi returns, and every later comparison
            // uses that string. With no start date the bound is DateTime.Now, and the immediate
            // path then never reads it, because each of its filters short-circuits on the empty
            // date.
            var tmp_to_dateMiladi =  _FromDateShamsi != "" ? CommonLib.DateHelper.ShamsiToMiladi(_FromDateShamsi, out _FromDateShamsi).Value : DateTime.Now;

            if (_RepaireInTime == true)
            {
                foreach (var item in RefreshableKalaMojudi)
                {
                    // Each cursor holds the earliest date, on or after the start date, of one
                    // document kind touching this pair, or string.Empty when there is none. Dates
                    // are compared as strings with CompareTo, which orders them chronologically
                    // only when all share one fixed-width format.
                    var bargasht_az_forush = _db.BargashtAzForushDetails.Where(q => q.AnbarID == item.Value && q.KalaID == item.Key && (_FromDateShamsi == "" || _FromDateShamsi.CompareTo(q.BargashtAzForushTitle.DateShamsi) <= 0)).OrderBy(q => q.BargashtAzForushTitle.DateShamsi).Include(q => q.BargashtAzForushTitle).FirstOrDefault()?.BargashtAzForushTitle.DateShamsi ?? string.Empty;
                    // Transfers match only on FromAnbarID, so this pair is always the source side.
                    // Destination warehouses are handled by the recursive call in the transfer
                    // branch.
                    var jabejaee = _db.JabejaiDetails.Where(q => q.FromAnbarID == item.Value && q.KalaID == item.Key && (_FromDateShamsi == "" || _FromDateShamsi.CompareTo(q.JabejaiTitle.DateShamsi) <= 0)).OrderBy(q => q.JabejaiTitle.DateShamsi).Include(q => q.JabejaiTitle).FirstOrDefault()?.JabejaiTitle.DateShamsi ?? string.Empty;
                    var anbargardani = _db.AnbarGardaniDetails.Where(q => q.AnbarID == item.Value && q.KalaID == item.Key && (_FromDateShamsi == "" || _FromDateShamsi.CompareTo(q.AnbarGardaniTitle.DateShamsi) <= 0)).OrderBy(q => q.AnbarGardaniTitle.DateShamsi).Include(q => q.AnbarGardaniTitle).FirstOrDefault()?.AnbarGardaniTitle.DateShamsi ?? string.Empty;
                    // Only consumption rows (IsMasraf) of production documents move this cursor.
                    var tolide = _db.TolidDetails.Where(q => q.IsMasraf && q.AnbarID == item.Value && q.KalaID == item.Key && (_FromDateShamsi == "" || _FromDateShamsi.CompareTo(q.TolidTitle.DateShamsi) <= 0)).OrderBy(q => q.TolidTitle.DateShamsi).Include(q => q.TolidTitle).FirstOrDefault()?.TolidTitle.DateShamsi ?? string.Empty;
                    // Initial daily figures for this item in this warehouse from the start date.
                    // The end-of-row check reads them when no document falls on a row's date.
                    var kardex = GetMojudiKalaRuzaneh_TebgheKardeks(_db, item.Key, new long[] { item.Value }, _FromDateShamsi, "");

                    // Load attaches the rows to the context. Querying Local afterwards also picks
                    // up tracked rows not yet saved, such as rows added by a recursive call, and
                    // is sorted by date because the cursors depend on ascending order.
                    _db.KalaMojudiInfos.Where(q => q.KalaID == item.Key && q.AnbarID == item.Value && (_FromDateShamsi == "" || q.DateMiladi >= tmp_to_dateMiladi)).Load();
                    var kala_mojudi_infos = _db.KalaMojudiInfos.Local.Where(q => q.KalaID == item.Key && q.AnbarID == item.Value && (_FromDateShamsi == "" || q.DateMiladi >= tmp_to_dateMiladi)).OrderBy(q => q.DateMiladi).ToList();
                    // The stored daily rows are walked in date order as a cursor. When a row's date
                    // equals the pending date of a document kind, that kind is processed and its
                    // cursor moves to the next later date.
                    foreach (var mojudi_row in kala_mojudi_infos)
                    {
                        if (anbargardani == mojudi_row.DateShamsi)
                        {
                            // Ordering by title ID and then detail ID makes rows of the same
                            // document, and documents on the same day, repriced in a stable order.
                            var anbargardani_detail = _db.AnbarGardaniDetails.Where(q => q.AnbarID == item.Value && q.KalaID == item.Key && q.AnbarGardaniTitle.DateShamsi == anbargardani).Include(q => q.AnbarGardaniTitle).OrderBy(q => q.AnbarGardaniTitleID).ThenBy(q => q.ID).ToList();
                            foreach (var row in anbargardani_detail)
                            {
                                // Captures the old booked rial total, signed before it is
                                // overwritten: +Tot1 for a shortage and −Tot1 for a surplus. It is
                                // used below to take the old amounts back out of the voucher.
                                var qty = row.Tot1 * (row.IsKasriAnbar == true ? 1 : -1);
                                // Key is used as the system quantity at the count date and Value
                                // as the unit fee. A zero fee keeps the row's previous fee.
                                var tmp_mojudi = CommonStaticMethods.CalcMojudi(item.Key, item.Value, row.AnbarGardaniTitle, _db, row.AnbarGardaniTitle.DateShamsi, true);
                                row.MojudiSystem = tmp_mojudi.Key;
                                row.Fee = tmp_mojudi.Value == 0 ? row.Fee : tmp_mojudi.Value;
                                // Example: system 12, real 10, fee 30 gives Qty 2, IsKasriAnbar
                                // true and totals of 60. System 8 with real 10 gives Qty −2, so
                                // the row becomes a surplus of 2 worth 60.
                                row.Qty = tmp_mojudi.Key - row.MojudiVaghei;
                                row.IsKasriAnbar = row.Qty > 0;
                                row.Qty = Math.Abs(row.Qty);
                                row.Tot1 = row.Tot2 = row.Tot3 = row.Tot4 = Math.Round(row.Qty * row.Fee, 0);

                                //repair sanad
                                var moaadel = "";
                                var sanad = (DataAccessLib.Models.SanadDetailM)null;
                                // Reuses the voucher already linked to this count through any
                                // detail's AnbarGardaniID, with its lines and accounts loaded.
                                // Otherwise it builds a new balanced, non-manual voucher with no
                                // lines, dated and described after the count.
                                var sanad1 = _db.SanadDetails.Where(q => q.AnbarGardaniID == row.AnbarGardaniTitleID).Select(q => q.SanadTitle).Include(q => q.Details.Select(w => w.Hesab)).FirstOrDefault() ?? new SanadM() { FormType = FormTypeE.Anbargardani, SanadType = TypeMojudiat.AnbarGardani, IsMovazeneh = true, IsManual = false, Details = new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>(), DateShamsi = row.AnbarGardaniTitle.DateShamsi, Tozihat = "بابت انبار گردانی تاریخ سند : " + row.AnbarGardaniTitle.DateShamsi };
                                // First pass, reversal. An old surplus (qty < 0) sits as a debit
                                // on the stock account and a credit on this warehouse's surplus
                                // account, and |qty| is taken off each line found. A zero old
                                // total skips the reversal.
                                if (qty < 0)
                                {
                                    // The stock line is the first line whose account code starts
                                    // with HesabCodeManager.Anbar, is longer than three
                                    // characters, and sits on the required side.
                                    sanad = sanad1.Details.FirstOrDefault(q => q.Hesab.Code.StartsWith(HesabCodeManager.Anbar) && (q.Hesab.Code.Length > 3) && q.IsBedehkar == true);
                                    if (sanad == null)
                                    {
                                        // When no such line exists, a line for |qty| is added on
                                        // the first matching stock account in the database.
                                        // OrderID is one past the highest OrderID among the
                                        // voucher's lines, with DefaultIfEmpty covering a voucher
                                        // with no lines.
                                        sanad1.Details.Add(new SanadDetailM() { Fee = Math.Abs(qty), Hesab = _db.Hesabs.Where(q => q.Code.StartsWith(HesabCodeManager.Anbar) && (q.Code.Length > 3)).ToArray().FirstOrDefault(), IsBedehkar = true, AnbarGardaniID = row.AnbarGardaniTitleID, Tozihat = moaadel, Type = TypeMojudiat.AnbarGardani, OrderID = sanad1.Details.Select(q => q.OrderID).DefaultIfEmpty().Max() + 1 });
                                    }
                                    else
                                    {
                                        // Keeps the existing stock line's description so stock
                                        // lines added in the second pass carry the same text.
                                        moaadel = sanad.Tozihat ?? "";
                                        sanad.Fee -= Math.Abs(qty);
                                    }
                                    // سرسفید
                                    sanad = sanad1.Details.FirstOrDefault(q => q.Hesab.Code == LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeEzafateAnbarha(_db).First(q1 => q1.RelatedAnbar.ID == item.Value).Code);
                                    if (sanad == null)
                                    {
                                        sanad1.Details.Add(new SanadDetailM() { Fee = Math.Abs(qty), Hesab = LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeEzafateAnbarha(_db).First(q => q.RelatedAnbar.ID == item.Value), IsBedehkar = false, Type = TypeMojudiat.None, Tozihat = "بابت انبار گردانی تاریخ سند : " + row.AnbarGardaniTitle.DateShamsi, OrderID = sanad1.Details.Select(q => q.OrderID).DefaultIfEmpty().Max() + 1 });
                                    }
                                    else
                                    {
                                        sanad.Fee -= Math.Abs(qty);
                                    }


                                }
                                else if (qty > 0)
                                {
                                    // An old shortage sits as a credit on the stock account and a
                                    // debit on this warehouse's deficit account
                                    // (FindHesabhayeKosurateAnbarha), and is reversed the same
                                    // way.
                                    sanad = sanad1.Details.FirstOrDefault(q => q.Hesab.Code.StartsWith(HesabCodeManager.Anbar) && (q.Hesab.Code.Length > 3) && q.IsBedehkar == false);
                                    if (sanad == null)
                                    {
                                        sanad1.Details.Add(new SanadDetailM() { Fee = Math.Abs(qty), Hesab = _db.Hesabs.Where(q => q.Code.StartsWith(HesabCodeManager.Anbar) && (q.Code.Length > 3)).ToArray().FirstOrDefault(), IsBedehkar = false, AnbarGardaniID = row.AnbarGardaniTitleID, Tozihat = moaadel, Type = TypeMojudiat.AnbarGardani, OrderID = sanad1.Details.Select(q => q.OrderID).DefaultIfEmpty().Max() + 1 });
                                    }
                                    else
                                    {
                                        moaadel = sanad.Tozihat ?? "";
                                        sanad.Fee -= Math.Abs(qty);
                                    }
                                    // سرسفید
                                    sanad = sanad1.Details.FirstOrDefault(q => q.Hesab.Code == LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeKosurateAnbarha(_db).First(q1 => q1.RelatedAnbar.ID == item.Value).Code);
                                    if (sanad == null)
                                    {
                                        sanad1.Details.Add(new SanadDetailM() { Fee = Math.Abs(qty), Hesab = LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeKosurateAnbarha(_db).First(q => q.RelatedAnbar.ID == item.Value), IsBedehkar = true, Type = TypeMojudiat.None, Tozihat = "بابت انبار گردانی تاریخ سند : " + row.AnbarGardaniTitle.DateShamsi, OrderID = sanad1.Details.Select(q => q.OrderID).DefaultIfEmpty().Max() + 1 });
                                    }
                                    else
                                    {
                                        sanad.Fee -= Math.Abs(qty);
                                    }



                                }


                                // Second pass, booking. qty is now the new signed rial difference.
                                // With system 12, real 10 and fee 30 it is round(2 × 30) = 60, and
                                // with system 8 it is −60.
                                qty = Math.Round((tmp_mojudi.Key - row.MojudiVaghei) * row.Fee, 0);
                                // A negative difference is a surplus: |qty| is added to the debit
                                // stock line and to the credit surplus line.
                                if (qty < 0)
                                {
                                    sanad = sanad1.Details.FirstOrDefault(q => q.Hesab.Code.StartsWith(HesabCodeManager.Anbar) && (q.Hesab.Code.Length > 3) && q.IsBedehkar == true);
                                    if (sanad == null)
                                    {
                                        sanad1.Details.Add(new SanadDetailM() { Fee = Math.Abs(qty), Hesab = _db.Hesabs.Where(q => q.Code.StartsWith(HesabCodeManager.Anbar) && (q.Code.Length > 3)).ToArray().FirstOrDefault(), IsBedehkar = true, AnbarGardaniID = row.AnbarGardaniTitleID, Tozihat = moaadel, Type = TypeMojudiat.AnbarGardani, OrderID = sanad1.Details.Select(q => q.OrderID).DefaultIfEmpty().Max() + 1 });
                                    }
                                    else
                                    {
                                        sanad.Fee += Math.Abs(qty);
                                    }
                                    sanad = sanad1.Details.FirstOrDefault(q => q.Hesab.Code == LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeEzafateAnbarha(_db).First(q1 => q1.RelatedAnbar.ID == item.Value).Code);
                                    if (sanad == null)
                                    {
                                        sanad1.Details.Add(new SanadDetailM() { Fee = Math.Abs(qty), Hesab = LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeEzafateAnbarha(_db).First(q => q.RelatedAnbar.ID == item.Value), IsBedehkar = false, Type = TypeMojudiat.None, Tozihat = "بابت انبار گردانی تاریخ سند : " + row.AnbarGardaniTitle.DateShamsi, OrderID = sanad1.Details.Select(q => q.OrderID).DefaultIfEmpty().Max() + 1 });
                                    }
                                    else
                                    {
                                        sanad.Fee += Math.Abs(qty);
                                    }

                                }
                                else
                                {
                                    // The else branch also takes a zero difference. The deficit
                                    // and stock lines are then created with Fee 0 when absent, or
                                    // left unchanged.
                                    sanad = sanad1.Details.FirstOrDefault(q => q.Hesab.Code == LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeKosurateAnbarha(_db).First(q1 => q1.RelatedAnbar.ID == item.Value).Code);
                                    if (sanad == null)
                                    {
                                        sanad1.Details.Add(new SanadDetailM() { Fee = Math.Abs(qty), Hesab = LorviTra.BLL.Anbar.CommonStaticMethods.FindHesabhayeKosurateAnbarha(_db).First(q => q.RelatedAnbar.ID == item.Value), IsBedehkar = true, Type = TypeMojudiat.None, Tozihat = "بابت انبار گردانی تاریخ سند : " + row.AnbarGardaniTitle.DateShamsi, OrderID = sanad1.Details.Select(q => q.OrderID).DefaultIfEmpty().Max() + 1 });
                                    }
                                    else
                                    {
                                        sanad.Fee += Math.Abs(qty);
                                    }
                                    sanad = sanad1.Details.FirstOrDefault(q => q.Hesab.Code.StartsWith(HesabCodeManager.Anbar) && (q.Hesab.Code.Length > 3) && q.IsBedehkar == false);
                                    if (sanad == null)
                                    {
                                        sanad1.Details.Add(new SanadDetailM() { Fee = Math.Abs(qty), Hesab = _db.Hesabs.Where(q => q.Code.StartsWith(HesabCodeManager.Anbar) && (q.Code.Length > 3)).ToArray().FirstOrDefault(), IsBedehkar = false, AnbarGardaniID = row.AnbarGardaniTitleID, Tozihat = moaadel, Type = TypeMojudiat.AnbarGardani, OrderID = sanad1.Details.Select(q => q.OrderID).DefaultIfEmpty().Max() + 1 });
                                    }
                                    else
                                    {
                                        sanad.Fee += Math.Abs(qty);
                                    }
                                }

                                // A newly built voucher is still detached and is added so it is
                                // inserted with its lines. An existing voucher is already tracked,
                                // so its edited lines are saved as updates.
                                if (_db.Entry<SanadM>(sanad1).State == EntityState.Detached)
                                {
                                    _db.Sanads.Add(sanad1);
                                }


                                // Saves after every count row, so each row's repricing is written
                                // before the next row's CalcMojudi call.
                                _db.SaveChanges(_CurrentUser?.ID ?? 0);
                            }

                            // Rebuilds the daily figures from the count date so the end-of-row
                            // check uses the repriced values. The cursor then moves to the next
                            // strictly later count date, or empty when none is left.
                            kardex = GetMojudiKalaRuzaneh_TebgheKardeks(_db, item.Key, new long[] { item.Value }, anbargardani, "");
                            anbargardani = _db.AnbarGardaniDetails.Where(q => q.AnbarID == item.Value && q.KalaID == item.Key && anbargardani.CompareTo(q.AnbarGardaniTitle.DateShamsi) < 0).Include(q => q.AnbarGardaniTitle).OrderBy(q => q.AnbarGardaniTitle.DateShamsi).FirstOrDefault()?.AnbarGardaniTitle.DateShamsi ?? string.Empty;
                        }


                        if (bargasht_az_forush == mojudi_row.DateShamsi)
                        {
                            var bargasht_azforush_details = _db.BargashtAzForushDetails.Where(q => q.AnbarID == item.Value && q.KalaID == item.Key && q.BargashtAzForushTitle.DateShamsi == bargasht_az_forush).Include(q => q.BargashtAzForushTitle).OrderBy(q => q.BargashtAzForushTitleID).ThenBy(q => q.ID).ToList();
                            foreach (var row in bargasht_azforush_details)
                            {
                                // Picks the latest sale of the same item to the same account on or
                                // before the return date, from any warehouse. Ties are broken by
                                // the higher factor title ID and then the higher detail ID.
                                var factor_forush_detail = _db.SaleDetails.Where(q => q.FactorTitle.DateShamsi.CompareTo(row.BargashtAzForushTitle.DateShamsi) <= 0 && q.KalaID == row.KalaID && q.FactorTitle.HesabID == row.BargashtAzForushTitle.HesabID).Include(q => q.VahedTarkibi).Include(q => q.Anbar).Include(q => q.Kala.Vahed).Include(q => q.FactorTitle).OrderByDescending(q => q.FactorTitle.DateShamsi).ThenByDescending(q => q.FactorTitleID).ThenByDescending(q => q.ID).FirstOrDefault();
                                if (factor_forush_detail != null)
                                {
                                    // The return is valued at the fee CalcMojudi gives at that
                                    // sale's date. With no earlier sale, ArzeshRialiKala keeps its
                                    // stored value.
                                    row.ArzeshRialiKala = CommonStaticMethods.CalcMojudi(factor_forush_detail.Kala, factor_forush_detail.Anbar, factor_forush_detail.FactorTitle, _db, factor_forush_detail.FactorTitle.DateShamsi, true).Value;
                                }
                                _db.SaveChanges(_CurrentUser?.ID ?? 0);
                            }
                            kardex = GetMojudiKalaRuzaneh_TebgheKardeks(_db, item.Key, new long[] { item.Value }, bargasht_az_forush, "");
                            bargasht_az_forush = _db.BargashtAzForushDetails.Where(q => q.AnbarID == item.Value && q.KalaID == item.Key && bargasht_az_forush.CompareTo(q.BargashtAzForushTitle.DateShamsi) < 0).Include(q => q.BargashtAzForushTitle).OrderBy(q => q.BargashtAzForushTitle.DateShamsi).FirstOrDefault()?.BargashtAzForushTitle.DateShamsi ?? string.Empty;
                        }

                        if (jabejaee == mojudi_row.DateShamsi)
                        {
                            // Collects each destination warehouse whose incoming value changed,
                            // for the recursive repair below.
                            var AddInOrMinusKalaToKardeksInAnbar1 = new List<KeyValuePair<long, long>>();
                            var jabejaee_detail = _db.JabejaiDetails.Where(q => q.FromAnbarID == item.Value && q.KalaID == item.Key && q.JabejaiTitle.DateShamsi == jabejaee).Include(q => q.JabejaiTitle).Include(q => q.Anbar).OrderBy(q => q.JabejaiTitleID).ThenBy(q => q.ID).ToList();
                            foreach (var row in jabejaee_detail)
                            {
                                // The fee is taken from the source warehouse at the transfer date.
                                // A zero fee keeps the old one, and the totals here are not
                                // rounded.
                                var tmp_mojudi = CommonStaticMethods.CalcMojudi(row.Kala, row.FromAnbar, row.JabejaiTitle, _db, row.JabejaiTitle.DateShamsi, true);
                                row.ArzeshRialiKala = tmp_mojudi.Value;
                                row.Fee = row.ArzeshRialiKala == 0 ? row.Fee : row.ArzeshRialiKala;
                                row.Tot1 = row.Tot2 = row.Tot3 = row.Tot4 = row.Fee * row.Qty;
                                // A destination is queued only when the context reports the row as
                                // Modified, and only once per warehouse, so unchanged transfers
                                // trigger no recursion.
                                if (_db.Entry<JabejaiDetailM>(row).State == EntityState.Modified && AddInOrMinusKalaToKardeksInAnbar1.Count(q => q.Key == item.Key && q.Value == row.AnbarID) == 0)
                                {
                                    AddInOrMinusKalaToKardeksInAnbar1.Add(new KeyValuePair<long, long>(item.Key, row.AnbarID.Value));
                                }
                            }
                            _db.SaveChanges(_CurrentUser?.ID ?? 0);
                            // Repairs the destination warehouses from the transfer date,
                            // immediately and on the same context. Their rows are therefore
                            // visible here through Local. With an empty list the call only runs
                            // SaveChanges.
                            RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(_db, AddInOrMinusKalaToKardeksInAnbar1, _RepaireInTime, true, _CurrentUser, jabejaee);

                            kardex = GetMojudiKalaRuzaneh_TebgheKardeks(_db, item.Key, new long[] { item.Value }, jabejaee, "");
                            jabejaee = _db.JabejaiDetails.Where(q => q.FromAnbarID == item.Value && q.KalaID == item.Key && jabejaee.CompareTo(q.JabejaiTitle.DateShamsi) < 0).Include(q => q.JabejaiTitle).OrderBy(q => q.JabejaiTitle.DateShamsi).FirstOrDefault()?.JabejaiTitle.DateShamsi ?? string.Empty;
                        }

                        if (tolide == mojudi_row.DateShamsi)
                        {
                            // The stub with ID 0 lets the first query take the lowest production
                            // title. Each pass then takes the next higher title with a consumption
                            // row for this pair on the cursor date.
                            TolidTitleM tolidRow = new TolidTitleM() { ID = 0 };
                            while ((tolidRow = _db.TolidDetails.Where(q => q.IsMasraf && q.AnbarID == item.Value && q.KalaID == item.Key && q.TolidTitle.DateShamsi == tolide && q.TolidTitleID > tolidRow.ID).Include(q => q.TolidTitle).OrderBy(q => q.TolidTitleID).FirstOrDefault()?.TolidTitle) != null)
                            {
                                var tmp_mojudi = CommonStaticMethods.CalcMojudi(item.Key, item.Value, tolidRow, _db, tolide, true);
                                // Titles with a zero consumption fee, or with no output rows, are
                                // left untouched and the scan moves on.
                                if (tmp_mojudi.Value != 0 && tolidRow.Details.Where(q => q.IsMasraf == false).Count() > 0)
                                {
                                    // Output rows of produced items take the consumed item's fee
                                    // as their unit fee, and their totals are rounded.
                                    foreach (var row in tolidRow.Details.Where(q => q.IsMasraf == false && q.Kala != null && q.Kala.IsTolid == KalaTolidStateEnum.Tolid))
                                    {
                                        row.Fee = tmp_mojudi.Value == 0 ? row.Fee : tmp_mojudi.Value;
                                        row.Tot1 = row.Tot2 = row.Tot3 = row.Tot4 = Math.Round(row.Qty * row.Fee, 0);
                                    }
                                    foreach (var row in tolidRow.Details.Where(q => q.IsMasraf == true && q.Fee == 0 && q.Kala != null && q.Kala.IsTolid == KalaTolidStateEnum.Tolid))
                                    {
                                        // Example: outputs worth 400 over a produced quantity of
                                        // 10 give 40 per unit. With ZaribMasrafeMavad 5 and a row
                                        // Qty of 2 the fee is 40 × 5 / 2 = 100.
                                        row.Fee = tolidRow.Details.Where(q => q.IsMasraf == false).Sum(q => (decimal?)(q.Fee * q.Qty)).GetValueOrDefault() / tolidRow.Details.Where(q => q.IsMasraf == false && q.Kala != null && q.Kala.IsTolid == KalaTolidStateEnum.Tolid).Sum(q => (decimal?)q.Qty).GetValueOrDefault() * row.ZaribMasrafeMavad / row.Qty;
                                    }
                                    var tolideHelper = new LorviTra.BLL.Tolid.Helper(_db);
                                    // A failed UpdateFactor stops the scan. tolidRow then stays
                                    // non-null, and the check below ends the whole daily-row loop
                                    // for this item.
                                    if (!tolideHelper.UpdateFactor(tolidRow, tolide, tolidRow.Details.Select(PublicMethods.ToFactorTolidDetail).ToList(), tolidRow.Tozihat, tolidRow.MyTozihat, out Int64 ID, out Int64 LastID, out string ResponseMessage, out string title_for_eitad, _CurrentUser))
                                        break;
                                }
                            }
                            if (tolidRow != null)
                            {
                                // Leaving the loop still runs the inserts and the cross-warehouse
                                // rebuild below, with the figures last computed.
                                break;
                            }

                            kardex = GetMojudiKalaRuzaneh_TebgheKardeks(_db, item.Key, new long[] { item.Value }, tolide, "");
                            tolide = _db.TolidDetails.Where(q => q.IsMasraf && q.AnbarID == item.Value && q.KalaID == item.Key && tolide.CompareTo(q.TolidTitle.DateShamsi) < 0).Include(q => q.TolidTitle).OrderBy(q => q.TolidTitle.DateShamsi).FirstOrDefault()?.TolidTitle.DateShamsi ?? string.Empty;
                        }

                        // Rows whose date no longer appears in the daily figures are removed. The
                        // others take the figure's fee as ArzeshRiali and its quantity as Mojudi.
                        var check_mojudi = kardex.FirstOrDefault(q => q.Date == mojudi_row.DateShamsi)?.Mojudi;
                        if (check_mojudi == null)
                        {
                            // The removed row stays in kala_mojudi_infos, so the insert below does
                            // not recreate its date.
                            _db.KalaMojudiInfos.Remove(mojudi_row);
                        }
                        else
                        {
                            mojudi_row.ArzeshRiali = check_mojudi.Fee;
                            mojudi_row.Mojudi = check_mojudi.Qty;
                        }
                        // Set on every walked row, including removed ones.
                        mojudi_row.IgnoreBrokerSignal = true;
                    }

                    // A left join on the date inserts one row for each day in the daily figures
                    // that has no stored row, converting the date to Gregorian.
                    _db.KalaMojudiInfos.AddRange((from kardex_row in kardex
                                                  join info in kala_mojudi_infos on kardex_row.Date equals info.DateShamsi into infos
                                                  from info in infos.DefaultIfEmpty()
                                                  where info == null
                                                  select new MojudiKalaInfoM() { KalaID = item.Key, AnbarID = item.Value, DateMiladi = DateHelper.ShamsiToMiladi(kardex_row.Date, out _).Value, DateShamsi = kardex_row.Date, Mojudi = kardex_row.Mojudi.Qty, ArzeshRiali = kardex_row.Mojudi.Fee, IgnoreBrokerSignal = true }).ToList());

                    // Passing null as the warehouse list gives this item's daily figures across
                    // all warehouses, which are stored with AnbarID null.
                    kardex = GetMojudiKalaRuzaneh_TebgheKardeks(_db, item.Key, null, _FromDateShamsi, "");


                    // Same Load-then-Local pattern for the cross-warehouse rows. No ordering is
                    // needed here because no cursor walks them.
                    _db.KalaMojudiInfos.Where(q => q.KalaID == item.Key && q.AnbarID == null && (_FromDateShamsi == "" || q.DateMiladi >= tmp_to_dateMiladi)).Load();
                    kala_mojudi_infos = _db.KalaMojudiInfos.Local.Where(q => q.KalaID == item.Key && q.AnbarID == null && (_FromDateShamsi == "" || q.DateMiladi >= tmp_to_dateMiladi)).ToList();
                    foreach (var mojudi_row in kala_mojudi_infos)
                    {

                        var check_mojudi = kardex.FirstOrDefault(q => q.Date == mojudi_row.DateShamsi)?.Mojudi;
                        if (check_mojudi == null)
                        {
                            _db.KalaMojudiInfos.Remove(mojudi_row);
                        }
                        else
                        {
                            mojudi_row.ArzeshRiali = check_mojudi.Fee;
                            mojudi_row.Mojudi = check_mojudi.Qty;
                        }
                        mojudi_row.IgnoreBrokerSignal = true;
                    }

                    // Inserts the missing cross-warehouse days the same way.
                    _db.KalaMojudiInfos.AddRange((from kardex_row in kardex
                                                  join info in kala_mojudi_infos on kardex_row.Date equals info.DateShamsi into infos
                                                  from info in infos.DefaultIfEmpty()
                                                  where info == null
                                                  select new MojudiKalaInfoM() { KalaID = item.Key, AnbarID = null, DateMiladi = DateHelper.ShamsiToMiladi(kardex_row.Date, out _).Value, DateShamsi = kardex_row.Date, Mojudi = kardex_row.Mojudi.Qty, ArzeshRiali = kardex_row.Mojudi.Fee, IgnoreBrokerSignal = true }).ToList());

                    _db.KalaMojudiInfos.Where(q => q.KalaID == item.Key && q.AnbarID == null).OrderByDescending(q => q.DateMiladi).Take(1).Load();
                }
                // One save for every pair's daily row updates, removals and inserts. Document
                // repairs were already saved inside the loop.
                _db.SaveChanges(_CurrentUser?.ID ?? 0);
            }
            else
            {
                // A second context on the same connection string, so the queue writes below are
                // saved apart from the caller's pending changes.
                using (var db = new DataAccessLib.DataContext(_db.Database.Connection.ConnectionString, false))
                {
                    // Pairs with a positive item ID, not queued yet for this date, are queued under
                    // the context's current date and user. A zero item ID is handled below.
                    var refreshableKalaMojudi = RefreshableKalaMojudi.Where(q => q.Key > 0 && !db.RefreshableKalasArzeshRialis.Any(r => r.KalaID == q.Key && r.AnbarID == q.Value && r.DateMialdi == tmp_to_dateMiladi)).ToList();
                    // New queue entries get a fresh Guid, the bound date from above, and the
                    // user's ID, or 0 when there is no user.
                    db.RefreshableKalasArzeshRialis.AddRange(refreshableKalaMojudi.Select(q => new DataAccessLib.Models.RefreshableKalasArzeshRialiM() { ID = Guid.NewGuid(), KalaID = q.Key, DateMialdi = tmp_to_dateMiladi, AnbarID = q.Value, CreateUserID = _CurrentUser?.ID ?? 0 }).ToList());
                    refreshableKalaMojudi.Join(db.RefreshableKalasArzeshRialis, q => new { KalaID = q.Key, AnbarID = q.Value }, q1 => new { q1.KalaID, q1.AnbarID }, (q, q1) => q1).ToList().ForEach(q => _db.Entry(q));
                    
					// Pairs whose item ID is zero are gathered separately. Their IDs select the
					// Kala rows whose IsChangedDateMojudi flag is set.
					var newRefreshObjects = RefreshableKalaMojudi.Where(q => q.Key == 0).ToList();
                    
					var newRefreshObjectsIDs = newRefreshObjects.Select(q => q.Key).ToList();
                    
					db.Kalas.Where(q => newRefreshObjectsIDs.Contains(q.ID)).ToList().ForEach(q => q.IsChangedDateMojudi = true); 

					// Saves only this context's queue entries and flags. Nothing is written
					// through the caller's context in this branch.
					db.SaveChanges(_CurrentUser?.ID ?? 0);
                }

            }
        }

    }
}
