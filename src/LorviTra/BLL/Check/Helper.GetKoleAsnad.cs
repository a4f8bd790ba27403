/*
 * Builds queries that pair checks with their document detail rows. It returns either one row per
 * check or one row per check-detail pair. The result stays an IQueryable, so callers can filter it
 * further before it runs.
 */
using System;
using System.Linq;
using DataAccessLib;
using LorviTra.Models;
using DataAccessLib.Models;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        /// _Checks narrows the source set, and when it is null every check in _db is used. The join
        /// is inner, so checks with no matching detail drop out.
        /// </summary>
        public IQueryable<CheckViewM4> GetKoleAsnad
        (DataContext _db, bool _InDetails, IQueryable<CheckM> _Checks = null)
        {
            if (_InDetails == false)
            {
                // Summary mode groups rows by check and keeps only its latest detail: highest
                // DateShamsi, then higher SanadTitleID, then higher detail ID. For example, two
                // details on the same date under titles 5 and 7 yield the title 7 row.
                return (_Checks ?? _db.Checks)
                .Join(_db.SanadDetails, r_check => r_check.ID, r_sanadDetail => r_sanadDetail.Check.ID, (r_check, r_sanadDetail) => new { r_check, r_sanadDetail })
                .GroupBy(r => r.r_check)
                .Select(g => g.OrderByDescending(r => r.r_sanadDetail.SanadTitle.DateShamsi).ThenByDescending(r => r.r_sanadDetail.SanadTitleID).ThenByDescending(r => r.r_sanadDetail.ID).FirstOrDefault())
                .Select(r => new CheckViewM4 {

                    Check = r.r_check,
                    DateDaryaft = r.r_sanadDetail.SanadTitle.DateShamsi,
                    TarafHesab = r.r_sanadDetail.Hesab,
                    SahebHesab = r.r_check.SahebHesab,
                    Bank = r.r_check.SahebHesab.Bank,
                    SanadDetail = r.r_sanadDetail,
                    IsSelected = false,
                    TypeID = 3,

                });
            }

            // Detail mode keeps every pair, ordered newest first by the same three keys. It also
            // sets SharhAmaliat to one of two fixed labels chosen by IsBedehkar, which summary
            // mode leaves unset.
            return (_Checks ?? _db.Checks)
            .Join(_db.SanadDetails, r_check => r_check.ID, r_sanadDetail => r_sanadDetail.Check.ID, (r_check, r_sanadDetail) => new { r_check, r_sanadDetail })
            .OrderByDescending(r => r.r_sanadDetail.SanadTitle.DateShamsi).ThenByDescending(r => r.r_sanadDetail.SanadTitleID).ThenByDescending(r => r.r_sanadDetail.ID)
            .Select(r => new CheckViewM4 {

                Check = r.r_check,
                DateDaryaft = r.r_sanadDetail.SanadTitle.DateShamsi,
                TarafHesab = r.r_sanadDetail.Hesab,
                SahebHesab = r.r_check.SahebHesab,
                Bank = r.r_check.SahebHesab.Bank,
                SanadDetail = r.r_sanadDetail,
                IsSelected = false,
                TypeID = 3,
                SharhAmaliat = (r.r_sanadDetail.IsBedehkar ? "واریز" : "برداشت"),
            });
        }
    }
}
