/*
 * Computes stock per good up to a Shamsi date by summing a quantity and a signed amount over
 * matching sanad detail rows dated on or before that date. NumberOfKalaByPage reads the rows from
 * the database, while the Fanni methods take rows from the caller. The unpaged versions call the
 * paged ones with a size of 99999. The InGroup versions keep only goods whose group type is Normal
 * and pair each good with its result, ordered by Code.
 */
using LorviTra.Models;
using DataAccessLib.Models;
using BLL = LorviTra.BLL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorviTra.BLL.Kala.Mojudi
{
    public class Helper
    {
        public static List<az<KalaM, decimal, decimal>> NumberOfKala(DataAccessLib.DataContext _db, String tarikh, List<KalaM> allKala = null)
        {

            // Page 0 with size 99999 returns at most the first 99999 goods by Code; the count is
            // discarded.
            return NumberOfKalaByPage(_db, tarikh, 0, 99999, out int _, allKala);
        }

        public static List<az<KalaM, decimal, decimal>> NumberOfKalaByPage(DataAccessLib.DataContext _db, string tarikh, int page, int pageSize, out int totalCount, List<KalaM> allKala = null)
        {
            // Row dates are compared as strings against the converted Gregorian form, so the
            // Shamsi input is converted first, and rows dated on that day are included.
            tarikh = StaticMethods._ShamsiStringToGeorgianString(tarikh);

            var _kala = new List<KalaM>();
            // With no list given, the goods are the active, deletable, non-Amani ones.
            if (allKala == null)
                _kala = _db.Kala.Where(t => t.IsActive == true && t.CanDelete == true && t.IsAmani == false).OrderBy(t => t.Code).ToList();
           
            else
                _kala = allKala;

            // Rows count when their head is OGHYER_RASMI, or when it is a tafsili head whose type
            // is neither EFTETAH nor 0.
            var _sanadDetails = _db.SanadDetails.Where(j => j.Date.CompareTo(tarikh) <= 0  && (j.SanadHead.SanadHesabdariHeadType == SanadHesabdariHeadType.OGHYER_RASMI || (j.SanadHead.IsTafsili && j.SanadHead.SanadHesabdariHeadType != SanadHesabdariHeadType.EFTETAH && j.SanadHead.SanadHesabdariHeadType != 0)));
            // Total uses KalaDetailCount on tafsili rows that have it, and otherwise Count times
            // ZaribTabdil, so Count 3 with ZaribTabdil 12 gives 36. Mablagh adds Fee for debit
            // rows and subtracts it for credit rows, so 1000 debit and 400 credit give 600. _join
            // is deferred: Count() and the final ordering each evaluate every projection again.
            var _join = _kala.Select(r_kala => new az<KalaM, decimal, decimal>()
            {
                Kala = r_kala,
                Total = _sanadDetails.Where(j => j.KalaID == r_kala.ID).Sum(
                    ss => ss.SanadHead.IsTafsili && ss.KalaDetailCount != null ? ss.KalaDetailCount.Value :
                        ss.SanadHead.IsTafsili ? ss.Count * r_kala.ZaribTabdil :
                        ss.Count * ss.Kala.ZaribTabdil),
                Mablagh = _sanadDetails.Where(j => j.KalaID == r_kala.ID).Sum(
                    ss => ss.IsBedehkar ? ss.Fee : -ss.Fee)
            });

            totalCount = _join.Count();

            // page is zero-based: page 2 with pageSize 50 skips 100 goods and returns at most 50.
            return _join.OrderBy(t => t.Kala.Code).Skip(page * pageSize).Take(pageSize).ToList();
        }

        public static List<ba<KalaM, az<KalaM, decimal, decimal>>> NumberOfKalaInGroupByPage(DataAccessLib.DataContext _db, string tarikh1, int page, int pageSize, out int totalCount, bool zirgorohhaNamayesh)
        {
            totalCount = 0;
            // tarikh1 stays Shamsi here; NumberOfKalaByPage converts it.
            var _join = NumberOfKala(_db, tarikh1).Where(w1 => CommonStaticMethods.GetTypeGroup(w1.Kala) == TypeGroupKala.Normal)
                .Select(r_kala => new ba<KalaM, az<KalaM, decimal, decimal>>(r_kala.Kala, r_kala));


            var list = _join.Where(s => s.r_kala.ID == s.r_mojudi.Kala.ID).ToList();
            // totalCount counts the Normal-group goods before paging, and the paging is done in
            // memory on the full result of NumberOfKala.
            totalCount = list.Count;
            return list.OrderBy(t => t.r_mojudi.Kala.Code).Skip(page * pageSize).Take(pageSize).ToList();
        }


        public static List<ba<KalaM, az<KalaM, decimal, decimal>>> NumberOfKalaInGroup(DataAccessLib.DataContext _db, string tarikh1, bool zirgorohhaNamayesh)
        {
            var _join = NumberOfKala(_db, tarikh1).Where(w1 => CommonStaticMethods.GetTypeGroup(w1.Kala) == TypeGroupKala.Normal)
                .Select(r_kala => new ba<KalaM, az<KalaM, decimal, decimal>>(r_kala.Kala, r_kala));

            return _join.Where(s => s.r_kala.ID == s.r_mojudi.Kala.ID)
                .OrderBy(t => t.r_mojudi.Kala.Code).ToList();
        }

        public static List<az<KalaM, decimal, decimal>> NumberFanniOfKala(DataAccessLib.DataContext _db, String tarikh, IEnumerable<SanadDetailM> _sanadDetails)
        {
            return NumberFanniOfKalaByPage(_db, tarikh, 1, 99999, out int _, _sanadDetails);
        }
        public static List<az<KalaM, decimal, decimal>> NumberFanniOfKalaByPage(DataAccessLib.DataContext _db, string tarikh, int page, int pageSize, out int totalCount, IEnumerable<SanadDetailM> _sanadDetails)
        {
            tarikh = StaticMethods._ShamsiStringToGeorgianString(tarikh);
            totalCount = 0;
            // Unlike NumberOfKalaByPage, goods are not filtered by IsAmani and no caller list is
            // accepted.
            var _kala = _db.Kala.Where(t => t.IsActive == true && t.CanDelete == true).OrderBy(t => t.Code).ToList();

            // Rows come from the caller's sequence and need a nonzero head type plus either an
            // OGHYER_RASMI or a tafsili head; EFTETAH is not excluded here.
            var _conSanadDetail = _sanadDetails.Where(j => j.Date.CompareTo(tarikh) <= 0 && j.SanadHead.SanadHesabdariHeadType != 0 && (j.SanadHead.SanadHesabdariHeadType == SanadHesabdariHeadType.OGHYER_RASMI || (j.SanadHead.IsTafsili)));
            // Total and Mablagh follow the same rules as in NumberOfKalaByPage.
            var _join = _kala.Select(r_kala => new az<KalaM, decimal, decimal>()
            {
                Kala = r_kala,
                Total = _conSanadDetail.Where(j => j.KalaID == r_kala.ID).Sum(
                    ss => ss.SanadHead.IsTafsili && ss.KalaDetailCount != null ? ss.KalaDetailCount.Value :
                        ss.SanadHead.IsTafsili ? ss.Count * r_kala.ZaribTabdil :
                        ss.Count * ss.Kala.ZaribTabdil),
                Mablagh = _conSanadDetail.Where(j => j.KalaID == r_kala.ID).Sum(
                    ss => (ss.IsBedehkar ? ss.Fee : -ss.Fee))
            });


            return _join.OrderBy(t => t.Kala.Code).ToList();
        }

        public static List<ba<KalaM, az<KalaM, decimal, decimal>>> NumberFanniOfKalaInGroupByPage(DataAccessLib.DataContext _db, string tarikh1, int page, int pageSize, out int totalCount, IEnumerable<SanadDetailM> _sanadDetails)
        {
            totalCount = 0;
            var _join = NumberFanniOfKala(_db, tarikh1, _sanadDetails)
                .Where(w1 => CommonStaticMethods.GetTypeGroup(w1.Kala) == TypeGroupKala.Normal)
                .Select(r_kala => new ba<KalaM, az<KalaM, decimal, decimal>>(r_kala.Kala, r_kala));
                

            var list = _join.Where(s => s.r_kala.ID == s.r_mojudi.Kala.ID).ToList();
            // totalCount is the number of Normal-group goods, and the page is cut from that
            // filtered list with a zero-based index.
            totalCount = list.Count;
            return list.OrderBy(t => t.r_mojudi.Kala.Code).Skip(page * pageSize).Take(pageSize).ToList();
        }

        public static List<ba<KalaM, az<KalaM, decimal, decimal>>> NumberFanniOfKalaInGroup(DataAccessLib.DataContext _db, string tarikh1, IEnumerable<SanadDetailM> _sanadDetails)
        {
            var _join = NumberFanniOfKala(_db, tarikh1, _sanadDetails)
                .Where(w1 => CommonStaticMethods.GetTypeGroup(w1.Kala) == TypeGroupKala.Normal)
                .Select(r_kala => new ba<KalaM, az<KalaM, decimal, decimal>>(r_kala.Kala, r_kala));

            return _join.Where(s => s.r_kala.ID == s.r_mojudi.Kala.ID).OrderBy(t => t.r_mojudi.Kala.Code).ToList();
        }
    }
}
