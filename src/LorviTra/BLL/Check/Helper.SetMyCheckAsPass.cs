/*
 * Builds and saves one automatically generated SanadM per call from cheques: either
 * `PassCheckKhodeman` (a batch or a single cheque found by ID) or `VosulCheckMoshteri` (a batch).
 * Each method first validates every cheque with `CanPassMyCheck` or `CanVosulOtherCheck` and
 * returns false before touching the database if one fails. It then opens a transaction on
 * `DataContext`, adds detail lines that pair a per-account total line with one line per cheque,
 * and adds the Sanad. Finally it saves with the current user's ID and commits. On a save failure
 * `RejectChanges` receives the open transaction and the out values fall back to -1 and an empty
 * string; on success they carry `Sanad.ID` and `Sanad.SanadID`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using LorviTra.Models;
using CommonLib;
using DataAccessLib.Models;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        /// ایجاد سند پاس چک خودمان
        /// </summary>
        public bool SetMyCheckAsPass(string _DateShamsi, IEnumerable<CheckViewM3> Checks, out long SanadID, out string ShomarehSanad, bool _MergeSanad, out string ErrorMessage, UserM _CurrentUser)
        {
            // The date is normalized before validation, so `CanPassMyCheck` and the saved Sanad
            // both see the corrected form.
            _DateShamsi = DateHelper.CorrectShamsiDateFormat(_DateShamsi);
            foreach (var item in Checks)
            {
                // Validation stops at the first failing cheque, whose message becomes
                // `ErrorMessage`; no transaction exists yet, so nothing is written.
                if (!CanPassMyCheck(item.Check,_DateShamsi, -1, out ErrorMessage))
                {
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }
            // Materializing into a list makes the later `Sum` and `GroupBy` passes enumerate the
            // same items instead of re-running a deferred query.
            Checks = Checks.Select(p => p).ToList();
            using (var tr = DataContext.Database.BeginTransaction())
            {
                SanadM Sanad = null;
                if (Sanad == null)
                {
                    Sanad = new SanadM()
                    {
                        FormType = DataAccessLib.Models.FormTypeE.PassCheckKhodeman,
                        DateShamsi = _DateShamsi,
                        IsManual = false,
                        Details = new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>(),
                        IsMovazeneh = true,
                        Tozihat = "شرح به صورت اتوماتیک تولید شده می باشد : " + _DateShamsi,
                    };
                }
                // `OrderID` links each bank's total line to that bank's cheque lines, which reuse
                // the same value.
                int OrderID = 1;
                // `DefaultIfEmpty(0)` makes an empty batch sum to 0, so no detail lines are built,
                // yet the Sanad is still added and saved below.
                if (Checks.Select(p => p.Check.Fee).DefaultIfEmpty(0).Sum() > 0)
                {
                    var Banks = CommonStaticMethods.FindHesabhayeAsnadePardakhtaniBankha(DataContext);
                    HesabM Bank = null;
                    var BanksMoein = CommonStaticMethods.FindHesabhayeMoeinBankha(DataContext);
                    SanadDetailM SanadDetail_Totale_Bank = null;
                    // Cheques are grouped by their `SahebHesab` entity, and the group key's `ID`
                    // selects the matching account from `Banks`.
                    foreach (var BhCG in Checks.GroupBy(p => p.Check.SahebHesab))
                    {
                        // `First` throws when no account has this `RelatedHesabBankiID`; this
                        // happens outside the try block, so the exception leaves the method
                        // instead of becoming `ErrorMessage`.
                        Bank = Banks.First(p => p.RelatedHesabBankiID == BhCG.Key.ID);
                        SanadDetail_Totale_Bank = Sanad.Details.FirstOrDefault(o => o.HesabID == Bank.ID);
                        if (SanadDetail_Totale_Bank == null)
                        {
                            // The new line takes the highest existing `OrderID` plus one. For
                            // example, lines numbered 1 and 2 give 3, and an empty `Details` gives
                            // 1.
                            OrderID = Sanad.Details.Count == 0 ? 1 : Sanad.Details.OrderByDescending(p => p.OrderID).First().OrderID + 1;
                            // One `IsBedehkar`-true line per bank carries the group's total. For
                            // example, cheques of 100 and 250 give 350.
                            Sanad.Details.Add(new SanadDetailM()
                            {
                                Fee = BhCG.Select(p => p.Check.Fee).DefaultIfEmpty(0).Sum(),
                                Hesab = Bank,
                                IsBedehkar = true,
                                Type = TypeMojudiat.None,
                                Tozihat = "شرح به صورت اتوماتیک تولید شده می باشد : " + _DateShamsi,
                                OrderID = OrderID
                            });
                        }
                        else
                        {
                            // When the bank already has a total line, the group's sum is added to
                            // it rather than creating a second line for the same account.
                            SanadDetail_Totale_Bank.Fee += BhCG.Select(p => p.Check.Fee).DefaultIfEmpty(0).Sum();
                        }
                        foreach (var item in BhCG)
                        {
                            // Each cheque gets its own `IsBedehkar`-false line on the `BanksMoein`
                            // account for its `SahebHesabID`, holding the `Check` reference and
                            // the item's `Tozihat`. In the 100 and 250 example, these lines offset
                            // the 350 total.
                            Sanad.Details.Add(new SanadDetailM()
                            {
                                Fee = item.Check.Fee,
                                Hesab = BanksMoein.First(o => o.RelatedHesabBankiID == item.Check.SahebHesabID),
                                IsBedehkar = false,
                                Check = item.Check,
                                Tozihat = item.Tozihat,
                                Type = TypeMojudiat.Check,
                                OrderID = SanadDetail_Totale_Bank == null ? OrderID : SanadDetail_Totale_Bank.OrderID
                            });
                        }
                    }
                }
                // A freshly constructed Sanad is `Detached`, and `Add` also marks the `Details`
                // graph reachable from it as added.
                if (DataContext.Entry(Sanad).State == EntityState.Detached)
                {
                    DataContext.Sanads.Add(Sanad);
                }
                try
                {
                    // The `SaveChanges` overload takes a user ID, using 0 when there is no current
                    // user. The Sanad's identifiers are read only after the save succeeds.
                    DataContext.SaveChanges(_CurrentUser?.ID ?? 0);
                    tr.Commit();
                    SanadID = Sanad.ID;
                    ShomarehSanad = Sanad.SanadID;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ee)
                {
                    // `RejectChanges` is given the transaction so the failed save's tracked
                    // changes and the transaction are dealt with together before returning false.
                    DataContext.RejectChanges(tr);
                    ErrorMessage = ee.Message;
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }
        }


        /// <summary>
        /// ایجاد سند پاس چک خودمان
        /// </summary>
        public bool SetMyCheckAsPass(string _DateShamsi, long CheckID,string Tozihat, out long SanadID, out string ShomarehSanad, bool _MergeSanad, out string ErrorMessage, UserM _CurrentUser)
        {
            _DateShamsi = DateHelper.CorrectShamsiDateFormat(_DateShamsi);
            // The cheque loaded by `CheckID` goes straight to `CanPassMyCheck`, which decides
            // whether it may be passed on this date.
            var MyCheck = FindCheck(CheckID);
            if (!CanPassMyCheck(MyCheck, _DateShamsi, -1, out ErrorMessage))
            {
                SanadID = -1;
                ShomarehSanad = "";
                return false;
            }
            using (var tr = DataContext.Database.BeginTransaction())
            {
                SanadM Sanad = null;
                if (Sanad == null)
                {
                    Sanad = new SanadM()
                    {
                        FormType = DataAccessLib.Models.FormTypeE.PassCheckKhodeman,
                        DateShamsi = _DateShamsi,
                        IsManual = false,
                        Details = new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>(),
                        IsMovazeneh = true,
                        Tozihat = "شرح به صورت اتوماتیک تولید شده می باشد : " + _DateShamsi,
                    };
                }

                int OrderID = 1;

                var Banks = CommonStaticMethods.FindHesabhayeAsnadePardakhtaniBankha(DataContext);
                HesabM Bank = null;
                var BanksMoein = CommonStaticMethods.FindHesabhayeMoeinBankha(DataContext);
                SanadDetailM SanadDetail_Totale_Bank = null;
                
                // `First` throws when no account is linked to the cheque's `SahebHesabID`, before
                // the try block.
                Bank = Banks.First(p => p.RelatedHesabBankiID == MyCheck.SahebHesabID);
                // `Details` is still empty at this point, so no line is found and the line below
                // receives `OrderID` 1.
                SanadDetail_Totale_Bank = Sanad.Details.FirstOrDefault(o => o.HesabID == Bank.ID);
                if (SanadDetail_Totale_Bank == null)
                {
                    OrderID = Sanad.Details.Count == 0 ? 1 : Sanad.Details.OrderByDescending(p => p.OrderID).First().OrderID + 1;
                    // The total line carries just this cheque's fee and the generated description,
                    // while the cheque line below uses the caller's `Tozihat`.
                    Sanad.Details.Add(new SanadDetailM()
                    {
                        Fee = MyCheck.Fee,
                        Hesab = Bank,
                        IsBedehkar = true,
                        Type = TypeMojudiat.None,
                        Tozihat = "شرح به صورت اتوماتیک تولید شده می باشد : " + _DateShamsi,
                        OrderID = OrderID,
                        
                    });
                }
                else
                {
                    SanadDetail_Totale_Bank.Fee += MyCheck.Fee;
                }
                // Both lines share one `OrderID` and the same fee, so the Sanad holds one
                // `IsBedehkar`-true line and one `IsBedehkar`-false line of equal amount.
                Sanad.Details.Add(new SanadDetailM()
                {
                    Fee = MyCheck.Fee,
                    Hesab = BanksMoein.First(o => o.RelatedHesabBankiID == MyCheck.SahebHesabID),
                    IsBedehkar = false,
                    Check = MyCheck,
                    Tozihat = Tozihat,
                    Type = TypeMojudiat.Check,
                    OrderID = SanadDetail_Totale_Bank == null ? OrderID : SanadDetail_Totale_Bank.OrderID
                });
                
                if (DataContext.Entry(Sanad).State == EntityState.Detached)
                {
                    DataContext.Sanads.Add(Sanad);
                }
                try
                {
                    DataContext.SaveChanges(_CurrentUser?.ID ?? 0);
                    tr.Commit();
                    SanadID = Sanad.ID;
                    ShomarehSanad = Sanad.SanadID;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ee)
                {
                    DataContext.RejectChanges(tr);
                    ErrorMessage = ee.Message;
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }
        }


        /// <summary>
        /// ایجاد سند وصول چکهای مشتری
        /// </summary>
        public bool VosulOtherChecks(string DateShamsi, IEnumerable<CheckViewM3> Checks, out long SanadID, out string ShomarehSanad, bool _MergeSanad, out string ErrorMessage, UserM _CurrentUser)
        {
            // The first cheque rejected by `CanVosulOtherCheck` ends the call with its message,
            // and no transaction is opened.
            foreach (var item in Checks)
            {
                if (!CanVosulOtherCheck(item.Check, DateShamsi, -1, out ErrorMessage))
                {
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }
            Checks = Checks.Select(p => p).ToList();
            DateShamsi = CommonLib.DateHelper.CorrectShamsiDateFormat(DateShamsi);
            using (var tr = DataContext.Database.BeginTransaction())
            {
                SanadM Sanad = new SanadM()
                {
                    FormType = DataAccessLib.Models.FormTypeE.VosulCheckMoshteri,
                    DateShamsi = DateShamsi,
                    IsManual = false,
                    Details = new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>(),
                    IsMovazeneh = true,
                    Tozihat = "شرح به صورت اتوماتیک تولید شده می باشد : " + DateShamsi,
                };
                var BanksMoein = CommonStaticMethods.FindHesabhayeMoeinBankha(DataContext);
                // The counter starts at 0 and is incremented once per group, so the first group's
                // lines get 1 and the second group's get 2.
                int OrderID = 0;
                if (Checks.Select(p => p.Check.Fee).DefaultIfEmpty(0).Sum() > 0)
                {
                    // Cheques are grouped by the account of each one's latest voucher line. That
                    // account receives the credit total, while the debit lines go to the bank's
                    // subsidiary account.
                    foreach (var BhCG in Checks.GroupBy(c => FindLastActionOfCheck(c.Check.ID).Hesab))
                    {
                        OrderID++;
                        // The debit account is found by the group key's bank account, and First
                        // throws if it is missing.
                        var OwnerBank = BanksMoein.First(p => p.RelatedHesabBankiID == BhCG.Key.RelatedHesabBankiID);
                        // The lookup matches `HesabID` against lines already added to this Sanad
                        // to find an existing total for the group's account.
                        var SanadDetail_Totale_OwnerBank = Sanad.Details.FirstOrDefault(o => o.HesabID == BhCG.Key.ID);
                        foreach (var item in BhCG)
                        {
                            // In this method each cheque's `IsBedehkar`-true line is added before
                            // its group's total, the reverse of the pass methods above.
                            Sanad.Details.Add(new SanadDetailM()
                            {
                                Fee = item.Check.Fee,
                                Hesab = OwnerBank,
                                IsBedehkar = true,
                                Check = item.Check,
                                Tozihat = item.Tozihat,
                                Type = TypeMojudiat.Check,
                                OrderID = SanadDetail_Totale_OwnerBank == null ? OrderID : SanadDetail_Totale_OwnerBank.OrderID
                            });
                        }
                        // The total is an `IsBedehkar`-false line on the group key's account equal
                        // to the group's fee sum. For example, cheques of 100 and 250 give 350
                        // against the two cheque lines.
                        if (SanadDetail_Totale_OwnerBank == null)
                        {
                            SanadDetail_Totale_OwnerBank = new SanadDetailM()
                            {
                                Fee = BhCG.Select(p => p.Check.Fee).DefaultIfEmpty(0).Sum(),
                                Hesab = BhCG.Key,
                                IsBedehkar = false,
                                Type = TypeMojudiat.None,
                                Tozihat = "شرح به صورت اتوماتیک تولید شده می باشد : " + DateShamsi,
                                OrderID = OrderID,

                            };
                            Sanad.Details.Add(SanadDetail_Totale_OwnerBank);
                        }
                        else
                        {
                            // An existing total for the same account is increased by this group's
                            // sum instead of adding a duplicate line.
                            SanadDetail_Totale_OwnerBank.Fee += BhCG.Select(p => p.Check.Fee).DefaultIfEmpty(0).Sum();
                        }
                    }
                }
                // The Sanad is always built fresh in this method, so it is added without checking
                // its entry state.
                DataContext.Sanads.Add(Sanad);
                try
                {
                    DataContext.SaveChanges(_CurrentUser?.ID ?? 0);
                    tr.Commit();
                    SanadID = Sanad.ID;
                    ShomarehSanad = Sanad.SanadID;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ee)
                {
                    DataContext.RejectChanges(tr);
                    ErrorMessage = ee.Message;
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }
        }
    }
}
