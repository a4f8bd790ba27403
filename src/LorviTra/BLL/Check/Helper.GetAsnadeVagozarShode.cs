/*
 * Builds a deferred query that joins checks to the SanadDetails rows that reference them, keeps
 * only rows flagged IsBedehkar, and projects each pair into a CheckViewM4.
 */
using System.Linq;
using LorviTra.Models;
using DataAccessLib;
using System;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {

        /// <summary>
        /// When _Checks is null, the query starts from every check whose SahebHesab has IsMySelf
        /// false. A supplied query is used as given, without that filter. Nothing runs against _db
        /// until the caller enumerates the result.
        /// </summary>
        public IQueryable<CheckViewM4> GetAsnadeVagozarShode(DataContext _db, IQueryable<DataAccessLib.Models.CheckM> _Checks = null)
        {
            // Because this is an inner join, a check with no matching SanadDetails row drops out,
            // and a check referenced by two flagged rows yields two results. Every row starts with
            // IsSelected false and TypeID 2.
            return (_Checks ?? _db.Checks.Where(f => f.SahebHesab.IsMySelf == false)).Join(_db.SanadDetails, c => c.ID, s => s.Check.ID, (c, s) => new { r_check = c, r_sanadDetail = s })
                                                   .Where(f => f.r_sanadDetail.IsBedehkar)
                                                   .Select(f => new CheckViewM4
                                                   {
                                                       Check = f.r_check,
                                                       DateDaryaft = f.r_sanadDetail.SanadTitle.DateShamsi,
                                                       TarafHesab = f.r_sanadDetail.Hesab,
                                                       SahebHesab = f.r_check.SahebHesab,
                                                       Bank = f.r_check.SahebHesab.Bank,
                                                       SanadDetail = f.r_sanadDetail,
                                                       IsSelected = false,
                                                       TypeID = 2
                                                   });
        }
    }
}
