 /*
  * Records a payment voucher for one account. It rejects repeated or already-stored cheque
  * identifiers and checks each cheque with the cheque helper. It then loads the given voucher or
  * creates a new one and rebuilds its detail rows from cash and POS items, a discount, cheques on
  * the user's own bank accounts and third-party cheques. The rows are saved inside a database
  * transaction. Every step uses the one DataContext that the Helper owns, so callers must dispose
  * the Helper when done.
  */
 using LorviTra.BLL.Check;
using LorviTra.BLL.HesabBanki;
using LorviTra.Models;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.Pardakht
{
    /// <summary>
    /// Each instance holds one DataContext for its whole life, so every call on it shares the same
    /// tracked entities until Dispose.
    /// </summary>
    public class Helper : IDisposable
    {
        #region Constructor

        public Helper(string _ConnectionString)
        {
            Context = new DataContext(_ConnectionString, false);
        }

        #endregion

        #region Fields

        private DataContext Context = null;

        #endregion

        #region Other Methods

        /// <summary>
        /// Disposes the owned context; the instance cannot be used afterwards.
        /// </summary>
        public void Dispose()
        {
            Context.Dispose();
        }

        /// <summary>
        /// Every path sets all three out values, with SanadID -1 and an empty number on failure. A
        /// null q_sanad creates a new voucher; otherwise the voucher with that ID is edited. From
        /// their use, each _Naghds tuple gives V2 as the amount, V3 as the counterpart account, V4
        /// as an extra cost and V5 as a reference number.
        /// </summary>
        public bool InsertPardakht(HesabM Hesab, string DateShamsi, List<FiveColumnM<int, decimal, HesabM, decimal, string>> _Naghds, IEnumerable<NewPardakhtCheckItemM> Checks, string SH_MyChecks, string SH_OtherChecks, decimal Fee_Takhfif, string SH_Takhfif, string Tozihat, bool DoPrint, SanadM q_sanad, out long SanadID, out string ShomarehSanad, out string ErrorMessage, UserM _CurrentUser, FormTypeE _FormType = FormTypeE.Pardakht)
        {
            // Finds Sayyadi identifiers repeated inside the input. For example, cheques A, A and B
            // give [A], and the call fails listing A.
            var ChekCodes = Checks.GroupBy(w => w.ShenasehSayyadi).Where(w => w.Count() > 1).Select(s => s.Key).ToList();

            if (ChekCodes.Count > 0)
            {
                SanadID = -1L;
                ShomarehSanad = string.Empty;
                ErrorMessage = "لیست زیر شناسه صیادی تکرار شده است .\n" + string.Join("\n", ChekCodes);
                return false;
            }

            // Only new cheques (ID 0) are looked up in the database, because a stored cheque that
            // is being reused will of course find its own identifier there.
            var Chk = Checks.Where(w => w.Check.ID == 0).Select(s => s.ShenasehSayyadi).ToList();

            var HasExistingChecks = Context.Checks.Where(w => Chk.Contains(w.ShenasehSayyadi)).ToList();

            if (HasExistingChecks.Count > 0)
            {
                SanadID = -1L;
                ShomarehSanad = string.Empty;
                ErrorMessage = "لیست زیر شناسه صیادی یافت شد .\n" + string.Join("\n", HasExistingChecks.Select(s => s.ShenasehSayyadi).ToList());
                return false;
            }

            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);

            // Hesab is reloaded from this context so that new rows point to a tracked entity. This
            // runs before the try block, so a missing ID raises an exception to the caller.
            Hesab = Context.Hesabs.First(w => w.ID == Hesab.ID);

            LorviTra.BLL.Check.Helper Hlpr = new Check.Helper(Context.Database.Connection.ConnectionString);
            // A new voucher or a changed date validates every cheque. Otherwise, cheques already
            // attached to the voucher's Check-type rows are skipped and only added ones are
            // validated.
            foreach (var item in q_sanad?.DateShamsi != DateShamsi ? Checks : Checks.Where(w => !q_sanad.Details.Where(p1 => p1.Type == TypeMojudiat.Check).Select(s1 => s1.CheckID).Contains(w.Check.ID)))
            {
                // A new voucher is passed as -1, otherwise its ID. On refusal, ErrorMessage comes
                // from CanPardakhtCheck.
                if (!Hlpr.CanPardakhtCheck(item.Check, DateShamsi, (q_sanad?.ID ?? 0) == 0 ? -1 : q_sanad.ID, out ErrorMessage))
                {
                    SanadID = -1;
                    ShomarehSanad = string.Empty;
                    return false;
                }
            }

            q_sanad = q_sanad != null ? Context.Sanads.Where(w => w.ID == q_sanad.ID).Include(s => s.Details.Select(d => d.Hesab)).FirstOrDefault() : new SanadM { IsManual = false, FormType = _FormType, Details = new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>() };

            q_sanad.DateShamsi = DateShamsi;
            q_sanad.Tozihat = Tozihat;

            if (q_sanad.Details.Where(w => w.Hesab.Code.StartsWith(Constants.SANDOGH_CODE_PREFIX)).FirstOrDefault()?.Hesab.Code == null)
            {
                _ = PublicMethods.ReadDefaultSandogh(Context, _CurrentUser).Code;
            }

            // All row rebuilding and the save happen in one transaction, which the catch block
            // hands to RejectChanges on failure.
            using (var dbContextTransaction = Context.Database.BeginTransaction())
            {
                // The old detail rows are deleted, and the voucher is rebuilt entirely from the
                // inputs.
                Context.SanadDetails.RemoveRange(q_sanad.Details);

                // Each debit row shares an OrderID with its matching credit row. i advances only
                // after the credit row, so two cash items give orders 1, 1, 2, 2.
                int i = 1;

                // Items whose account has no linked bank account are cash: Hesab is debited and
                // the item's account is credited for the same amount.
                foreach (var item in _Naghds.Where(w => w.V3.RelatedHesabBanki == null))
                {
                    q_sanad.Details.Add(new SanadDetailM { Fee = item.V2, Hesab = Hesab, IsBedehkar = true, Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? Constants.OUDAT_ESTERDAD_MESSAGE : "") + Constants.SEND_WAY_STRING + (!string.IsNullOrWhiteSpace(item.V5) ? " ( به شماره ی سند " + item.V5 + " )" : string.Empty), Type = TypeMojudiat.VajheNaghd, OrderID = i });
                    q_sanad.Details.Add(new SanadDetailM { Fee = item.V2, HesabID = item.V3.ID, IsBedehkar = false, Type = TypeMojudiat.None, Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? Constants.ESTERDAD_MESSAGE : Constants.SEND_WAY_STRING_TO) + Hesab.ToString() , OrderID = i++ });
                }

                // For items with a linked bank account, numbering continues from the cash loop.
                // Hesab is debited V2, the bank's deductions account is debited V4 when it is
                // positive, and the bank account is credited V2+V4. For example, V2=1000 and V4=20
                // give debits of 1000 and 20, a credit of 1020, and the same OrderID on all three.
                foreach (var item in _Naghds.Where(w => w.V3.RelatedHesabBanki != null))
                {
                    q_sanad.Details.Add(new SanadDetailM { Fee = item.V2, Hesab = Hesab, IsBedehkar = true, Type = TypeMojudiat.PayWithPOS, Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? Constants.OUDAT_ESTERDAD_MESSAGE : "") + Constants.SEND_WAY_STRING_Pos + (!string.IsNullOrWhiteSpace(item.V5) ? " ( به شماره ی سند " + item.V5 + " )" : string.Empty), OrderID = i });

                    if (item.V4 > 0)
                    {
                        var hk = HesabBanki.CommonStaticMethods.FindHesabKosuratBank(item.V3.RelatedHesabBanki, Context);
                        q_sanad.Details.Add(new SanadDetailM { Fee = item.V4, Hesab = hk, IsBedehkar = true, Type = TypeMojudiat.None, Tozihat = Constants.COST_METHOD_MOF_PAY + (_FormType == FormTypeE.EsterdadYaOudatCheck ? Constants.OUDAT_ESTERDAD_MESSAGE : "") + Constants.RELATION_TO + Hesab.ToString(), OrderID = i });
                    }

                    q_sanad.Details.Add(new SanadDetailM { Fee = item.V2 + item.V4, HesabID = item.V3.ID, IsBedehkar = false, Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? Constants.OUDAT_ESTERDAD_MESSAGE : "") + Constants.RELATION_TO_BANK + Hesab.ToString(), Type = TypeMojudiat.None, OrderID = i++ });
                }

                i = 1;

                #region Create Takhfif (Discount)

                // A discount debits Hesab and credits the discount account. If a credit row for
                // that account already exists, its fee grows and the new debit takes its OrderID;
                // otherwise a new pair gets the next free OrderID.
                if (Fee_Takhfif > 0)
                {
                    var HesabTakhfif = CommonStaticMethods.FindHesabTakhfifDarPardakht(Context);

                    var FoundTakhfifDetail = q_sanad.Details.FirstOrDefault(p => p.Hesab == HesabTakhfif && !p.IsBedehkar && p.Type == TypeMojudiat.None);
                    // The next OrderID is the highest existing one plus 1, or 1 when there are no
                    // rows. For example, a highest order of 2 gives 3.
                    i = q_sanad.Details.Count == 0 ? 1 : q_sanad.Details.OrderByDescending(p => p.OrderID).First().OrderID + 1;

                    q_sanad.Details.Add(new SanadDetailM { Fee = Fee_Takhfif, Hesab = Hesab, IsBedehkar = true, Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? Constants.COST_METHOD_DELIVERY_MESSAGE : Constants.COST_METHOD_DISCOUNT_MESSAGE) + (!string.IsNullOrWhiteSpace(SH_Takhfif) ? " ( به شماره ی سند " + SH_Takhfif + " )" : string.Empty), Type = TypeMojudiat.Takhfif, OrderID = FoundTakhfifDetail == null ? i : FoundTakhfifDetail.OrderID });

                    if (FoundTakhfifDetail == null)
                    {
                        q_sanad.Details.Add(new SanadDetailM { Fee = Fee_Takhfif, Hesab = HesabTakhfif, IsBedehkar = false, Type = TypeMojudiat.None, Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? Constants.MANI_PALT_YAFTE_ESTERDAD : Constants.MANI_PALT_YAFTE_TAKHFIF_MESSAGE) + Hesab.ToString() + (!string.IsNullOrWhiteSpace(SH_Takhfif) ? " ( به شماره ی سند " + SH_Takhfif + " )" : string.Empty), OrderID = i });
                    }
                    else
                    {
                        FoundTakhfifDetail.Fee += Fee_Takhfif;
                    }
                }

                #endregion

                #region Create Myhesab

                i = 1;

                // Cheques drawn on the user's own bank accounts are credited to that bank's
                // payable-documents account, found through RelatedHesabBanki. First throws if no
                // such account exists.
                if (Checks.Where(p => p.Check.SahebHesab.IsMySelf).Sum(o => o.Check.Fee) > 0)
                {
                    var HesabhayeBanki = Check.CommonStaticMethods.FindHesabhayeAsnadePardakhtaniBankha(Context);

                    HesabM Myhesab = null;
                    SanadDetailM FoundHesabBanki = null;

                    foreach (var item in Checks.Where(w => w.Check.SahebHesab.IsMySelf))
                    {
                        // The incoming bank account is replaced with the context's tracked row
                        // before it is used for matching.
                        item.Check.SahebHesab = Context.HesabhayeBanki.First(w => w.ID == item.Check.SahebHesab.ID);
                        Myhesab = HesabhayeBanki.First(u => u.RelatedHesabBanki.ID == item.Check.SahebHesab.ID);

                        // Cheques on the same bank account add up in one credit row, and each
                        // cheque gets its own debit row under that OrderID. For example, cheques
                        // of 500 and 300 give one credit of 800 and debits of 500 and 300.
                        FoundHesabBanki = q_sanad.Details.FirstOrDefault(p => p.Hesab == Myhesab && !p.IsBedehkar && p.Type == TypeMojudiat.None);

                        if (FoundHesabBanki == null)
                        {
                            i = q_sanad.Details.Count == 0 ? 1 : q_sanad.Details.OrderByDescending(p => p.OrderID).First().OrderID + 1;
                            q_sanad.Details.Add(new SanadDetailM { Fee = item.Check.Fee, Hesab = Myhesab, IsBedehkar = false, Type = TypeMojudiat.None, Tozihat = Constants.CHECK_MESSAGE_PREFIX + (_FormType == FormTypeE.EsterdadYaOudatCheck ? Constants.CHECK_WITH_REGISTERED_NUMBER_ESTERDAD : Constants.CHECK_WITH_REGISTERED_NUMBER_PARDAKHT) + Constants.CHECK_RELATION_TO + Hesab.ToString() + (!string.IsNullOrWhiteSpace(SH_MyChecks) ? " ( به شماره ی سند " + SH_MyChecks + " )" : string.Empty), OrderID = i });
                        }
                        else
                        {
                            FoundHesabBanki.Fee += item.Check.Fee;
                        }

                        // The stored cheque is attached when it exists; otherwise the incoming
                        // cheque object is attached and saved with the row.
                        q_sanad.Details.Add(new SanadDetailM { Fee = item.Check.Fee, Hesab = Hesab, IsBedehkar = true, Check = Context.Checks.FirstOrDefault(w => w.ID == item.Check.ID) ?? item.Check, Tozihat = item.Tozihat + (!string.IsNullOrWhiteSpace(SH_MyChecks) ? " ( به شماره ی سند " + SH_MyChecks + " )" : string.Empty), Type = TypeMojudiat.Check, OrderID = FoundHesabBanki == null ? i : FoundHesabBanki.OrderID });
                    }

                    #endregion
                }

                #region Create Other Banks

                i = 1;

                // Third-party cheques are credited to the received-documents account or, when the
                // cheque's last action counts as a bounce, to the returned-documents account.
                if (Checks.Where(p => !p.Check.SahebHesab.IsMySelf).Sum(o => o.Check.Fee) > 0)
                {
                    var HesabAsnadeDaryaftiMoshtery = Check.CommonStaticMethods.FindHesabAsnadeDaryaftiMoshtery(Context);
                    var HesabAsnadeBargashtiMoshtery = Check.CommonStaticMethods.FindHesabAsnadeBargashtiMoshtery(Context);

                    var FoundHesabAsnadeDaryaftimoshtery = q_sanad.Details.FirstOrDefault(p => p.Hesab == HesabAsnadeDaryaftiMoshtery && !p.IsBedehkar && p.Type == TypeMojudiat.None);
                    var FoundHesabAsnadeBargashtiMoshtery = q_sanad.Details.FirstOrDefault(p => p.Hesab == HesabAsnadeBargashtiMoshtery && !p.IsBedehkar && p.Type == TypeMojudiat.None);

                    // The query is deferred, so FindLastActionOfCheck runs once per cheque during
                    // the foreach. Ordering by IsBargasht puts non-bounced cheques first, since
                    // false sorts before true, so their group gets the lower OrderID.
                    var s = Checks.Where(w => !w.Check.SahebHesab.IsMySelf).Select(
                        s1 => new
                        {
                            Check = s1,
                            LastAction = Hlpr.FindLastActionOfCheck(s1.Check.ID, q_sanad.ID == 0 ? -1L : q_sanad.ID)
                        }).Select(
                        s2 => new
                        {
                            s2.Check,
                            s2.LastAction,
                            IsBargasht = Check.CommonStaticMethods.IsBargasht(s2.LastAction)
                        }).OrderBy(o1 => o1.IsBargasht);

                    foreach (var item in s)
                    {
                        // The stored bank account is used when found, with its Bank reloaded from
                        // the context. The holder name and branch from the input overwrite the
                        // stored values.
                        var SahebHesab = Context.HesabhayeBanki.FirstOrDefault(w => w.ID == item.Check.Check.SahebHesab.ID) ?? item.Check.Check.SahebHesab;
                        SahebHesab.Bank = Context.Banks.Find(item.Check.Check.SahebHesab.Bank.ID);
                        SahebHesab.NameSahebHesab = item.Check.Check.SahebHesab.NameSahebHesab;
                        SahebHesab.Shobe = item.Check.Check.SahebHesab.Shobe;
                        item.Check.Check.SahebHesab = SahebHesab;

                        if (item.IsBargasht)
                        {
                            if (FoundHesabAsnadeBargashtiMoshtery == null)
                            {
                                i = q_sanad.Details.Count == 0 ? 1 : q_sanad.Details.OrderByDescending(p => p.OrderID).First().OrderID + 1;

                                FoundHesabAsnadeBargashtiMoshtery = new SanadDetailM { Fee = item.Check.Check.Fee, Hesab = HesabAsnadeBargashtiMoshtery, IsBedehkar = false, Type = TypeMojudiat.None, Tozihat = Constants.CHECK_MESSAGE_PREFIX + (_FormType == FormTypeE.EsterdadYaOudatCheck ? Constants.CHECK_WITH_REGISTERED_NUMBER_ESTERDAD : Constants.CHECK_WITH_REGISTERED_NUMBER_DARYAFTI) + Constants.CHECK_RELATION_TO + Hesab.ToString() + (!string.IsNullOrWhiteSpace(SH_OtherChecks) ? " ( به شماره ی سند " + SH_OtherChecks + " )" : string.Empty), OrderID = i };
                                q_sanad.Details.Add(FoundHesabAsnadeBargashtiMoshtery);
                            }
                            else
                            {
                                FoundHesabAsnadeBargashtiMoshtery.Fee += item.Check.Check.Fee;
                            }
                        }
                        else
                        {
                            if (FoundHesabAsnadeDaryaftimoshtery == null)
                            {
                                i = q_sanad.Details.Count == 0 ? 1 : q_sanad.Details.OrderByDescending(p => p.OrderID).First().OrderID + 1;

                                FoundHesabAsnadeDaryaftimoshtery = new SanadDetailM { Fee = item.Check.Check.Fee, Hesab = HesabAsnadeDaryaftiMoshtery, IsBedehkar = false, Type = TypeMojudiat.None, Tozihat = Constants.CHECK_MESSAGE_PREFIX + (_FormType == FormTypeE.EsterdadYaOudatCheck ? Constants.CHECK_WITH_REGISTERED_NUMBER_ESTERDAD : Constants.CHECK_WITH_REGISTERED_NUMBER_DARYAFTI) + Constants.CHECK_RELATION_TO + Hesab.ToString() + (!string.IsNullOrWhiteSpace(SH_OtherChecks) ? " ( به شماره ی سند " + SH_OtherChecks + " )" : string.Empty), OrderID = i };
                                q_sanad.Details.Add(FoundHesabAsnadeDaryaftimoshtery);
                            }
                            else
                            {
                                FoundHesabAsnadeDaryaftimoshtery.Fee += item.Check.Check.Fee;
                            }
                        }

                        // Each cheque's debit row takes the OrderID of its group's credit row, so
                        // it pairs with the aggregated credit.
                        q_sanad.Details.Add(new SanadDetailM { Fee = item.Check.Check.Fee, Hesab = Hesab, IsBedehkar = true, Check = Context.Checks.FirstOrDefault(w => w.ID == item.Check.Check.ID) ?? item.Check.Check, Tozihat = item.Check.Tozihat + (!string.IsNullOrWhiteSpace(SH_OtherChecks) ? " ( به شماره ی سند " + SH_OtherChecks + " )" : string.Empty), Type = TypeMojudiat.Check, OrderID = item.IsBargasht ? FoundHesabAsnadeBargashtiMoshtery.OrderID : FoundHesabAsnadeDaryaftimoshtery.OrderID });
                    }
                }

                #endregion

                // Only a new voucher is detached here; a reloaded voucher is already tracked.
                if (Context.Entry(q_sanad).State == EntityState.Detached)
                {
                    Context.Sanads.Add(q_sanad);
                }

                try
                {
                    // The save receives the current user's ID, or 0 when there is no user.
                    Context.SaveChanges(_CurrentUser?.ID ?? 0);

                    dbContextTransaction.Commit();
                    // SanadID comes back as the key generated by the save, and ShomarehSanad as
                    // the voucher's SanadID string.
                    SanadID = q_sanad?.ID ?? -1;
                    ShomarehSanad = q_sanad?.SanadID ?? string.Empty;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    // On any save failure, the exception message is returned and the transaction
                    // is passed to RejectChanges.
                    Context.RejectChanges(dbContextTransaction);

                    ErrorMessage = ex.Message;
                    SanadID = -1;
                    ShomarehSanad = string.Empty;
                    return false;
                }
            }
        }

        #endregion
    }
}
