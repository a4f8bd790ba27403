/*
 * Loads one Barnameh record by ID with its detail rows and their FactorForushDetails, then builds
 * the anonymous-typed row lists used for printing. Each FactorForushDetail becomes one detail row.
 * A nonzero _TypePrint merges those rows per goods-and-detail key. The detail total gives the
 * management share (DarsadKarayehHaml percent), which leads the Kosurat list, followed by the
 * stored Kosurat rows summed per title. When _TypePrint is 2, each detail's rows are paired by
 * position with the Kosurat rows and given a proportional Gheymatemojarad share. Results leave
 * through out parameters; the return value only signals whether the Barnameh exists.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Linq;
using System.Data.Entity;

namespace LorviTra.BLL.HagholAmalkari
{
    public partial class Helper: IDisposable
    {       
        /// <summary>
        /// Returns false when no Barnameh has _ID. In that case every out total is 0 and every out
        /// list is null, but Barnameh is still assigned (null).
        /// </summary>
        public bool GetSafiInfo(long _ID, DataContext _db, int _TypePrint, out  BarnamehM  Barnameh, out object  _Kosurat, out object  _Details, out  object _DetailsWithKosurat, out decimal _TotDetails, out  decimal _TotKosurat, out decimal _TotSahmHagholAmalkar)
        {
            // Eager includes load everything the projections below read, so walking the navigation
            // properties there does not trigger one lazy query per row.
            Barnameh = _db.Barnamehha.Include(k => k.Mashin).Include(item => item.SanadDetails).Include(item => item.Amers.Select(m => m.Hesab.Moaref)).Include(item => item.Bazaryab).FirstOrDefault(item => item.ID == _ID);
            if (Barnameh == null)
            {
                // Out parameters must all be assigned before returning, even on the failure path.
                _TotKosurat = _TotSahmHagholAmalkar = _TotDetails = 0;
                _Kosurat = null;
                _Details = null;
                _DetailsWithKosurat = null;
                return false;
            }
            // Eager-loads each FactorForushDetail's Kala, units, Anbar, BasteBandi and
            // FactorTitle, because the projection reads these after ToList.
            var Details = (from db in _db.BarnamehDetails.Where(item => item.BarnamehTitleID == _ID).
                                   Include(item => item.Kala.Vahed).
                                   Include(item => item.Kala.Group).
                                   Include(item => item.Anbar).Include(item => item.VahedTarkibi).
                                   Include(item => item.BasteBandi).
                                   Include(item => item.FactorForushDetails.Select(k => k.Kala.Vahed)).
                                   Include(item => item.FactorForushDetails.Select(k => k.Kala.Group)).
                                   Include(item => item.FactorForushDetails.Select(k => k.Kala.VahedhayeTarkibi)).
                                   Include(item => item.FactorForushDetails.Select(k => k.Anbar)).
                                   Include(item => item.FactorForushDetails.Select(k => k.VahedTarkibi)).
                                   Include(item => item.FactorForushDetails.Select(k => k.BasteBandi)).
                                   Include(item => item.FactorForushDetails.Select(k => k.FactorTitle))
                           select db).ToList();

            // Radif is incremented inside the projection, so ToList numbers rows 0, 1, 2… in
            // enumeration order.
            int _Radif = 0;
            // Flattens detail rows into one row per FactorForushDetail, copying the parent
            // detail's fields onto each one. A Barnameh detail with no FactorForushDetails
            // contributes no row. Nesbat falls back to 1 when no VahedTarkibi is set.
            var _Details1 = Details.SelectMany(db => db.FactorForushDetails.Select(item =>
                             new
                             {
                                 Radif = _Radif++,
                                 CodeKala = db.Kala.Code,
                                 NameKala = db.Kala.Name,
                                 GroupName = db.Kala.Group.Name,
                                 CodeVazni = db.Kala.CodeKalaVazni,
                                 KalaFullName = db.Kala.ToString(),
                                 RelatedBarnamehDetailID = db.ID,
                                 TozihatBarnameh = db.Tozihat,
                                 FeeForush1 = db.Kala.FeeForush1,
                                 FeeForush2 = db.Kala.FeeForush2,
                                 FeeForush3 = db.Kala.FeeForush3,
                                 FeeForush4 = db.Kala.FeeForush4,
                                 QtyBarnameh = db.Qty,
                                 NesbatBarnameh = db.VahedTarkibi == null ? 1 : db.VahedTarkibi.Nesbat,
                                 HasVahedTarkibiBarnameh = db.VahedTarkibi != null,
                                 VahedTarkibiBarnameh = db.VahedTarkibi?.Name,
                                 QtyBasteBandiBarnameh = db.QtyBasteBandi,
                                 BasteBandiBarnameh = db.BasteBandi?.Name,
                                 Tozihat = item.Tozihat,
                                 QtyBasteBandi = item.QtyBasteBandi,
                                 BasteBandi = item.BasteBandi?.Name,
                                 Qty = item.Qty,
                                 VahedAsli = item.Kala.Vahed.Name,
                                 HasVahedTarkibi = item.VahedTarkibi != null,
                                 VahedTarkibi = item.VahedTarkibi?.Name,
                                 Nesbat = item.VahedTarkibi == null ? 1 : item.VahedTarkibi.Nesbat,
                                 Fee = item.Fee,
                                 Tot1 = item.Tot1,
                                 Precision = item.Kala.Vahed.Precision,
                                 AnbarName = item.Anbar.Name
                             })).ToList();

            // Radif restarts so the merged rows are numbered again from 0.
            _Radif = 0;
            // The merged projection must keep the same property names, order and types as the flat
            // one, or it could not be assigned back to _Details1. QtyBasteBandi, Qty, Nesbat, Fee
            // and Tot1 are summed across the group; the other fields come from the group's first
            // row.
            if (_TypePrint != 0)
                _Details1 = _Details1.
                GroupBy(item => new { item.CodeKala, item.NameKala, item.GroupName, item.CodeVazni, item.KalaFullName, item.RelatedBarnamehDetailID, item.TozihatBarnameh, item.FeeForush1 }).
                Select(item =>
                new
                {
                    Radif = _Radif++,
                    item.FirstOrDefault().CodeKala,
                    item.FirstOrDefault().NameKala,
                    item.FirstOrDefault().GroupName,
                    item.FirstOrDefault().CodeVazni,
                    item.FirstOrDefault().KalaFullName,
                    item.FirstOrDefault().RelatedBarnamehDetailID,
                    item.FirstOrDefault().TozihatBarnameh,
                    item.FirstOrDefault().FeeForush1,
                    item.FirstOrDefault().FeeForush2,
                    item.FirstOrDefault().FeeForush3,
                    item.FirstOrDefault().FeeForush4,
                    item.FirstOrDefault().QtyBarnameh,
                    item.FirstOrDefault().NesbatBarnameh,
                    item.FirstOrDefault().HasVahedTarkibiBarnameh,
                    item.FirstOrDefault().VahedTarkibiBarnameh,
                    item.FirstOrDefault().QtyBasteBandiBarnameh,
                    item.FirstOrDefault().BasteBandiBarnameh,
                    item.FirstOrDefault().Tozihat,
                    QtyBasteBandi = item.Select(q => q.QtyBasteBandi).ToList().Sum(),
                    BasteBandi = item.FirstOrDefault().BasteBandi,
                    Qty = item.Select(q => q.Qty).ToList().Sum(),
                    VahedAsli = item.FirstOrDefault().VahedAsli,
                    HasVahedTarkibi = item.FirstOrDefault().HasVahedTarkibi,
                    VahedTarkibi = item.FirstOrDefault().VahedTarkibi,
                    Nesbat = item.Select(q => q.Nesbat).ToList().Sum(),
                    Fee = item.Select(q => q.Fee).ToList().Sum(),
                    Tot1 = item.Select(q => q.Tot1).ToList().Sum(),
                    item.FirstOrDefault().Precision,
                    AnbarName = item.FirstOrDefault().AnbarName
                }).ToList();

            // Kosurat rows are numbered from 1, because Radif 0 is reserved for the
            // management-share row built next.
            _Radif = 1;
            // DefaultIfEmpty(0) makes the total 0 when there are no detail rows.
            _TotDetails = _Details1.Select(item => item.Tot1).DefaultIfEmpty(0).Sum();
            // For example, a detail total of 1000 with DarsadKarayehHaml 5 gives a share of 1000 *
            // 5 / 100 = 50.
            _TotSahmHagholAmalkar = _TotDetails * Barnameh.DarsadKarayehHaml / 100;
            // The percentage is printed without decimals when rounding to 0 and to 2 places agree,
            // such as 5.00 shown as "5". Otherwise it uses two places, such as 7.5 shown as
            // "7.50".
            var _Kosurat1 = new[] { new { Radif = 0, Title = (Math.Round(Barnameh.DarsadKarayehHaml, 0) == Math.Round(Barnameh.DarsadKarayehHaml, 2) ? Barnameh.DarsadKarayehHaml.ToString("F0") : Barnameh.DarsadKarayehHaml.ToString("F2")) + "%  سهم مدیریت از جمع کل فاکتور های فروش کالا که در برنامه ریزی درج شده است ", Fee = _TotSahmHagholAmalkar, Sharh = "" } };

            // Groups the stored Kosurat rows by their title entity and sums Fee per title. Sharh
            // is taken from the first row of each title group.
            var _Kosurat2 = _Kosurat1.Concat((from db in _db.KosuratBarnamehs.Where(item => item.BarnamehID == _ID).Include(k => k.KosuratBarnamehTitle).OrderBy(k => k.KosuratBarnamehTitle.OrderIndex)
                            group db by db.KosuratBarnamehTitle).ToList().Select(item =>
                            new
                            {
                                Radif = _Radif++,
                                Title = item.Key.Title,
                                Fee = item.Sum(z => z.Fee),
                                Sharh = item.FirstOrDefault().Sharh
                            })).ToList();

            // This total includes the management-share row as well as the stored Kosurat rows.
            _TotKosurat = _Kosurat2.Select(k => k.Fee).DefaultIfEmpty(0).Sum();

            _Kosurat = _Kosurat2;
            _Details = _Details1;
            if (_TypePrint == 2)
            {
                // No Kosurat row has Radif −1 (they are 0, 1, 2…), so this join yields an empty
                // list. Its element type matches the rows added in the loop below.
                var _DetailsWithKosurat1 = (from item in _Details1
                                            join item2 in _Kosurat2 on item.Radif equals item2.Radif
                                            where item2.Radif == -1
                                            select new { item.Radif, item.CodeKala, item.NameKala, item.GroupName, item.CodeVazni, item.KalaFullName, item.RelatedBarnamehDetailID, item.TozihatBarnameh, item.FeeForush1, item.FeeForush2, item.FeeForush3, item.FeeForush4, item.QtyBarnameh, item.NesbatBarnameh, item.HasVahedTarkibiBarnameh, item.VahedTarkibiBarnameh, item.QtyBasteBandiBarnameh, item.BasteBandiBarnameh, item.Tozihat, item.QtyBasteBandi, item.BasteBandi, item.Qty, item.VahedAsli, item.HasVahedTarkibi, item.VahedTarkibi, item.Nesbat, item.Fee, item.Tot1, item.Precision, item.AnbarName, item2.Title, Gheymatemojarad = 0m, item2.Sharh }).ToList();

                // Each parent detail (RelatedBarnamehDetailID) gets its own block of rows, with
                // Kosurat rows paired to detail rows by position.
                foreach (var item in _Details1.GroupBy(q => q.RelatedBarnamehDetailID))
                {
                    // Copied into a List so blank rows can be appended; _Kosurat3 is likewise a
                    // fresh copy for each block.
                    var item2 = _Details1.Where(q => q.RelatedBarnamehDetailID == item.Key).ToList();
                    var _Kosurat3 = _Kosurat2.ToList();
                    // Taken before padding, though the blank rows add 0 to it anyway.
                    var _TotItem = item2.Select(q => q.Tot1).DefaultIfEmpty(0).Sum();
                    // The two loops make both lists the same length with Radif −1 blanks. For
                    // example, 2 detail rows against 4 Kosurat rows gives 2 blank detail rows, so
                    // 4 rows are output.
                    while (item2.Count - _Kosurat3.Count > 0)
                        _Kosurat3.Add(new { Radif = -1, Title = "", Fee = 0m, Sharh = "" });
                    while (_Kosurat3.Count - item2.Count > 0)
                        item2.Add(new { Radif = -1, CodeKala = "", NameKala = "", GroupName = "", CodeVazni = "", KalaFullName = "", RelatedBarnamehDetailID = 0L, TozihatBarnameh = "", FeeForush1 = 0m, FeeForush2 = 0m, FeeForush3 = 0m, FeeForush4 = 0m, QtyBarnameh = 0m, NesbatBarnameh = 1m, HasVahedTarkibiBarnameh = false, VahedTarkibiBarnameh = "", QtyBasteBandiBarnameh = 0m, BasteBandiBarnameh = "", Tozihat = "", QtyBasteBandi = 0m, BasteBandi = "", Qty = 0m, VahedAsli = "", HasVahedTarkibi = false, VahedTarkibi = "", Nesbat = 1m, Fee = 0m, Tot1 = 0m, Precision = 0, AnbarName = "" });
                    // Never null, since every group holds at least one row. Blank rows print this
                    // first row's goods fields.
                    var FirstItem = item2.FirstOrDefault();
                    // _Radif indexes _Kosurat3. It advances only at Sharh, the last initializer,
                    // so Title and Gheymatemojarad read the same entry.
                    _Radif = 0;
                    // Row 0 (the management share) splits by this block's Tot1 over the detail
                    // total, for example 50 * 400 / 1000 = 20. Other Kosurat rows split by Tot1
                    // counted only where FeeForush2 > 0. Blanks get 0, and a zero denominator also
                    // gives 0.
                    foreach (var item3 in item2)
                        _DetailsWithKosurat1.Add(new
                        {
                            item3.Radif,
                            FirstItem.CodeKala,
                            FirstItem.NameKala,
                            FirstItem.GroupName,
                            FirstItem.CodeVazni,
                            FirstItem.KalaFullName,
                            FirstItem.RelatedBarnamehDetailID,
                            FirstItem.TozihatBarnameh,
                            FirstItem.FeeForush1,
                            FirstItem.FeeForush2,
                            FirstItem.FeeForush3,
                            FirstItem.FeeForush4,
                            FirstItem.QtyBarnameh,
                            FirstItem.NesbatBarnameh,
                            FirstItem.HasVahedTarkibiBarnameh,
                            FirstItem.VahedTarkibiBarnameh,
                            FirstItem.QtyBasteBandiBarnameh,
                            FirstItem.BasteBandiBarnameh,
                            FirstItem.Tozihat,
                            item3.QtyBasteBandi,
                            item3.BasteBandi,
                            item3.Qty,
                            item3.VahedAsli,
                            item3.HasVahedTarkibi,
                            item3.VahedTarkibi,
                            item3.Nesbat,
                            item3.Fee,
                            item3.Tot1,
                            FirstItem.Precision,
                            item3.AnbarName,
                            Title = _Kosurat3[_Radif].Title,
                            Gheymatemojarad = _Kosurat3[_Radif].Radif == -1 ? 0 : _Kosurat3[_Radif].Radif == 0 ? (_TotDetails == 0 ? 0 : _Kosurat3[_Radif].Fee * _TotItem / _TotDetails) : (_Details1.Select(ik => ik.FeeForush2 > 0 ? ik.Tot1 : 0).DefaultIfEmpty(0).Sum() == 0 ? 0 : _Kosurat3[_Radif].Fee * item2.Select(ik => ik.FeeForush2 > 0 ? ik.Tot1 : 0).DefaultIfEmpty(0).Sum() / _Details1.Select(ik => ik.FeeForush2 > 0 ? ik.Tot1 : 0).DefaultIfEmpty(0).Sum()),
                            Sharh = _Kosurat3[_Radif++].Sharh
                        });
                }
                // Only type 2 produces this list; other types return null.
                _DetailsWithKosurat = _DetailsWithKosurat1;
            }
            else
                _DetailsWithKosurat = null;
            // The out lists are anonymous-typed and passed as object, so callers can read them
            // only through reflection or dynamic binding.
            return true;
        }     
    }
}
