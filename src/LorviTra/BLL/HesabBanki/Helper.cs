/*
 * Creates, renames and deletes the business's own bank accounts together with the ledger
 * sub-accounts that belong to each, all through one database context held for the object's
 * lifetime. Insert saves a bank-account record and one child account under each of seven parent
 * groups: the roots 2, 1, 3 and 5 and the three cheque parents. Each child links back through
 * RelatedHesabBanki, and a nonzero opening balance also gets a document. Update finds those
 * children again by parent code and rebuilds their names. Delete refuses once any cheque or
 * document line uses the account. Each method reports its outcome through its bool result and an
 * out message.
 */
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.HesabBanki
{
    /// <summary>
    /// Every method works on the same context, so an instance should be disposed once the caller is
    /// done with it.
    /// </summary>
    public class Helper : IDisposable
    {
        /// <summary>
        /// Entities read through this context stay tracked, which is why the methods reload the
        /// bank and the account by ID before changing or linking them.
        /// </summary>
        private DataContext _dbContext;
        // The parents of an own bank account's payable-cheques, bank-balance and in-collection
        // accounts, opened and renamed with the account.
        private static readonly string[] CheckHesabParentCodes = { "2030101", "2030201", "2030401" };
        /// <summary>
        /// Builds the single context this instance uses for all later calls.
        /// </summary>
        public Helper(string _ConnectionString)
        {
            _dbContext = new DataContext(_ConnectionString, false);
        }
        /// <summary>
        /// Requires non-null strings and bank, since each is trimmed or dereferenced before use.
        /// Requires the roots 2, 1, 3 and 5 and the three cheque parents to exist. Returns false
        /// with a message on a duplicate number or a failed save.
        /// </summary>
        public bool InsertMyHesabBanki(string _Shomareh_hesab, string _NameSahebHesab, BankM _bank, string _Shobe,
            decimal _mojudi_avale_doreh, string _tozihat, UserM _CurrentUser, out string ErrorMessage)
        {
            _Shomareh_hesab = _Shomareh_hesab.Trim();
            // Uniqueness is per bank: the same trimmed number at a different bank passes. The
            // count covers every stored bank account, own or not.
            if (_dbContext.HesabhayeBanki.Count(x => x.ShomarehHesab == _Shomareh_hesab && x.Bank.ID == _bank.ID) > 0)
            {
                ErrorMessage = "این شماره حساب قبلا ثبت شده است";
                return false;
            }
            _NameSahebHesab = _NameSahebHesab.Trim();
            _Shobe = _Shobe.Trim();
            _tozihat = _tozihat.Trim();
            // Swaps the caller's bank for the instance tracked by this context, so the new account
            // links to an existing row.
            _bank = _dbContext.Banks.Find(_bank.ID);
            // Everything from here is saved by one SaveChanges inside this transaction, so the
            // account, its children and the opening document are stored together or not at all.
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                // IsMySelf marks this as one of the business's own accounts. Each of the ledger
                // sub-accounts created below points back to it through RelatedHesabBanki.
                HesabBankiM hesab = new HesabBankiM()
                {
                    Bank = _bank,
                    Tozihat = _tozihat,
                    IsMySelf = true,
                    Shobe = _Shobe,
                    ShomarehHesab = _Shomareh_hesab,
                    NameSahebHesab = _NameSahebHesab,
                    RelatedHesabs = new System.Collections.ObjectModel.ObservableCollection<HesabM>()
                };
                // First throws if the root account is missing.
                var main1 = _dbContext.Hesabs.First(x => x.Code == "2");
                if (main1.HesabChilds == null)
                    main1.HesabChilds = new System.Collections.ObjectModel.ObservableCollection<HesabM>();
                // The first child of root 2 gets the fixed code 201, which is the root code
                // followed by 01.
                if (main1.HesabChilds.Count == 0)
                {
                    main1.HesabChilds.Add(new HesabM()
                    {
                        Code = "201",
                        Name = "قرض الحسنه بانک " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                            " " + _Shomareh_hesab,
                        CanEdit = false,
                        CanDelete = false,
                        Tashkhis = Tashkhis.Tasvieh,
                        RelatedHesabBanki = hesab,
                        MahiatHesab = main1.MahiatHesab,
                        MahaleErae = main1.MahaleErae,
                        GoruhSarfasl = main1.GoruhSarfasl
                    });
                }
                else
                {
                    // Later children take the highest existing code compared as numbers, plus one.
                    // For example, children 201 and 209 give 210. A non-numeric child code makes
                    // long.Parse throw.
                    main1.HesabChilds.Add(new HesabM()
                    {
                        Code = (long.Parse(main1.HesabChilds.OrderByDescending(x => long.Parse(x.Code)).First().Code) + 1).ToString("000"),
                        Name = "قرض الحسنه بانک " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                            " " + _Shomareh_hesab,
                        CanEdit = false,
                        CanDelete = false,
                        Tashkhis = Tashkhis.Tasvieh,
                        RelatedHesabBanki = hesab,
                        MahiatHesab = main1.MahiatHesab,
                        MahaleErae = main1.MahaleErae,
                        GoruhSarfasl = main1.GoruhSarfasl
                    });
                }
                // Same pattern under root 1: the first child is 101, later ones are the maximum
                // plus one.
                var main2 = _dbContext.Hesabs.First(x => x.Code == "1");
                if (main2.HesabChilds == null)
                    main2.HesabChilds = new System.Collections.ObjectModel.ObservableCollection<HesabM>();
                if (main2.HesabChilds.Count == 0)
                {
                    // Root 1 and root 3 children share this name prefix, so only the parent code
                    // tells them apart, and update relies on that.
                    main2.HesabChilds.Add(new HesabM()
                    {
                        Code = "101",
                        Name = "حسابهای بانکی " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab,
                        CanEdit = false,
                        CanDelete = false,
                        Tashkhis = Tashkhis.Tasvieh,
                        RelatedHesabBanki = hesab,
                        MahiatHesab = main2.MahiatHesab,
                        MahaleErae = main2.MahaleErae,
                        GoruhSarfasl = main2.GoruhSarfasl
                    });
                }
                else
                {
                    main2.HesabChilds.Add(new HesabM()
                    {
                        Code = (long.Parse(main2.HesabChilds.OrderByDescending(x => long.Parse(x.Code)).First().Code) + 1).ToString("000"),
                        Name = "حسابهای بانکی " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab,
                        CanEdit = false,
                        CanDelete = false,
                        Tashkhis = Tashkhis.Tasvieh,
                        RelatedHesabBanki = hesab,
                        MahiatHesab = main2.MahiatHesab,
                        MahaleErae = main2.MahaleErae,
                        GoruhSarfasl = main2.GoruhSarfasl
                    });
                }
                // Same pattern under root 3, starting at 301.
                var main3 = _dbContext.Hesabs.First(x => x.Code == "3");
                if (main3.HesabChilds == null)
                    main3.HesabChilds = new System.Collections.ObjectModel.ObservableCollection<HesabM>();
                if (main3.HesabChilds.Count == 0)
                {
                    main3.HesabChilds.Add(new HesabM()
                    {
                        Code = "301",
                        Name = "حسابهای بانکی " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab,
                        CanEdit = false,
                        CanDelete = false,
                        Tashkhis = Tashkhis.Tasvieh,
                        RelatedHesabBanki = hesab,
                        MahiatHesab = main3.MahiatHesab,
                        MahaleErae = main3.MahaleErae,
                        GoruhSarfasl = main3.GoruhSarfasl
                    });
                }
                else
                {
                    main3.HesabChilds.Add(new HesabM()
                    {
                        Code = (long.Parse(main3.HesabChilds.OrderByDescending(x => long.Parse(x.Code)).First().Code) + 1).ToString("000"),
                        Name = "حسابهای بانکی " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab,
                        CanEdit = false,
                        CanDelete = false,
                        Tashkhis = Tashkhis.Tasvieh,
                        RelatedHesabBanki = hesab,
                        MahiatHesab = main3.MahiatHesab,
                        MahaleErae = main3.MahaleErae,
                        GoruhSarfasl = main3.GoruhSarfasl
                    });
                }
                // Same pattern under root 5, starting at 501.
                var main4 = _dbContext.Hesabs.First(x => x.Code == "5");
                if (main4.HesabChilds == null)
                    main4.HesabChilds = new System.Collections.ObjectModel.ObservableCollection<HesabM>();
                if (main4.HesabChilds.Count == 0)
                {
                    main4.HesabChilds.Add(new HesabM()
                    {
                        Code = "501",
                        Name = "درآمد سود حسابهای بانکی " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab,
                        CanEdit = false,
                        CanDelete = false,
                        Tashkhis = Tashkhis.Tasvieh,
                        RelatedHesabBanki = hesab,
                        MahiatHesab = main4.MahiatHesab,
                        MahaleErae = main4.MahaleErae,
                        GoruhSarfasl = main4.GoruhSarfasl
                    });
                }
                else
                {
                    main4.HesabChilds.Add(new HesabM()
                    {
                        Code = (long.Parse(main4.HesabChilds.OrderByDescending(x => long.Parse(x.Code)).First().Code) + 1).ToString("000"),
                        Name = "درآمد سود حسابهای بانکی " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab,
                        CanEdit = false,
                        CanDelete = false,
                        Tashkhis = Tashkhis.Tasvieh,
                        RelatedHesabBanki = hesab,
                        MahiatHesab = main4.MahiatHesab,
                        MahaleErae = main4.MahaleErae,
                        GoruhSarfasl = main4.GoruhSarfasl
                    });
                }
                // The cheque calls read the account's payable cheques, bank balance and cheques in
                // collection from its children of these three, linked through RelatedHesabBanki.
                foreach (var main in CheckHesabParentCodes.Select(code => _dbContext.Hesabs.First(x => x.Code == code)))
                {
                    // The collection may be null here and is created before the child is added.
                    if (main.HesabChilds == null)
                        main.HesabChilds = new System.Collections.ObjectModel.ObservableCollection<HesabM>();
                    // The name is the parent's own name followed by bank, branch and number.
                    main.HesabChilds.Add(new HesabM()
                    {
                        Code = main.HesabChilds.Count == 0 ? main.Code + "01" : (long.Parse(main.HesabChilds.OrderByDescending(x => long.Parse(x.Code)).First().Code) + 1).ToString("000"),
                        Name = main.Name + " " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab,
                        CanEdit = false,
                        CanDelete = false,
                        Tashkhis = Tashkhis.Tasvieh,
                        RelatedHesabBanki = hesab,
                        MahiatHesab = main.MahiatHesab,
                        MahaleErae = main.MahaleErae,
                        GoruhSarfasl = main.GoruhSarfasl
                    });
                }
                //Insert Sanad Avale Doreh
                if (_mojudi_avale_doreh != decimal.Zero)
                {
                    // Built only for a nonzero opening balance. It is dated with the current
                    // Shamsi date. Both lines carry the same amount on opposite sides, which
                    // matches IsMovazeneh being true.
                    SanadM sanad = new SanadM()
                    {
                        FormType = FormTypeE.SanadDasti,
                        SanadType = TypeMojudiat.Sanad,
                        DateShamsi = DateHelper.GetCurrentDateShamsi(),
                        IsManual = false,
                        IsMovazeneh = true,
                        Details = new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>(),
                        Tozihat = "تفصیل تشکیل حساب بانکی بانک " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab
                    };
                    // The debit line goes to the ledger account that FindHesabMoeinBank picks for
                    // the new, still unsaved account.
                    sanad.Details.Add(new SanadDetailM()
                    {
                        Fee = _mojudi_avale_doreh,
                        Hesab = CommonStaticMethods.FindHesabMoeinBank(hesab, _dbContext, true),
                        IsBedehkar = true,
                        Type = TypeMojudiat.None,
                        Tozihat = "کسری پولشوئی حسابهای بانکی",
                        OrderID = 1
                    });
                    // The credit line goes to the opening-capital account with the same amount.
                    sanad.Details.Add(new SanadDetailM()
                    {
                        Fee = _mojudi_avale_doreh,
                        Hesab = PublicMethods.FindHesabSarmayehAvalDoreh(_dbContext),
                        IsBedehkar = false,
                        Tozihat = "تفصیل تشکیل حساب بانکی بانک " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab,
                        Type = TypeMojudiat.None,
                        OrderID = 1
                    });
                    _dbContext.Sanads.Add(sanad);
                }
                // The child accounts already reference hesab through RelatedHesabBanki, so it is
                // stored with them in the one save below.
                _dbContext.HesabhayeBanki.Add(hesab);
                try
                {
                    // Passes the current user's ID, or 0 when no user is given.
                    _dbContext.SaveChanges(_CurrentUser?.ID ?? 0);
                    transaction.Commit();
                    ErrorMessage = "حساب بانکی باموفقیت ثبت گردید";
                    return true;
                }
                catch (Exception ex)
                {
                    // Hands the open transaction to RejectChanges and returns the exception text
                    // as the message.
                    _dbContext.RejectChanges(transaction);
                    ErrorMessage = ex.Message;
                    return false;
                }
            }
        }
        /// <summary>
        /// Only names and descriptive fields change. The opening balance and its document stay as
        /// they were. Requires non-null strings and bank, and an account that still exists.
        /// </summary>
        public bool UpdateMyHesabBanki(HesabBankiM hesab, string _Shomareh_hesab, string _NameSahebHesab, BankM _bank, string _Shobe,
            string _tozihat, UserM _CurrentUser, out string ErrorMessage)
        {
            _Shomareh_hesab = _Shomareh_hesab.Trim();
            // Excludes the account itself, so keeping its own number is not reported as a
            // duplicate.
            if (_dbContext.HesabhayeBanki.Count(x => x.ShomarehHesab == _Shomareh_hesab && x.Bank.ID == _bank.ID &&
                x.ID != hesab.ID) > 0)
            {
                ErrorMessage = "این شماره حساب قبلا ثبت شده است";
                return false;
            }
            _NameSahebHesab = _NameSahebHesab.Trim();
            _Shobe = _Shobe.Trim();
            _tozihat = _tozihat.Trim();
            _bank = _dbContext.Banks.Find(_bank.ID);
            // Find returns null for an unknown ID, and the assignment below would then throw.
            hesab = _dbContext.HesabhayeBanki.Find(hesab.ID);
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                // These edits apply to the tracked entity and are written by the SaveChanges
                // inside the transaction.
                hesab.Bank = _bank;
                hesab.Tozihat = _tozihat;
                hesab.Shobe = _Shobe;
                hesab.ShomarehHesab = _Shomareh_hesab;
                hesab.NameSahebHesab = _NameSahebHesab;
                // Each linked sub-account is found by its parent group code. First throws if the
                // account has no sub-account under one of the seven groups. Names are built exactly
                // as on insert so both stay in step.
                _dbContext.Hesabs.Where(x => x.RelatedHesabBanki.ID == hesab.ID && x.Parent != null && x.Parent.Code == "2").
                    First().Name = "قرض الحسنه بانک " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab;
                // Picks the root-1 child. Its name matches the root-3 child, so the parent code is
                // the only distinguishing key.
                _dbContext.Hesabs.Where(x => x.RelatedHesabBanki.ID == hesab.ID && x.Parent != null && x.Parent.Code == "1").
                    First().Name = "حسابهای بانکی " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab;
                _dbContext.Hesabs.Where(x => x.RelatedHesabBanki.ID == hesab.ID && x.Parent != null && x.Parent.Code == "3").
                    First().Name = "حسابهای بانکی " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab;
                // The root-5 child keeps its own name prefix, matching insert.
                _dbContext.Hesabs.Where(x => x.RelatedHesabBanki.ID == hesab.ID && x.Parent != null && x.Parent.Code == "5").
                    First().Name = "درآمد سود حسابهای بانکی " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab;
                // The parent names are read again here, so a renamed cheque parent also flows into
                // its child's new name.
                foreach (var main in CheckHesabParentCodes.Select(code => _dbContext.Hesabs.First(x => x.Code == code)))
                    _dbContext.Hesabs.Where(x => x.RelatedHesabBanki.ID == hesab.ID && x.Parent != null && x.Parent.Code == main.Code).
                        First().Name = main.Name + " " + _bank.Name + ((string.IsNullOrWhiteSpace(_Shobe)) ? string.Empty : " شعبه " + _Shobe) +
                    " " + _Shomareh_hesab;
                try
                {
                    // One save commits the account and all renamed children together.
                    _dbContext.SaveChanges(_CurrentUser?.ID ?? 0);
                    transaction.Commit();
                    ErrorMessage = "حساب بانکی باموفقیت ثبت گردید";
                    return true;
                }
                catch (Exception ex)
                {
                    // As in insert, the transaction goes to RejectChanges and the exception text
                    // becomes the message.
                    _dbContext.RejectChanges(transaction);
                    ErrorMessage = ex.Message;
                    return false;
                }
            }
        }
        /// <summary>
        /// Deletes only an account that no cheque or document line has touched. Otherwise it
        /// returns false with a message and changes nothing.
        /// </summary>
        public bool DeleteMyHesabBanki(HesabBankiM hesab, UserM _CurrentUser, out string ErrorMessage)
        {
            // Cheques are tied to the account through SahebHesabID.
            var checks = _dbContext.Checks.Where(x => x.SahebHesabID == hesab.ID);
            // Gathers document lines posted to any of the account's linked ledger accounts.
            var sanads = _dbContext.HesabhayeBanki.Where(x => x.ID == hesab.ID).
                SelectMany(x => x.RelatedHesabs.SelectMany(z => z.SanadDetails));
            // Both queries run here. Any single match blocks the delete.
            if (checks.Count() > 0 || sanads.Count() > 0)
            {
                ErrorMessage = "این حساب بانکی دارای عملیات چک یا سند است و قابل حذف نیست";
                return false;
            }
            // Include loads the linked accounts so RemoveRange below has them. First throws if the
            // account no longer exists.
            hesab = _dbContext.HesabhayeBanki.
                Include(x => x.RelatedHesabs).
                First(x => x.ID == hesab.ID);
            // The linked ledger accounts are removed together with the bank account, in the same
            // save.
            _dbContext.Hesabs.RemoveRange(hesab.RelatedHesabs);
            _dbContext.HesabhayeBanki.Remove(hesab);
            // On failure the pending removals are discarded, so this long-lived context stays
            // usable for the next call.
            try
            {
                // There is no explicit transaction here; this single SaveChanges carries all the
                // removals.
                _dbContext.SaveChanges(_CurrentUser?.ID ?? 0);
                ErrorMessage = "حساب بانکی باموفقیت حذف گردید";
                return true;
            }
            catch (Exception ex)
            {
                _dbContext.RejectChanges();
                ErrorMessage = ex.Message;
                return false;
            }
        }
        public void Dispose()
        {
            // The null-conditional makes a repeated call harmless.
            _dbContext?.Dispose();
        }
    }
}
