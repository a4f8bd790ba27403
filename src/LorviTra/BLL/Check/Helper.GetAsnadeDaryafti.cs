/*
 * Queries received checks by joining them to their non-debit voucher lines and projecting each
 * pair into a view row.
 */
using System;
using System.Linq;
using LinqKit;
using System.Linq.Expressions;
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        /// A _HesabID of -1 matches any account, and a null predicate matches every check.
        /// </summary>
        public IQueryable<CheckViewM4> GetAsnadeDaryafti(DataContext _db, long _HesabID = -1, IQueryable<CheckM> _Checks = null, Expression<Func<CheckM, bool>> Checks_Predicate = null)
        {
            if (Checks_Predicate == null)
            {
                Checks_Predicate = PredicateBuilder.True<CheckM>();
            }
            var Checks = _Checks != null ? _Checks.Where(Checks_Predicate) : null;
            if (Checks == null)
            {
                // Without a supplied source, checks come from the context, dropping those whose
                // holder is marked as oneself.
                Checks = _db.Checks.Where(Checks_Predicate).Where(i => !(i.SahebHesab.IsMySelf));
            }
            // A check with two matching voucher lines yields two rows.
            var list = Checks.Join(_db.SanadDetails, i => i.ID, j => j.Check.ID, (c, s) => new { r_check = c, r_sanadDetail = s }).Where(i => !i.r_sanadDetail.IsBedehkar && (_HesabID == -1 || i.r_sanadDetail.HesabID == _HesabID));
            // TypeID is fixed at 1 and IsSelected starts false.
            return list.Select(i => new CheckViewM4()
            {
                Check = i.r_check,
                DateDaryaft = i.r_sanadDetail.SanadTitle.DateShamsi,
                TarafHesab = i.r_sanadDetail.Hesab,
                SahebHesab = i.r_check.SahebHesab,
                Bank = i.r_check.SahebHesab.Bank,
                SanadDetail = i.r_sanadDetail,
                IsSelected = false,
                TypeID = 1,
            });
        }
    }
}
