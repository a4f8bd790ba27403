/*
 * Builds and saves one voucher that places a batch of cheques into a bank account, inside a
 * database transaction on the shared DataContext. Each cheque is reloaded and validated through
 * CanSetOtherCheckToMyBank before anything is written. The cheques are then split by whether
 * FindLastActionOfCheck reports a bounce. Each cheque becomes a debit line, and each group gets
 * one credit line that sums its fees. The result comes back through the out parameters: the new
 * voucher's ID and number on success, or -1, an empty number and a message on failure.
 */
using LorviTra.Models;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        /// Returns true only when the voucher was saved and the transaction committed. Every return
        /// path assigns all three out values.
        /// </summary>
        public bool GiveCheckToHesabBanki(HesabBankiM Hesab, string DateShamsi, IEnumerable<CheckViewM> Checks, out long SanadID, out string ShomarehSanad, out string ErrorMessage, UserM _CurrentUser)
        {
            DateShamsi = CommonLib.DateHelper.CorrectShamsiDateFormat(DateShamsi);
            foreach (var check in Checks)
            {
                // Replaces each caller-supplied cheque with a fresh copy from DataContext that
                // includes SahebHesab and its Bank. The later per-cheque steps read
                // SahebHesab.Bank.ID from these copies.
                check.Check = DataContext.Checks.Include(c => c.SahebHesab.Bank).FirstOrDefault(c => c.ID == check.Check.ID);
                // Stops at the first cheque that fails validation. No transaction has been opened
                // at this point and nothing has been added to the context, so the failure leaves
                // the database untouched.
                if (!CanSetOtherCheckToMyBank(check.Check, DateShamsi, -1, out ErrorMessage))
                {
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }

            // Reloads the target account with its Bank. The bank ID is needed to pick the debit
            // account below, and the account is also formatted into the descriptions.
            Hesab = DataContext.HesabhayeBanki.Include(x => x.Bank).FirstOrDefault(c => c.ID == Hesab.ID);

            using (var dbTransaction = DataContext.Database.BeginTransaction())
            {
                // The voucher starts with no detail lines. If no lines are added, it is still
                // saved.
                var SanadM = new SanadM
                {
                    FormType = FormTypeE.GozashtanCheckBeHesab,
                    DateShamsi = DateShamsi,
                    Details = new ObservableCollection<SanadDetailM>(),
                    IsManual = false,
                    Tozihat = "مانده حساب های گذاشته شده در حساب بانکی " + Hesab,
                    IsMovazeneh = true,
                    SanadType = TypeMojudiat.CheckBeHesabKhabandan,
                };
                // OrderID is incremented once per group. All debit lines of a group and its single
                // credit line share that number. For example, if the bounced group is enumerated
                // first, its lines get 1 and the other group's lines get 2.
                int OrderID = 0;
                // DefaultIfEmpty(0) makes an empty batch sum to 0. When the fees total zero, no
                // detail lines are built and an empty voucher is saved.
                if (Checks.Select(c => c.Check.Fee).DefaultIfEmpty(0).Sum() > 0)
                {
                    // First needs at least one account returned by
                    // FindHesabhayeDarJaryaneVosuleBankha whose RelatedHesabBanki belongs to the
                    // same bank as Hesab. Every cheque's debit line posts to this account.
                    var HesabBank = CommonStaticMethods.FindHesabhayeDarJaryaneVosuleBankha(DataContext).First(h => h.RelatedHesabBanki.Bank.ID == Hesab.Bank.ID);
                    var HesabAsnadeDaryafti = CommonStaticMethods.FindHesabAsnadeDaryaftiMoshtery(DataContext);
                    var HesabAsnadeBargashti = CommonStaticMethods.FindHesabAsnadeBargashtiMoshtery(DataContext);

                    // These lookups run on the newly created, empty Details collection, so both
                    // start as null. Each one is created by the first cheque of its group.
                    SanadDetailM Asnadeh_DaryaftiDetail = SanadM.Details.FirstOrDefault(c => c.Type == TypeMojudiat.Check && c.Check != null && c.IsBedehkar == true);
                    SanadDetailM Asnadeh_BargashtiDetail = SanadM.Details.FirstOrDefault(c => c.Type == TypeMojudiat.Check && c.Check != null && c.IsBedehkar == false);

                    // Cheques are grouped by whether their latest voucher line is a bounce.
                    // True groups balance against returned notes, false against received notes.
                    foreach (var group in Checks.Select(c => new { Check = c, SanadDetail = FindLastActionOfCheck(c.Check.ID) }).Select(c => new { c.Check, c.SanadDetail, IsVosool = c.SanadDetail.IsBargasht() }).GroupBy(check => check.IsVosool))
                    {
                        if (group.Key == true)
                        {
                            OrderID++;
                            foreach (var check in group)
                            {
                                // Points the cheque at the account instance tracked by
                                // DataContext, falling back to the cheque's own SahebHesab. The
                                // Bank is taken from the same context, and the name and branch are
                                // copied over from the cheque's current account object.
                                var Hesabi = DataContext.HesabhayeBanki.FirstOrDefault(help => help.ID == check.Check.Check.SahebHesab.ID) ?? check.Check.Check.SahebHesab;
                                Hesabi.Bank = DataContext.Banks.Find(check.Check.Check.SahebHesab.Bank.ID);
                                Hesabi.NameSahebHesab = check.Check.Check.SahebHesab.NameSahebHesab;
                                Hesabi.Shobe = check.Check.Check.SahebHesab.Shobe;
                                check.Check.Check.SahebHesab = Hesabi;
                                // Debits the fee of each cheque separately so that each line keeps
                                // its Check reference.
                                SanadM.Details.Add(new SanadDetailM
                                {
                                    Fee = check.Check.Check.Fee,
                                    Hesab = HesabBank,
                                    IsBedehkar = true,
                                    Check = check.Check.Check,
                                    Tozihat = check.Check.Tozihat,
                                    Type = TypeMojudiat.Check,
                                    OrderID = OrderID
                                });
                                if (Asnadeh_BargashtiDetail == null) // Asnad Bar Gashtani Ezafeh Shavad
                                {
                                    Asnadeh_BargashtiDetail = new SanadDetailM
                                    {
                                        Fee = check.Check.Check.Fee,
                                        Hesab = HesabAsnadeBargashti,
                                        IsBedehkar = false,
                                        Type = TypeMojudiat.None,
                                        Tozihat = string.Format("{0} چک به هدف گذاشتن در حساب گودان - سند مانده حساب های گذاشته شده در حساب بانکی {1} به تاریخ {2} و کارمزد {3}", Checks.Count(), Hesab, CommonStaticMethods.CalcRas(Checks.Select(c => c.Check), DateShamsi), CommonStaticMethods.CalcTotalFee(Checks.Select(c => c.Check)).ToString("N0")),
                                        OrderID = OrderID
                                    };
                                    SanadM.Details.Add(Asnadeh_BargashtiDetail);
                                }
                                else
                                {
                                    // Accumulates fees so the group ends with one credit line. For
                                    // example, bounced fees of 100 and 250 give a credit of 350,
                                    // which matches the two debits and keeps the voucher balanced.
                                    Asnadeh_BargashtiDetail.Fee += check.Check.Check.Fee;
                                }

                            }
                            continue;
                        }
                        // Non-bounced cheques follow the same steps, but their credit line posts
                        // to the account from FindHesabAsnadeDaryaftiMoshtery.
                        if (group.Key == false)
                        {
                            OrderID++;
                            foreach (var check in group)
                            {
                                var Hesabi = DataContext.HesabhayeBanki.FirstOrDefault(help => help.ID == check.Check.Check.SahebHesab.ID) ?? check.Check.Check.SahebHesab;
                                Hesabi.Bank = DataContext.Banks.Find(check.Check.Check.SahebHesab.Bank.ID);
                                Hesabi.NameSahebHesab = check.Check.Check.SahebHesab.NameSahebHesab;
                                Hesabi.Shobe = check.Check.Check.SahebHesab.Shobe;
                                check.Check.Check.SahebHesab = Hesabi;
                                SanadM.Details.Add(new SanadDetailM
                                {
                                    Fee = check.Check.Check.Fee,
                                    Hesab = HesabBank,
                                    IsBedehkar = true,
                                    Check = check.Check.Check,
                                    Tozihat = check.Check.Tozihat,
                                    Type = TypeMojudiat.Check,
                                    OrderID = OrderID
                                });
                                if (Asnadeh_DaryaftiDetail == null) // Asnad Dar yafti Ezafeh Shavad
                                {
                                    Asnadeh_DaryaftiDetail = new SanadDetailM
                                    {
                                        Fee = check.Check.Check.Fee,
                                        Hesab = HesabAsnadeDaryafti,
                                        IsBedehkar = false,
                                        Type = TypeMojudiat.None,
                                        Tozihat = string.Format("{0} چک به هدف گذاشتن در حساب گودان - سند مانده حساب های گذاشته شده در حساب بانکی {1} به تاریخ {2} و کارمزد {3}", Checks.Count(), Hesab, CommonStaticMethods.CalcRas(Checks.Select(c => c.Check), DateShamsi), CommonStaticMethods.CalcTotalFee(Checks.Select(c => c.Check)).ToString("N0")),
                                        OrderID = OrderID
                                    };
                                    SanadM.Details.Add(Asnadeh_DaryaftiDetail);
                                }
                                else
                                {
                                    // The same accumulation as for bounced cheques. Fees of 200
                                    // and 300 give one credit of 500.
                                    Asnadeh_DaryaftiDetail.Fee += check.Check.Check.Fee;
                                }
                            }
                        }

                    }
                }
                // The voucher was created above and is not yet tracked. Adding it brings its
                // detail lines into the context with it.
                if (DataContext.Entry(SanadM).State == EntityState.Detached)
                {
                    DataContext.Sanads.Add(SanadM);
                }
                try
                {
                    // The user ID falls back to 0 when no current user is given. The commit comes
                    // only after a successful save, so a save failure never commits.
                    DataContext.SaveChanges(_CurrentUser?.ID ?? 0);
                    dbTransaction.Commit();
                    // SanadM.ID is read after SaveChanges, once the database has assigned it.
                    SanadID = SanadM.ID;
                    ShomarehSanad = SanadM.SanadID;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception exception)
                {
                    // Rolls back through RejectChanges with the open transaction and reports the
                    // exception's message instead of rethrowing it.
                    DataContext.RejectChanges(dbTransaction);
                    ErrorMessage = exception.Message;
                    SanadID = -1;
                    ShomarehSanad = "";
                    return false;
                }
            }
        }
    }
}
