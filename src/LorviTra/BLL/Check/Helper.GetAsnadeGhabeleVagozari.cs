using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DataAccessLib;
using DataAccessLib.Models;
using LorviTra.Models;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        ///     لیست چک هایی که مدیر اجازه دسترسی به آن را دارد
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CheckViewM4> GetAsnadeGhabeleVagozari(DataContext _db,
            IQueryable<CheckM> _Checks = null)
        {
            // Endorsable cheques are the union of three sets: receivable cheques and
            // customer-bounced cheques whose account holder is not the business itself, plus the
            // business's own reclaimed cheques. Each part is materialized before concatenation.
            // Without _Checks, all cheques are the source.
            _Checks = _Checks ?? _db.Checks;
            return GetAsnadeDaryaftani(_db, _Checks: _Checks.Where(u => u.SahebHesab.IsMySelf == false))
                .ToList()
                .Concat(GetAsnadeBargashtiMoshteri(_db,
                    _Checks.Where(u => u.SahebHesab.IsMySelf == false))
                    .ToList())
                .Concat(GetMyAsnadeMostarad(_db, _Checks.Where(u => u.SahebHesab.IsMySelf)).ToList());
        }

        /// <summary>
        ///     لیست چک هایی که به یک جساب واریز شده در آستانه و جاری
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CheckViewM4> GetAsnadeGhabeleEsterdadYaOudat(DataContext _db, bool _IsEsterdad, HesabM _HesabM,
            IQueryable<CheckM> _Checks = null)
        {
            // Reclaim works from issued cheques; return works from received cheques. Both keep
            // only cheques deposited to _HesabM. Without _Checks, all cheques are the source.
            _Checks = _Checks ?? _db.Checks;
            if (_IsEsterdad)
            {
                // A cheque qualifies only if it is in the source set, is tied to the account, and
                // has a current state in one of the listed state lists. A cheque matching several
                // state lists yields one row per match, which Distinct collapses.
                return (
                    from Checks in _Checks.ToList()
                    join checkViewM in GetAsnadePardakhti(_db, _Checks, null).ToList()
                            .Where(u => u.TarafHesab.ID == _HesabM.ID)
                        on Checks.ID equals checkViewM.Check.ID
                    join stateViewM in GetAsnadePardakhtani(_db, _Checks, null, null).ToList()
                            .Concat(GetAsnadeDarJaryaneVosul(_db, _Checks, null).ToList())
                            .Concat(GetAsnadeVagozarShode(_db, _Checks).ToList())
                        on Checks.ID equals stateViewM.Check.ID
                    select checkViewM
                ).ToList()
                .Distinct();
            }

            // -1L and the null arguments are passed through unchanged to the state queries.
            return
                (
                    from Checks in _Checks.ToList()
                    join checkViewM in GetAsnadeDaryafti(_db, -1L, _Checks, null).ToList()
                            .Where(u => u.TarafHesab.ID == _HesabM.ID)
                        on Checks.ID equals checkViewM.Check.ID
                    join stateViewM in GetAsnadeDaryaftani(_db, -1L, _Checks, null, null).ToList()
                            .Concat(GetAsnadeBargashtiMoshteri(_db, _Checks, -1L, null, null).ToList())
                            .Concat(GetMyAsnadeMostarad(_db, _Checks, null, null).ToList())
                        on Checks.ID equals stateViewM.Check.ID
                    select checkViewM
                ).ToList()
                .Distinct();
        }
    }
}
