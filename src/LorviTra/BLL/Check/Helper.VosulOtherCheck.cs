/*
 * Records the collection, or the move back to the received-checks account, of a check received
 * from a customer as a balanced accounting voucher, and lists checks that fall due soon.
 * VosulOtherCheck reloads the check and accounts from DataContext and validates the date. It picks
 * the credited account from the check's last action, then rewrites every voucher line and saves
 * them inside one database transaction. A new voucher is made when _editableSanadID is -1;
 * otherwise that voucher is rewritten. Each failure path returns false with SanadID -1, an empty
 * voucher number and an ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using LorviTra.Models;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        #region Veziat check

        public bool VosulOtherCheck(string DateShamsi, CheckM Check, string Tozihat, HesabM HesabForVariz,
            bool IsDarJaryan, decimal _karmozd, HesabM HesabBestankarKarmozd, long _editableSanadID,
            out long SanadID, out string ShomarehSanad, out string ErrorMessage,
            UserM _CurrentUser)
        {
            // The account holder's Bank is included so the fee descriptions further down can read
            // Bank.Name.
            Check = DataContext.Checks.Include(x => x.SahebHesab.Bank).FirstOrDefault(x => x.ID == Check.ID);
            HesabForVariz = DataContext.Hesabs.Find(HesabForVariz.ID);
            // The check's last action, skipping the voucher being edited, decides which account is
            // credited in both branches below.
            SanadDetailM LastActionOfCheck = FindLastActionOfCheck(Check.ID, _editableSanadID);
            HesabM HesabForVosul = null;
            if (_editableSanadID != -1)
            {
                List<SanadDetailM> SanadDetailRelateds =
                    DataContext.SanadDetails.Where(x => x.CheckID == Check.ID).Include(x => x.Hesab).Include(x => x.SanadTitle)
                        .ToList();
                // The "latest" other voucher is the one with the highest header ID, not the latest
                // date. The dates are compared as strings, character by character, so they only
                // order correctly when both use the same fixed-width format.
                string DateMax = SanadDetailRelateds.Where(x => x.SanadTitle.ID != _editableSanadID)
                                     .OrderByDescending(x => x.SanadTitle.ID)
                                     .FirstOrDefault()?.SanadTitle.DateShamsi ?? "";
                // When editing, the new date must not come before the date of the highest-ID other
                // voucher for this check.
                if (!string.IsNullOrWhiteSpace(DateMax) && DateShamsi.CompareTo(DateMax) < 0)
                {
                    ErrorMessage = "تاریخ جدید کوچکتر از تاریخ سند " + DateShamsi + " > " + DateMax + " با شماره سند " +
                                   SanadDetailRelateds.Where(x => x.SanadTitle.ID != _editableSanadID)
                                       .OrderByDescending(x => x.SanadTitle.ID)
                                       .FirstOrDefault()?.SanadTitle.SanadID + ")";
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }

                string DateMin = SanadDetailRelateds.Where(x => x.SanadTitle.ID != _editableSanadID)
                                     .OrderBy(x => x.SanadTitle.ID)
                                     .FirstOrDefault()?.SanadTitle.DateShamsi ?? "";
                // The new date must also not come after the date of the lowest-ID other voucher.
                // With no other vouchers, both DateMax and DateMin are empty, so both tests are
                // skipped.
                if (!string.IsNullOrWhiteSpace(DateMin) && DateShamsi.CompareTo(DateMin) > 0)
                {
                    ErrorMessage = "تاریخ جدید بزرگتر از تاریخ سند " + DateShamsi + " < " + DateMin + " با شماره سند " +
                                   SanadDetailRelateds.Where(x => x.SanadTitle.ID != _editableSanadID)
                                       .OrderBy(x => x.SanadTitle.ID)
                                       .FirstOrDefault()?.SanadTitle.SanadID + ")";
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }

            if (IsDarJaryan)
            {
                // The CanVosulOtherCheck rule is checked only for new vouchers. Edits rely on the
                // date-range checks above.
                if (_editableSanadID == -1 && !CanVosulOtherCheck(Check, DateShamsi, -1, out ErrorMessage))
                {
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }

                // In the in-collection case, the credit goes back to the account on the check's
                // last action line.
                HesabForVosul = LastActionOfCheck.Hesab;
            }

            if (!IsDarJaryan)
            {
                if (_editableSanadID == -1 && !CanSetOtherCheckToNaghd(Check, DateShamsi, -1, out ErrorMessage))
                {
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }

                // Otherwise the credit goes to the returned-checks account if the last action was
                // a return, and to the received-checks account if it was not.
                HesabForVosul = CommonStaticMethods.IsBargasht(LastActionOfCheck)
                    ? CommonStaticMethods.FindHesabAsnadeBargashtiMoshtery(DataContext)
                    : CommonStaticMethods.FindHesabAsnadeDaryaftiMoshtery(DataContext);
            }

            // Only the normalised date is stored. The validation above used the raw input.
            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);
            using (var sqlTransaction = DataContext.Database.BeginTransaction())
            {
                SanadM sanad;
                if (_editableSanadID == -1)
                {
                    sanad = new SanadM(); sanad.FormType = FormTypeE.VosulCheckMoshteri;
                    sanad.IsManual = false; sanad.Details = new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>();
                    sanad.IsMovazeneh = true;
                }
                else
                    sanad = DataContext.Sanads.Include(x => x.Details).FirstOrDefault(x => x.ID == _editableSanadID);

                sanad.DateShamsi = DateShamsi;
                sanad.Tozihat = Tozihat?.Trim();
                // Every old line is removed before new ones are built. For a new voucher the
                // collection is empty, so nothing is removed.
                DataContext.SanadDetails.RemoveRange(sanad.Details);
                // Only this debit line carries the Check and is typed as Check, tying the voucher
                // to the check's history.
                sanad.Details.Add(new SanadDetailM
                {
                    Fee = Check.Fee,
                    Hesab = HesabForVariz,
                    IsBedehkar = true,
                    Check = Check,
                    Tozihat = Tozihat?.Trim(),
                    Type = TypeMojudiat.Check,
                    OrderID = 1
                });
                // The credit uses the same Fee as the debit, so the pair balances, matching
                // IsMovazeneh.
                sanad.Details.Add(new SanadDetailM
                {
                    Fee = Check.Fee,
                    Hesab = HesabForVosul,
                    IsBedehkar = false,
                    Type = TypeMojudiat.None,
                    Tozihat = Tozihat?.Trim(),
                    OrderID = 1
                });

                // The fee pair is added only for a positive fee. OrderID 2 keeps it apart from the
                // check pair, and both sides use the same amount.
                if (_karmozd > 0)
                {
                    sanad.Details.Add(new SanadDetailM
                    {
                        Fee = _karmozd,
                        Hesab = DataContext.Hesabs.FirstOrDefault(x => x.Code == "840101"),
                        IsBedehkar = true,
                        Type = TypeMojudiat.None,
                        Tozihat = "هزینه کارمزد چک شماره " + Check.Serial + " بانک " + Check.SahebHesab.Bank.Name,
                        OrderID = 2
                    });
                    sanad.Details.Add(new SanadDetailM
                    {
                        Fee = _karmozd,
                        Hesab = DataContext.Hesabs.Find(HesabBestankarKarmozd.ID),
                        IsBedehkar = false,
                        Tozihat = "هزینه کارمزد چک شماره " + Check.Serial + " بانک " + Check.SahebHesab.Bank.Name,
                        Type = TypeMojudiat.None,
                        OrderID = 2
                    });
                }

                // Only a new voucher needs Add, because an edited one is already tracked.
                if (_editableSanadID == -1)
                    DataContext.Sanads.Add(sanad);

                try
                {
                    // When there is no user, 0 is passed. Commit runs only after a successful
                    // save, and sanad.ID is read after the save so that it holds the stored ID.
                    DataContext.SaveChanges(_CurrentUser?.ID ?? 0);
                    sqlTransaction.Commit();
                    SanadID = sanad.ID;
                    ShomarehSanad = sanad.SanadID;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception e)
                {
                    // The failed changes are discarded together with the transaction, and the
                    // exception text is returned as the error.
                    DataContext.RejectChanges(sqlTransaction);
                    ErrorMessage = e.Message;
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }
        }

        #endregion

        #region Checkhayeh Nazdik Be Tarikheh Sar Resid

        /// <summary>
        /// Merges the in-collection, receivable and payable check lists and keeps those due on or
        /// before today plus _Days. CompareTo returns -1, 0 or 1, so != 1 means "not later". For
        /// example, with _Days 7, checks due within seven days, and overdue ones, are kept. Results
        /// are sorted latest due first, then by TypeID, then by Serial.
        /// </summary>
        public List<CheckViewM4> GetCheckhayeNazdikBeTarikhSarResid(int _Days)
        {
            var tarikh = DateHelper.AddDaysToDate(DateHelper.GetCurrentDateShamsi(), _Days);
            return GetAsnadeDarJaryaneVosul(DataContext).Concat(GetAsnadeDaryaftani(DataContext, -1))
                .Concat(GetAsnadePardakhtani(DataContext))
                .Where(x => x.Check.TarikhSarResid.CompareTo(tarikh) != 1)
                .OrderByDescending(x => x.Check.TarikhSarResid).ThenBy(x => x.TypeID).ThenBy(x => x.Check.Serial)
                .ToList();
        }

        #endregion
    }
}
