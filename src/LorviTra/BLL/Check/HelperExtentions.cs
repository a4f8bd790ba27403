/*
 * Builds a deferred query of cheques whose latest voucher line, up to an optional Shamsi date, is
 * a debit, and projects each into a CheckViewM4 row. The cheque source is filtered first, then
 * joined to voucher details and cut by date. Next, one detail is picked per cheque, and only debit
 * picks are kept.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Data.Entity;
using System.Linq;
using LinqKit;
using System.Linq.Expressions;
using LorviTra.BLL.Hesab;
using LorviTra.BLL.Sanad;
using LorviTra.Models;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        #region Method
        public IQueryable<CheckViewM4> GetAsnadePardakhtani(DataContext _db, IQueryable<CheckM> _Checks = null, string _DateShamsi = null, Expression<Func<CheckM, bool>> Checks_Predicate = null)
        {

            #region Checks_Predicate
            // An always-true default lets the later Where calls run without null checks.
            if (Checks_Predicate == null)
                Checks_Predicate = PredicateBuilder.True<CheckM>();
            #endregion

            #region Checks
            IQueryable<CheckM> Checks = null;
            if (_Checks != null)
                Checks = _Checks.Where(Checks_Predicate);

            // With no source passed, only cheques whose SahebHesab has IsMySelf set are used. A
            // supplied source skips this filter.
            if (Checks == null)
                Checks = _db.Checks.Where(Checks_Predicate).Where(m => m.SahebHesab.IsMySelf);
            #endregion

            #region Query
            var q1 = from po in Checks
                     join pod in _db.SanadDetails on po.ID equals pod.Check.ID
                     select new { r_check = po, r_sanadDetail = pod };

            // A null date keeps every detail. Otherwise, details dated after it are dropped by
            // string comparison.
            var q2 = from po in q1
                     where (_DateShamsi == null || po.r_sanadDetail.SanadTitle.DateShamsi.CompareTo(_DateShamsi) <= 0)
                     select new { r_check = po.r_check, r_sanadDetail = po.r_sanadDetail };

            // Within each cheque, ties on date fall to the higher SanadTitleID, then to the higher
            // detail ID.
            var q3 = from po in q2
                     group po by po.r_check into g
                     select g.OrderByDescending(m => m.r_sanadDetail.SanadTitle.DateShamsi).ThenByDescending(m => m.r_sanadDetail.SanadTitleID).ThenByDescending(m => m.r_sanadDetail.ID).FirstOrDefault();

            // A cheque is excluded when its chosen latest line is not a debit.
            var q4 = from po in q3
                     where po.r_sanadDetail.IsBedehkar
                     select new CheckViewM4
                     {
                         Check = po.r_check,
                         DateDaryaft = po.r_sanadDetail.SanadTitle.DateShamsi,
                         TarafHesab = po.r_sanadDetail.Hesab,
                         SahebHesab = po.r_check.SahebHesab,
                         Bank = po.r_check.SahebHesab.Bank,
                         SanadDetail = po.r_sanadDetail,
                         IsSelected = false,
                         TypeID = 3,
                     };
            #endregion

            // Nothing runs here. Callers enumerate the query or compose it further.
            return q4;
        }




        #endregion

    }
}
