/*
 * Looks up checks through DataContext and turns the entries that touch one check into
 * CheckTransactionM lists, taken either from SanadDetails rows or from CheckHistories rows. Both
 * lists share one shape and one label rule, so callers can show them alike.
 */
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        public CheckM FindCheck(long _CheckID)
        {
            // Eagerly loads SahebHesab, its Bank and DefaultTemplate with the check; returns null
            // when no ID matches.
            return DataContext.Checks
                .Include(p => p.SahebHesab.Bank.DefaultTemplate)
                .Where(p => p.ID == _CheckID)
                .FirstOrDefault();
        }


        public CheckM FindCheck(string _ShomarehCheck, BankM _Bank)
        {
            // Trimming keeps stray spaces from breaking the match; a null serial or bank throws
            // here.
            _ShomarehCheck = _ShomarehCheck.Trim();

            return DataContext.Checks
                .Include(p => p.SahebHesab.Bank.DefaultTemplate)
                .Where(p => p.Serial == _ShomarehCheck && p.SahebHesab.Bank.ID == _Bank.ID)
                .FirstOrDefault();
        }


        public CheckTransactionM[] FetchCheckTransaction(CheckM _Check)
        {
            // Ordering by date, then SanadTitleID, then ID keeps entries on one date in a fixed
            // order; Sharh takes one of two labels by IsBedehkar.
            return DataContext.SanadDetails.Include(p => p.Hesab)
            .Include(p => p.SanadTitle)
            .Where(p => p.Type == TypeMojudiat.Check && p.Check.ID == _Check.ID)
            .OrderBy(p => p.SanadTitle.DateShamsi)
            .ThenBy(p => p.SanadTitleID)
            .ThenBy(p => p.ID)
            .Select(p => new CheckTransactionM
            {
                Date = p.SanadTitle.DateShamsi,
                Hesab = p.Hesab,
                Sharh = p.IsBedehkar ? "برداشت" : "واریز",
                SanadDetail = p,
                SanadID = p.SanadTitle.SanadID,
                Tozihat = p.Tozihat
            })
            .ToList()
           .ToArray();
        }

        public CheckTransactionM[] FetchOldCheckTransaction(CheckM _Check)
        {
            // History rows have no SanadDetail, so it stays null and Tozihat gets a fixed label;
            // ties on date and SanadTitleID have no further ordering.
            return DataContext.CheckHistories.Include(p => p.Hesab).Where(p => p.CheckID == _Check.ID)
                .OrderBy(p => p.DateShamsi)
                .ThenBy(p => p.SanadTitleID)
                .Select(p => new CheckTransactionM
                {
                    Date = p.DateShamsi,
                    Hesab = p.Hesab,
                    Sharh = p.IsBedehkar ? "برداشت" : "واریز",
                    SanadDetail = null,
                    SanadID = p.SanadID,
                    Tozihat = "انتقال اطلاعات",
                })
                .ToList()
                .ToArray();
        }
    }
}
