/*
 * Finds the latest accounting entry (SanadDetails row of check type) for a check, or the date of
 * its latest entry with IsBedehkar false or true. The latest entry is chosen by the SanadTitle's
 * DateShamsi string, then SanadTitleID, then row ID, all descending. The FindCheck overloads match
 * already loaded check views by trimmed serial and bank ID. The private helpers build fresh
 * CheckViewM3 objects, reloading entities from the shared DataContext by ID. Dispose releases that
 * DataContext.
 */
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        public SanadDetailM FindLastActionOfCheck(long _CheckID, long _BeforeSanadID = -1)
        {
            // The default of -1 means no cutoff. Otherwise the cutoff sanad's date string is read
            // once, before the main query runs.
            string beforeSanadDate = _BeforeSanadID != -1 ? DataContext.Sanads.FirstOrDefault(i => i.ID == _BeforeSanadID)?.DateShamsi ?? "" : "";
            // With a cutoff, only entries strictly before that sanad are kept: an earlier date
            // string, or the same date with a smaller SanadTitleID. For cutoff sanad 50, an entry
            // on the same date in sanad 49 is kept and one in sanad 50 is not. The descending sort
            // then picks the latest remaining entry. Hesab and SanadTitle are eagerly loaded so
            // callers can read them. The result is null when no entry matches.
            SanadDetailM result =
            (
                from i in DataContext.SanadDetails.Where(i => i.Type == TypeMojudiat.Check && i.CheckID == _CheckID
                && (_BeforeSanadID == -1 || i.SanadTitle.DateShamsi.CompareTo(beforeSanadDate) < 0 || (i.SanadTitle.DateShamsi.CompareTo(beforeSanadDate) == 0 && i.SanadTitleID < _BeforeSanadID)))
                orderby i.SanadTitle.DateShamsi descending, i.SanadTitleID descending, i.ID descending
                select i
                    ).Include(i => i.Hesab).Include(i => i.SanadTitle).FirstOrDefault();
            return result;
        }
        public string FindAkharinDaryaft(long _CheckID)
        {
            SanadDetailM result =
            (
                from i in DataContext.SanadDetails.Include(i => i.SanadTitle).Where(i => i.Type == TypeMojudiat.Check && i.Check.ID == _CheckID && !i.IsBedehkar)
                orderby i.SanadTitle.DateShamsi descending, i.SanadTitleID descending, i.ID descending
                select i
            ).FirstOrDefault();
            // Returns an empty string when the check has no entry with IsBedehkar false.
            if (result != null)
                return result.SanadTitle.DateShamsi;
            return string.Empty;
        }
        public string FindAkharinPardakht(long _CheckID)
        {
            SanadDetailM result =
            (
                from i in DataContext.SanadDetails.Include(i => i.SanadTitle).Where(i => i.Type == TypeMojudiat.Check && i.Check.ID == _CheckID && i.IsBedehkar)
                orderby i.SanadTitle.DateShamsi descending, i.SanadTitleID descending, i.ID descending
                select i
            ).FirstOrDefault();
            // Same as FindAkharinDaryaft, but for entries with IsBedehkar true.
            if (result != null)
                return result.SanadTitle.DateShamsi;
            return string.Empty;
        }

        public CheckViewM FindCheck(string _ShomarehCheck, BankM _Bank, IEnumerable<CheckViewM> _Checks)
        {
            // Only the input is trimmed. Stored serials are compared as-is with exact,
            // case-sensitive equality, and the first match or null is returned.
            _ShomarehCheck = _ShomarehCheck.Trim();
            return _Checks.Where(s => s.Check.Serial.Equals(_ShomarehCheck) && s.Check.SahebHesab.Bank.ID.Equals(_Bank.ID)).FirstOrDefault();
        }
        public CheckViewM3 FindCheck(string _ShomarehCheck, BankM _Bank, IEnumerable<CheckViewM3> _Checks)
        {
            _ShomarehCheck = _ShomarehCheck.Trim();
            return _Checks.Where(s => s.Check.Serial.Equals(_ShomarehCheck) && s.Check.SahebHesab.Bank.ID.Equals(_Bank.ID)).FirstOrDefault();
        }

        public void Dispose()
        {
            DataContext.Dispose();
        }

        #region Private

        private CheckViewM3 DefaultCheckView(CheckViewM3 ret)
        {
            var newCheck = new CheckViewM3();
            // An ID of 0 means an unsaved check, so a new CheckM is built from trimmed values. Any
            // other ID reloads the stored check and ignores the other fields of ret.Check.
            newCheck.Check = (ret.Check.ID != 0) ? DataContext.Checks.Find(ret.Check.ID) : new CheckM()
            {
                Serial = ret.Check.Serial.Trim(),
                ShenasehSayyadi = ret.Check.ShenasehSayyadi.Trim(),
                TarikhSarResid = ret.Check.TarikhSarResid,
                Fee = ret.Check.Fee,
                SahebHesab = DataContext.HesabhayeBanki.Find(ret.Check.SahebHesab.ID),
                DarVajh = ret.Check.DarVajh,
            };
            newCheck.Sandogh = DataContext.Hesabs.Find(ret.Sandogh.ID);
            newCheck.Tozihat = ret.Tozihat?.Trim() ?? "";
            return newCheck;
        }
        /// <summary>
        /// Same as DefaultCheckView, except that Sandogh is left unset.
        /// </summary>
        private CheckViewM3 USEDefaultCheckView(CheckViewM3 ret)
        {
            var newCheck = new CheckViewM3();
            newCheck.Check = (ret.Check.ID != 0) ? DataContext.Checks.Find(ret.Check.ID) : new CheckM()
            {
                Serial = ret.Check.Serial.Trim(),
                ShenasehSayyadi = ret.Check.ShenasehSayyadi.Trim(),
                TarikhSarResid = ret.Check.TarikhSarResid,
                Fee = ret.Check.Fee,
                SahebHesab = DataContext.HesabhayeBanki.Find(ret.Check.SahebHesab.ID),
                DarVajh = ret.Check.DarVajh,
            };
            newCheck.Tozihat = ret.Tozihat?.Trim() ?? "";
            return newCheck;
        }

        private CheckViewM3 ChapTedadDefaultCheckView(CheckViewM3 ret)
        {
            var newCheck = new CheckViewM3();
            // Always reloads by ID, with no branch for a new check.
            newCheck.Check = DataContext.Checks.Find(ret.Check.ID);
            newCheck.Tozihat = ret.Tozihat?.Trim() ?? "";
            return newCheck;
        }

        private HesabM LaghvDefaultCheckView(CheckViewM3 ret)
        {
            // Uses the Hesab of the check's latest entry, with no cutoff; FindLastActionOfCheck
            // eagerly loads that Hesab.
            return FindLastActionOfCheck(ret.Check.ID).Hesab;
        }

        #endregion
    }
}
