/*
 * Builds a deferred query that joins checks to their debit document lines and projects each match
 * into a CheckViewM4 row. Callers may pass their own check source and filter; otherwise checks
 * come from the context, limited to those whose SahebHesab.IsMySelf is true.
 */
using System;
using System.Linq;
using LinqKit;
using System.Linq.Expressions;

using DataAccessLib.Models;




using LorviTra.Models;

namespace LorviTra.BLL.Check
{
    public partial class Helper :  IDisposable
    {
        public IQueryable<CheckViewM4> GetAsnadePardakhti(DataAccessLib.DataContext _db, IQueryable<CheckM> _Checks = null, Expression<Func<CheckM, Boolean>> Checks_Predicate = null)
        {

            // A null filter becomes an always-true predicate, so the Where calls keep every check.
            if (Checks_Predicate == null)
                Checks_Predicate = PredicateBuilder.True<CheckM>();


            // A supplied _Checks skips the IsMySelf restriction; only the predicate applies to it.
            var q = new
            {


                preCheck = _Checks is null ? (_db.Checks).Where(Checks_Predicate).Where(x => x.SahebHesab.IsMySelf) : (_Checks).Where(Checks_Predicate),

                sanadDetail = _db.SanadDetails ,

               
            };





            Expression<Func<CheckM, long>> keySelector = c => c.ID;
            Expression<Func<SanadDetailM, long>> innerKeySelector = i => i.Check.ID;
            // Inner join on check ID: checks without SanadDetails lines drop out, and a check with
            // several lines yields several rows.
            var qry = q.preCheck.Join(q.sanadDetail, keySelector, innerKeySelector, (check, sanadDetail) => new { r_check = check, r_sanadDetail = sanadDetail });
            var qry2 = qry.Where(r => r.r_sanadDetail.IsBedehkar);

            // Every row gets TypeID 2 and starts unselected.
            return qry2.Select(r => new CheckViewM4  { 
                Check = r.r_check,
                DateDaryaft= r.r_sanadDetail.SanadTitle.DateShamsi,
                TarafHesab = r.r_sanadDetail.Hesab,
                SahebHesab = r.r_check.SahebHesab,
                Bank = r.r_check.SahebHesab.Bank,
                SanadDetail=r.r_sanadDetail,
                IsSelected=false,
                TypeID=2,

            });

        }
    }
}
