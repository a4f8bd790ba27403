/*
 * Builds a deferred query that pairs each cheque with its voucher lines, keeps the latest line per
 * cheque, and returns only cheques whose latest line debits a bank ledger account, projected as
 * view rows with TypeID 2.
 */
using LorviTra.Models;
using DataAccessLib.Models;
using System;
using System.Linq;
using System.Linq.Expressions;
using DataAccessLib;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        /// Returns an unexecuted query over cheques whose latest voucher line is a debit to a
        /// bank's balance account. Passing null uses every cheque whose account holder is not the
        /// business itself.
        /// </summary>
        public IQueryable<CheckViewM4> GetAsnadeVosulShode(DataContext _db, IQueryable<CheckM> _Checks = null)
        {
            IQueryable<CheckM> Checks = _Checks;
            // A caller-supplied set is used as given, so the IsMySelf filter applies only to the
            // default set.
            if (_Checks == null)
                Checks = _db.Checks.Where(a => !a.SahebHesab.IsMySelf);

            // Selecting only IDs keeps this a query, so Contains below can be evaluated inside the
            // same query.
            var _HesabhayeMoeinBankha = CommonStaticMethods.FindHesabhayeMoeinBankha(_db).Select(x => x.ID);
            // The inner join drops cheques with no voucher lines. Same-date lines are ordered by
            // title ID, then line ID, so the latest line is deterministic.
            var query = Checks
                .Join(_db.SanadDetails, c => c.ID, sd => sd.Check.ID, (c, sd) => new {r_check = c, r_sanadDetail = sd})
                .GroupBy(j => j.r_check)
                .Select(g => g.OrderByDescending(j => j.r_sanadDetail.SanadTitle.DateShamsi).ThenByDescending(j => j.r_sanadDetail.SanadTitleID).ThenByDescending(j => j.r_sanadDetail.ID).FirstOrDefault())
                .Where(j => j.r_sanadDetail.IsBedehkar && _HesabhayeMoeinBankha.Contains(j.r_sanadDetail.Hesab.ID))
                .Select(j => new CheckViewM4
                {
                    Check = j.r_check,
                    DateDaryaft = j.r_sanadDetail.SanadTitle.DateShamsi,
                    TarafHesab = j.r_sanadDetail.Hesab,
                    SahebHesab = j.r_check.SahebHesab,
                    Bank = j.r_check.SahebHesab.Bank,
                    SanadDetail = j.r_sanadDetail,
                    IsSelected = false,
                    TypeID = 2
                });

            // Nothing runs until enumeration, so _db must stay usable until then.
            return query;
        }
    }
}
