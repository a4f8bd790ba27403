/*
 * Builds a query of checks whose newest accounting entry, optionally as of a given date, debits
 * one of the accounts that FindHesabhayeDarJaryaneVosuleBankha returns, and shapes each into a
 * CheckViewM4 row.
 */
namespace LorviTra.BLL.Check
{
    using System.Collections.Generic;
    using System.Linq;
    using DataAccessLib.Models;
    using System.Data.Entity;
    using DataAccessLib;
    using System;
    using Models;
    using System.Linq.Expressions;

    public partial class Helper : IDisposable
    {
        public IQueryable<CheckViewM4> GetAsnadeDarJaryaneVosul(DataContext _db , IQueryable<CheckM> _Checks=null ,String _DateShamsi= null )
        {
            var _HesabeDarJaryaneVosul = ((IEnumerable<HesabM>)CommonStaticMethods.FindHesabhayeDarJaryaneVosuleBankha(_db)).Select(x => x.ID);
            // With no _Checks given, every check in _db is considered.
            var Checks = _Checks == null ? _db.Checks : _Checks;
            var SanadDetails = _db.SanadDetails;
            // When _DateShamsi is set, only details whose title date compares at or below it as a
            // string are kept.
            var CheckWithSanadDetail = Checks.Join(SanadDetails,
                c => c.ID, s => s.Check.ID, (c, s) => new { r_check = c , r_sanadDetail = s }).
                Where(m => _DateShamsi == null  || m.r_sanadDetail.SanadTitle.DateShamsi.CompareTo(_DateShamsi) <= 0 ).Select(m => new { m.r_check , m.r_sanadDetail });

            // The per-check pick comes before the filter, so a check whose newest entry is not
            // such a debit drops out.
            var LastSanaId = CheckWithSanadDetail.GroupBy(c => c.r_check).Select(m => m.OrderByDescending(item => item.r_sanadDetail.SanadTitle.DateShamsi).
            ThenByDescending(item => item.r_sanadDetail.SanadTitleID).
            ThenByDescending(item => item.r_sanadDetail.ID).FirstOrDefault()).
            Where(c => c.r_sanadDetail.IsBedehkar
                && _HesabeDarJaryaneVosul.Contains(c.r_sanadDetail.Hesab.ID)).Select(c => new CheckViewM4
            {
                Check = c.r_check,
                DateDaryaft = c.r_sanadDetail.SanadTitle.DateShamsi,
                TarafHesab = c.r_sanadDetail.Hesab,
                SahebHesab = c.r_check.SahebHesab,
                Bank = c.r_check.SahebHesab.Bank,
                SanadDetail = c.r_sanadDetail,
                IsSelected = false,
                TypeID = 2
            });
            // The query runs only when the caller enumerates it.
            return (LastSanaId);
        }
    }
}
