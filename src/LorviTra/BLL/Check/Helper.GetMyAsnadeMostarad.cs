/*
 * Builds a deferred query over checks. Each check is matched to its accounting entries up to an
 * optional cutoff date, and only its latest entry is kept. The check becomes an M4 row when that
 * entry is not a debit and its account differs from the bank account linked to the check's owner.
 */
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Linq;
using LinqKit;
using M4 = LorviTra.Models.CheckViewM4;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        /// Null arguments widen the query: no _Checks means checks in _db whose owner IsMySelf, no
        /// _DateShamsi means no cutoff, and no predicate lets every check pass.
        /// </summary>
        public IQueryable<M4> GetMyAsnadeMostarad(DataContext _db, IQueryable<CheckM> _Checks = null,
            string _DateShamsi = null, System.Linq.Expressions.Expression<Func<CheckM, bool>> Checks_Predicate = null)
        {
            // Kept as a query of IDs so the Contains below is folded into the same query.
            var moeinBankhayeMan = CommonStaticMethods.FindHesabhayeMoeinBankha(_db).Select(x => x.ID);
            if (Checks_Predicate == null)
                Checks_Predicate = PredicateBuilder.True<CheckM>();
            // A supplied _Checks is filtered only by the predicate; the IsMySelf filter applies
            // only when reading _db.Checks.
            var checks = _Checks == null ? _db.Checks.Where(Checks_Predicate).Where(c => c.SahebHesab.IsMySelf) : _Checks.Where(Checks_Predicate);
            // The join is inner, so a check with no entry on or before the cutoff yields no row.
            // Ties on DateShamsi fall to the higher SanadTitleID, then the higher detail ID.
            var AsnadeDaryaft = checks.Join(_db.SanadDetails, c => c.ID, d => d.Check.ID, (c, s) => new { r_check = c, r_sanadDetail = s })
                                                .Where(x => _DateShamsi == null || x.r_sanadDetail.SanadTitle.DateShamsi.CompareTo(_DateShamsi) <= 0)
                                                .Select(x => new { r_check = x.r_check, r_sanadDetail = x.r_sanadDetail, MoeinBank = x.r_check.SahebHesab.RelatedHesabs.FirstOrDefault(h => moeinBankhayeMan.Contains(h.ID)) })
                                                .GroupBy(x => x.r_check)
                                                .Select(g => g.OrderByDescending(x => x.r_sanadDetail.SanadTitle.DateShamsi)
                                                              .ThenByDescending(x => x.r_sanadDetail.SanadTitleID)
                                                              .ThenByDescending(x => x.r_sanadDetail.ID)
                                                              .FirstOrDefault())
                                                .Where(x => !x.r_sanadDetail.IsBedehkar && x.r_sanadDetail.Hesab != x.MoeinBank) // baraye zedde ejay
                                                .Select(x => new M4
                                                {
                                                    Check = x.r_check,
                                                    DateDaryaft = x.r_sanadDetail.SanadTitle.DateShamsi,
                                                    TarafHesab = x.r_sanadDetail.Hesab,
                                                    SahebHesab = x.r_check.SahebHesab,
                                                    Bank = x.r_check.SahebHesab.Bank,
                                                    SanadDetail = x.r_sanadDetail,
                                                    IsSelected = false,
                                                    TypeID = 3,
                                                });
            return AsnadeDaryaft;
        }
    }
}
