/*
 * Builds and saves accounting vouchers (SanadM) that record cheques being cashed, both customer
 * cheques taken into a cash account and the company's own cheques. Each public posting method
 * first validates every cheque and stops at the first one rejected. It then opens a transaction on
 * DataContext, builds debit and credit detail rows grouped by OrderID, saves under the current
 * user's ID and commits. A save exception is rolled back through RejectChanges and reported
 * through the out parameters. SetMyCheckAzNaghd calls SetMyCheckAsPass inside its transaction to
 * append more rows to the same voucher, and SetMyCheckAsPass itself never saves.
 */
using LorviTra.Models;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.Check
{
    /// <summary>
    /// برای استفاده بهینه تراکنش ها ، می توان کل این متد را در یک تراکنش اجرا کرد
    /// </summary>

    public partial class Helper : IDisposable
    {
        /// <summary>
        /// Cashes customer cheques into the Sandogh account. Returns true with the new voucher's ID
        /// and number, or false with SanadID -1, an empty number and an error message. Validation
        /// runs before the transaction opens, so a rejected cheque leaves the database untouched.
        /// </summary>
        public bool SetOtherCheckAsNaghd(string DateShamsi, IEnumerable<CheckViewM> Checks, HesabM Sandogh, string Tozihat, out long SanadID, out string ShomarehSanad, bool _MergeSanad, out string ErrorMessage, UserM _CurrentUser)
        {
            var hsabSandogh = Sandogh;
            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);

            foreach (var VARIABLE in Checks)
            {
                var check = VARIABLE;
                // Reloads the cheque together with its bank account and bank, and stores it back
                // into the view. The rows built later read the cheque through this same view
                // object.
                check.Check = DataContext.Checks.Include(x => x.SahebHesab.Bank).FirstOrDefault(x => x.ID == check.Check.ID);
                // -1 is passed to CanSetOtherCheckToNaghd as given. The first cheque it rejects
                // ends the method, and ErrorMessage has already been set by that call.
                if (!CanSetOtherCheckToNaghd(check.Check, DateShamsi, -1, out ErrorMessage))
                {
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }


            // Looks up the cash account again by ID through DataContext, so the debit rows
            // reference the instance it returns rather than the caller's object.
            hsabSandogh = DataContext.Hesabs.FirstOrDefault(x => x.ID == Sandogh.ID);

            using (var tran = DataContext.Database.BeginTransaction())
            {
                SanadM sanad = null;
                if (sanad == null)
                {
                    // The voucher is marked balanced and typed as customer-cheque cashing. Its
                    // notes end with the normalized date.
                    sanad = new SanadM
                    {
                        FormType = FormTypeE.NaghdCheckMoshteri,
                        DateShamsi = DateShamsi,
                        IsManual = false,
                        Details =
                            new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>(),
                        Tozihat =
                            "     نقد کردن چک های مشتری تا تاریخ تسویه چک شماره :" +
                            DateShamsi,
                        IsMovazeneh = true,
                        SanadType = TypeMojudiat.CheckMoshteryNaghdKardan
                    };
                }



                int sanadDetailOrderID = 0;


                // Total fee of all cheques. With no cheques, or only zero fees, no rows are added
                // and the empty voucher is still saved below.
                var test = Checks.Select(x => x.Check.Fee).DefaultIfEmpty(0).Sum();
                if (test > 0)
                {
                    #region حسابهای پشتیبان

                    // Account credited for cheques that were not returned.
                    var hesabsFromBank =
                        CommonStaticMethods.FindHesabAsnadeDaryaftiMoshtery(DataContext);

                    // Account credited for cheques that were returned.
                    var hesabAsnadeBargashti =
                        CommonStaticMethods.FindHesabAsnadeBargashtiMoshtery(DataContext);

                    // Details was created empty above, so both lookups return null here. Each
                    // credit row is therefore created the first time its group is processed.
                    var hesabAsnadeBargashtiRow =
                        sanad.Details.FirstOrDefault(x =>
                            x.Hesab.ID == hesabsFromBank.ID);
                    var hesabsFromBankRow = sanad.Details.FirstOrDefault(x =>
                        x.Hesab.ID == hesabAsnadeBargashti.ID);

                    #endregion


                    #region بقیه چک ها
                    sanadDetailOrderID = 0;
                    // Sorts cheques into two groups: bounced cheques, whose latest voucher line
                    // debits the returned-cheques account, and the others. There are at most two
                    // groups, so OrderID is only ever 1 or 2.
                    foreach (var x in Checks.Select(x =>
                        new
                        {
                            Check = x,
                            IsBargasht = FindLastActionOfCheck(x.Check.ID).IsBargasht()
                        }).GroupBy(x => x.IsBargasht))
                    {
                        // GroupBy keeps the order in which keys first appear. Take fees 100 (not
                        // returned), 400 (returned) and 250 (not returned). The non-returned group
                        // gets OrderID 1: cash is debited 100 and 250 and the received account is
                        // credited 350. The returned group gets OrderID 2: cash is debited 400 and
                        // the returned account is credited 400. Debits and credits both total 750.
                        sanadDetailOrderID++;





                        if (x.Key == true)
                        {
                            foreach (var c in x)
                            {
                                // Uses the stored bank account with the same ID when one exists,
                                // otherwise keeps the cheque's own object. It then sets the bank
                                // from Banks, copies the name and branch from the cheque's
                                // account, and attaches the result back to the cheque.
                                var bank = DataContext.HesabhayeBanki
                                           .FirstOrDefault(y => y.ID == c.Check.Check.SahebHesab.ID) ??
                                       c.Check.Check.SahebHesab;
                                bank.Bank = DataContext.Banks.Find(c.Check.Check.SahebHesab.Bank.ID);
                                bank.NameSahebHesab = c.Check.Check.SahebHesab.NameSahebHesab;
                                bank.Shobe = c.Check.Check.SahebHesab.Shobe;
                                c.Check.Check.SahebHesab = bank;


                                // One debit row per cheque on the cash account, carrying the
                                // cheque and the row notes from the view.
                                sanad.Details.Add(new SanadDetailM
                                {
                                    Fee = c.Check.Check.Fee,
                                    Hesab = hsabSandogh,
                                    IsBedehkar = true,
                                    Check = c.Check.Check,
                                    Tozihat = c.Check.Tozihat,
                                    Type = TypeMojudiat.Check,
                                    OrderID = sanadDetailOrderID
                                });
                            }


                            if (hesabAsnadeBargashtiRow == null)
                            {
                                // One credit row per group holding the group's total fee. It
                                // balances the debit rows above under the same OrderID.
                                hesabAsnadeBargashtiRow = new SanadDetailM
                                {
                                    Fee = x.Select(y => y.Check.Check.Fee).DefaultIfEmpty(0).Sum(),
                                    Hesab = hesabAsnadeBargashti,
                                    IsBedehkar = false,
                                    Type = TypeMojudiat.None,
                                    Tozihat =
                                        "     نقد کردن چک های مشتری تا تاریخ تسویه چک شماره :" +
                                        DateShamsi,
                                    OrderID = sanadDetailOrderID
                                };
                                sanad.Details.Add(hesabAsnadeBargashtiRow);
                            }
                            else
                            {
                                hesabAsnadeBargashtiRow.Fee += x.Select(y => y.Check.Check.Fee).DefaultIfEmpty(0).Sum();
                            }
                        }
                        else
                        {
                            // Same handling as the returned group, except that the balancing
                            // credit goes to the received-cheques account.
                            foreach (var c in x)
                            {
                                var bank = DataContext.HesabhayeBanki
                                           .FirstOrDefault(y => y.ID == c.Check.Check.SahebHesab.ID) ??
                                       c.Check.Check.SahebHesab;
                                bank.Bank = DataContext.Banks.Find(c.Check.Check.SahebHesab.Bank.ID);
                                bank.NameSahebHesab = c.Check.Check.SahebHesab.NameSahebHesab;
                                bank.Shobe = c.Check.Check.SahebHesab.Shobe;
                                c.Check.Check.SahebHesab = bank;

                                sanad.Details.Add(new SanadDetailM
                                {
                                    Fee = c.Check.Check.Fee,
                                    Hesab = hsabSandogh,
                                    IsBedehkar = true,
                                    Check = c.Check.Check,
                                    Tozihat = c.Check.Tozihat,
                                    Type = TypeMojudiat.Check,
                                    OrderID = sanadDetailOrderID
                                });
                            }

                            if (hesabsFromBankRow == null)
                            {
                                // Credit row for the non-returned group, holding its total fee
                                // under the same OrderID as its debit rows.
                                hesabsFromBankRow = new SanadDetailM
                                {
                                    Fee = x.Select(y => y.Check.Check.Fee).DefaultIfEmpty(0).Sum(),
                                    Hesab = hesabsFromBank,
                                    IsBedehkar = false,
                                    Type = TypeMojudiat.None,
                                    Tozihat =
                                        "     نقد کردن چک های مشتری تا تاریخ تسویه چک شماره :" +
                                        DateShamsi,
                                    OrderID = sanadDetailOrderID
                                };
                                sanad.Details.Add(hesabsFromBankRow);
                            }
                            else
                            {
                                hesabsFromBankRow.Fee += x.Select(y => y.Check.Check.Fee).DefaultIfEmpty(0).Sum();
                            }
                        }
                    }
                    #endregion
                }



                // Only an untracked voucher is added to the context, and its detail rows are saved
                // along with it.
                if (DataContext.Entry(sanad).State == EntityState.Detached)
                {
                    DataContext.Sanads.Add(sanad);
                }
                try
                {
                    // Saves under the current user's ID, or 0 when no user is given. The
                    // transaction commits only after the save succeeds.
                    DataContext.SaveChanges(_CurrentUser?.ID ?? 0);
                    tran.Commit();
                    SanadID = sanad.ID;
                    ShomarehSanad = sanad.SanadID;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    // Rolls back through RejectChanges and reports the exception text. No voucher
                    // ID or number is returned.
                    DataContext.RejectChanges(tran);
                    ErrorMessage = ex.Message;
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }
        }

        /// <summary>
        /// Cashes the company's own cheques. It validates them all, then builds one voucher that
        /// moves each cheque through its bank's payable account, and lets SetMyCheckAsPass append
        /// the passing rows before a single save inside the transaction.
        /// </summary>
        public bool SetMyCheckAzNaghd(string DateShamsi, IEnumerable<CheckViewM3> Checks, out long SanadID, out string ShomarehSanad, bool _MergeSanad, out string ErrorMessage, UserM _CurrentUser)
        {
            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);

            foreach (var VARIABLE in Checks)
            {
                var check = VARIABLE;
                // The first cheque rejected by CanSetMyCheckToNaghd ends the method before any
                // transaction opens, with ErrorMessage set by that call.
                if (!CanSetMyCheckToNaghd(check.Check, DateShamsi, -1, out ErrorMessage))
                {
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }


            // Rebuilds each row on this context (stored or new cheque, cash account, trimmed
            // notes). ToList makes the later enumerations all read the same list.
            Checks = Checks.Select(x => DefaultCheckView(x)).ToList();







            using (var tran = DataContext.Database.BeginTransaction())
            {
                var sanad = new SanadM
                {
                    FormType = FormTypeE.NaghdCheckKhodeman,
                    DateShamsi = DateShamsi,
                    IsManual = false,
                    Details =
                        new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>(),
                    Tozihat =
                        "     نقد کردن چک خود تا تاریخ تسویه چک شماره :" +
                        DateShamsi,
                    IsMovazeneh = true,
                };
                // OrderID starts at 1 and rises by one for each bank account group.
                var sanadDetailOrderID = 1;


                // With a zero total fee the voucher is saved without rows, and SetMyCheckAsPass is
                // not called.
                if (Checks.Select(x => x.Check.Fee).DefaultIfEmpty(0).Sum() > 0)
                {
                    var mydBanksHesab =
                        CommonStaticMethods.FindHesabhayeAsnadePardakhtaniBankha(DataContext);

                    // Groups by the cheque's bank account object, and each group gets one OrderID.
                    foreach (var bak in Checks.GroupBy(x => x.Check.SahebHesab))
                    {

                        foreach (var checkRow in bak)
                        {
                            // Debits the cash account that the view row chose for each cheque.
                            sanad.Details.Add(new SanadDetailM
                            {
                                Fee = checkRow.Check.Fee,
                                Hesab = checkRow.Sandogh,
                                IsBedehkar = true,
                                Check = checkRow.Check,
                                Tozihat = checkRow.Tozihat,
                                Type = TypeMojudiat.Check,
                                OrderID = sanadDetailOrderID
                            });
                        }



                        // The matching payable account is the one linked to the cheques' bank
                        // account. First throws if there is none.
                        sanad.Details.Add(new SanadDetailM
                        {
                            Fee = bak.Select(y => y.Check.Fee).DefaultIfEmpty(0).Sum(),
                            Hesab = mydBanksHesab.First(y => y.RelatedHesabBankiID == bak.Key.ID),
                            IsBedehkar = false,
                            Type = TypeMojudiat.None,
                            Tozihat =
                                "     نقد کردن چک خود تا تاریخ تسویه چک شماره :" +
                                DateShamsi,
                            OrderID = sanadDetailOrderID++
                        });
                    }


                    // Appends rows numbered after those added here. With bank A cheques of 100 and
                    // 200 and a bank B cheque of 50, this loop writes OrderID 1 (cash debited 100
                    // and 200, payable A credited 300) and OrderID 2 (cash 50, payable B 50).
                    // SetMyCheckAsPass then adds OrderID 3 (payable A debited 300, moein A
                    // credited 100 and 200) and OrderID 4 for bank B.
                    if (!SetMyCheckAsPass(sanad, Checks, out ErrorMessage))
                    {
                        SanadID = -1;
                        ShomarehSanad = "";
                        // A failure discards the pending changes and rolls back before anything is
                        // saved.
                        DataContext.RejectChanges(tran);
                        return false;
                    }
                }
                if (DataContext.Entry(sanad).State == EntityState.Detached)
                {
                    DataContext.Sanads.Add(sanad);
                }
                try
                {
                    // Same save-then-commit order as SetOtherCheckAsNaghd, with user ID 0 when no
                    // user is given.
                    DataContext.SaveChanges(_CurrentUser?.ID ?? 0);
                    tran.Commit();
                    SanadID = sanad.ID;
                    ShomarehSanad = sanad.SanadID;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    // Rolls back and returns the exception text, with SanadID -1.
                    DataContext.RejectChanges(tran);
                    ErrorMessage = ex.Message;
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }
        }

        /// <summary>
        /// Adds rows to q_sanad for each bank account group: one debit to the payable account
        /// linked to that bank account for the group total, and one credit per cheque. Nothing is
        /// saved here; the caller saves and commits. ErrorMessage is set to empty before returning
        /// true.
        /// </summary>
        public bool SetMyCheckAsPass(SanadM q_sanad, IEnumerable<CheckViewM3> Checks, out string ErrorMessage)
        {
            // Continues after the highest existing OrderID. Details numbered 1, 1, 1, 2, 2 give 3,
            // and an empty voucher starts at 1.
            int sanadDetailOrderID = q_sanad.Details.Count == 0 ? 1 : q_sanad.Details.OrderByDescending(x => x.OrderID).First().OrderID + 1;

            // With a zero total fee no rows are added and the method still returns true.
            if (Checks.Select(x => x.Check.Fee).DefaultIfEmpty(0).Sum() > 0)
            {
                var mydBanksHesab =
                    CommonStaticMethods.FindHesabhayeAsnadePardakhtaniBankha(DataContext);
                HesabM naghdHesab = null;

                var bankheaMoe =
                    CommonStaticMethods.FindHesabhayeMoeinBankha(DataContext);
                //  بانک هایی که چک در آنها وجود دارد را گروه بندی شده
                foreach (var bak in Checks.GroupBy(x => x.Check.SahebHesab))
                {

                    // First throws when no payable account is linked to this bank account.
                    var bankHesab =
                        mydBanksHesab.First(y => y.RelatedHesabBankiID == bak.Key.ID); //بستانکار چک ها

                    // Debit row for the group total, which clears the credit that
                    // SetMyCheckAzNaghd posted to the same payable account.
                    q_sanad.Details.Add(new SanadDetailM
                    {
                        Fee = bak.Select(y => y.Check.Fee).DefaultIfEmpty(0).Sum(),
                        Hesab = bankHesab,
                        IsBedehkar = true,
                        Type = TypeMojudiat.None,
                        Tozihat =
                            "     نقد کردن چک خود تا تاریخ تسویه :" +
                            q_sanad.DateShamsi,
                        OrderID = sanadDetailOrderID
                    });

                    // Credits each cheque to the moein account linked to the cheques' bank account.
                    // This balances the debit row above and uses the same OrderID.
                    naghdHesab = bankheaMoe.First(y => y.RelatedHesabBankiID == bak.Key.ID);
                    foreach (var checkRow in bak)
                    {
                        q_sanad.Details.Add(new SanadDetailM
                        {
                            Fee = checkRow.Check.Fee,
                            Hesab = naghdHesab,
                            IsBedehkar = false,
                            Check = checkRow.Check,
                            Tozihat = checkRow.Tozihat,
                            Type = TypeMojudiat.Check,
                            OrderID = sanadDetailOrderID
                        });
                    }
                    // Each bank account group gets its own OrderID.
                    sanadDetailOrderID++;
                }


            }
            ErrorMessage = string.Empty;
            return true;
        }
    }
}
