/*
 * Builds a deferred query over checks whose latest accounting entry credits the bank ledger
 * account linked to the check's account holder. Each check is joined to its voucher lines and
 * grouped, the two newest lines are picked, and the result is projected into CheckViewM4 rows with
 * TypeID 3.
 */
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Linq;

namespace LorviTra.BLL.Check
{
    public partial class Helper:IDisposable
    {
        public IQueryable<CheckViewM4> GetMyAsnadePassShode(DataContext _db, IQueryable<CheckM> _Checks = null)
        {
            var _lstIDHesabhayeMoeinBankha = CommonStaticMethods.FindHesabhayeMoeinBankha(_db).Select(p => p.ID);
            // With no checks passed in, every check whose account holder has IsMySelf set is used.
            _Checks = _Checks ?? _db.Checks.Where(x => x.SahebHesab.IsMySelf);
            var Query1 = (from m in _Checks
                          join n in _db.SanadDetails on m.ID equals n.Check.ID

                          select new
                          {
                              r_check = m,
                              r_sanadDetail = n,
                              HesabMoeinBankID = m.SahebHesab.RelatedHesabs.FirstOrDefault(p => _lstIDHesabhayeMoeinBankha.Contains(p.ID)).ID,

                          }).GroupBy(m => m.r_check);
            var Query22 = (from r1 in Query1
                           select new
                           {
                               // Ordering is newest first by voucher date, then voucher ID, then
                               // line ID, so R1 is the latest line and R2 the one just before it.
                               R1 = r1.OrderByDescending(p => p.r_sanadDetail.SanadTitle.DateShamsi).ThenByDescending(p => p.r_sanadDetail.SanadTitleID).ThenByDescending(p => p.r_sanadDetail.ID).FirstOrDefault(),
                               R2 = r1.OrderByDescending(p => p.r_sanadDetail.SanadTitle.DateShamsi).ThenByDescending(p => p.r_sanadDetail.SanadTitleID).ThenByDescending(p => p.r_sanadDetail.ID).Skip(1).FirstOrDefault()


                           }

                 
                 );
            // A check stays only when its latest line is a credit posted to the holder's bank
            // ledger account.
            var Query2 = (from r1 in Query22
                          where (!(r1.R1.r_sanadDetail.IsBedehkar) && r1.R1.r_sanadDetail.Hesab.ID == r1.R1.HesabMoeinBankID)
                          select r1);

            var query = (from g1 in Query2
                         select new CheckViewM4
                         {
                             // Receipt date, counterparty account and shown voucher line come from
                             // R2, the line before the bank posting.
                             Check = g1.R1.r_check,
                             DateDaryaft = g1.R2.r_sanadDetail.SanadTitle.DateShamsi,
                             TarafHesab = g1.R2.r_sanadDetail.Hesab,
                             SahebHesab = g1.R1.r_check.SahebHesab,
                             Bank = g1.R1.r_check.SahebHesab.Bank,
                             SanadDetail = g1.R2.r_sanadDetail,
                             IsSelected=false,
                             TypeID = 3
                         }

                     );
            // Nothing has run yet; enumerating the query executes it against _db.
            return query;
        }
    }
}
