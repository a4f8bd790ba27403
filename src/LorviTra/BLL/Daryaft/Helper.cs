/*
 * Records a receipt voucher (sanad) against one account, built from cash, POS, discount and check
 * items. InsertDaryaft first rejects input that repeats a ShenasehSayyadi, and new checks whose
 * ShenasehSayyadi already exists in the Checks table. It then normalizes the date and has the
 * check helper validate the checks. Next it loads the existing sanad with its details, or creates
 * a new one, and removes those details. It rebuilds them as debit and credit rows inside one
 * database transaction. Results come back through out parameters: false with ErrorMessage on
 * failure, or the saved ID and voucher number on success.
 */
using LorviTra.Models;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;

namespace LorviTra.BLL.Daryaft
{
    public class Helper: IDisposable
    {
        /// <summary>
        /// Every query, tracked entity and transaction in this class goes through this one context,
        /// so edits to loaded entities are picked up by the single SaveChanges near the end;
        /// Dispose releases it.
        /// </summary>
        private DataContext _raavanDbContext;
        public Helper(string _ConnectionString)
        {
            this._raavanDbContext = new DataContext(_ConnectionString, false);
        }

        public void Dispose()
        {
            this._raavanDbContext.Dispose();
        }

        #region Seporde
        public bool InsertDaryaft(
            HesabM Hesab,
            string DateShamsi,
            List<FiveColumnM<int, decimal, HesabM, decimal, string>> _Naghds,
            IEnumerable<NewDaryaftCheckItemM> Checks,
            string SH_OtherChecks,
            decimal Fee_Takhfif,
            string SH_Takhfif,
            string Tozihat,
            bool DoPrint,
            SanadM q_sanad,
            out long SanadID,
            out string ShomarehSanad,
            out string ErrorMessage,
            UserM _CurrentUser,
            FormTypeE _FormType = FormTypeE.Daryaft
        )
        {
            // Groups every incoming check, saved or not, by ShenasehSayyadi; two items sharing a
            // value produce one key, and that key is listed once in the error message.
            var duplicateShenasehSayyadiChecks = Checks.GroupBy(g => g.ShenasehSayyadi)
                .Where(w => w.Count() > 1)
                .Select(s => s.Key)
                .ToList();

            if (duplicateShenasehSayyadiChecks.Count > 0)
            {
                // Each early return assigns all three out parameters; -1 and an empty string mean
                // no sanad was written.
                SanadID = -1;
                ShomarehSanad = string.Empty;
                ErrorMessage = "چک های زیر دارای شماره صیادی یکسان هستند" + Environment.NewLine + string.Join(Environment.NewLine, duplicateShenasehSayyadiChecks);
                return false;
            }

            // Only unsaved checks (ID 0) are compared with the database, because a saved check
            // would always match its own row.
            List<string> _currentSanadShenasehSayyadis = Checks
                .Where(c => c.Check.ID == 0)
                .Select(s => s.ShenasehSayyadi)
                .ToList();

            // If no new checks exist, the list is empty and the query returns no rows, so the
            // block below is skipped.
            var _anotherSanadShenasehSayyadis = _raavanDbContext.Checks
                .Where(c => _currentSanadShenasehSayyadis.Contains(c.ShenasehSayyadi))
                .ToList();

            if (_anotherSanadShenasehSayyadis.Count > 0)
            {
                SanadID = -1;
                ShomarehSanad = string.Empty;
                ErrorMessage = "چک های زیر در سند های دیگر استفاده شده اند" + Environment.NewLine + string.Join(Environment.NewLine, _anotherSanadShenasehSayyadis.Select(s => s.ShenasehSayyadi).ToList());
                return false;
            }

            // The date is normalized before the comparison and validation below, so both see the
            // corrected format and the sanad stores it.
            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);

            // Swaps the caller's object for the entity tracked by this context, so the details
            // below reference the tracked row; First throws if the ID is absent.
            Hesab = _raavanDbContext.Hesabs.First(h => h.ID == Hesab.ID);

            var checkHelper = new BLL.Check.Helper(_raavanDbContext.Database.Connection.ConnectionString);

            // When an existing sanad keeps its date, checks already in its check details are not
            // revalidated. For a new sanad, q_sanad?.DateShamsi is null, so it differs from the
            // date and every check is validated.
            var checksToValidate = DateShamsi != q_sanad?.DateShamsi
                ? Checks
                : Checks.Where(w => !q_sanad.Details.Where(p => p.Type == TypeMojudiat.Check).Select(s => s.CheckID).Contains(w.Check.ID));

            foreach (var checkItem in checksToValidate)
            {
                // CanDaryaftCheck receives -1 for a new sanad (null or ID 0) and the real ID
                // otherwise; on failure the message it sets is returned unchanged.
                if (!checkHelper.CanDaryaftCheck(
                        _Check: checkItem.Check,
                        _DateShamsi: DateShamsi,
                        SanadID: (q_sanad?.ID ?? 0) == 0 ? -1 : q_sanad.ID,
                        ErrorMsg: out ErrorMessage
                ))
                {
                    SanadID = -1;
                    ShomarehSanad = string.Empty;
                    return false;
                }
            }

            // An existing sanad is reloaded with each detail's Hesab included, because the lookup
            // below reads Hesab.Code on each detail; a new sanad starts with an empty detail
            // collection.
            SanadM q_sanadFromDb = q_sanad is null 
                ? new SanadM()
                {
                    FormType = _FormType,
                    IsManual = false,
                    Details = new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>()
                }
                : _raavanDbContext.Sanads.Where(s => s.ID == q_sanad.ID).Include(i => i.Details.Select(s => s.Hesab)).FirstOrDefault();
            q_sanad = q_sanadFromDb;

            q_sanad.DateShamsi = DateShamsi;
            q_sanad.Tozihat = Tozihat;

            var takhfifDetail = q_sanad.Details.Where(w => w.Hesab.Code.StartsWith(CommonVariables.Hesab_MoinMoteferegheh)).FirstOrDefault();
            if (takhfifDetail?.Hesab.Code == null)
            {
                var q_DefaultSandogh = PublicMethods.ReadDefaultSandogh(_raavanDbContext, _CurrentUser).Code;
            }

            // The deletions and additions below reach the database only through the SaveChanges
            // and Commit in the try block.
            using (var dbContextTransaction = _raavanDbContext.Database.BeginTransaction())
            {
                // Every existing detail is marked for deletion, so an edited sanad is rebuilt
                // entirely from this call's inputs.
                _raavanDbContext.SanadDetails.RemoveRange(q_sanad.Details);
                // Each debit row takes the current OrderID and its matching credit row
                // post-increments it. For example, two cash items give rows 1,1,2,2, and a
                // discount then gets 3.
                var OrderID = 1;

                #region write _Naghds
                // Items whose V3 has no RelatedHesabBanki count as cash: V2 is the amount, V3 the
                // debited account, and V5 an optional note wrapped between TedadeFaseleh and
                // Daryafttozihate_HashTag.
                foreach (var naghdItem in _Naghds.Where(w => w.V3.RelatedHesabBanki == null))
                {
                    q_sanad.Details.Add(new SanadDetailM
                    {
                        Fee = naghdItem.V2,
                        HesabID = naghdItem.V3.ID,
                        IsBedehkar = true,
                        Type = TypeMojudiat.None,
                        Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? "استرداد واریز قسط چک ها " : "واریز قسط چک ها ") + Hesab.ToString(),
                        OrderID = OrderID,
                    });
                    q_sanad.Details.Add(new SanadDetailM
                    {
                        Fee = naghdItem.V2,
                        Hesab = Hesab,
                        IsBedehkar = false,
                        Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? "استرداد " : "") + "واریز قسط چک ها " + (string.IsNullOrWhiteSpace(naghdItem.V5) ? string.Empty : CommonVariables.TedadeFaseleh + naghdItem.V5 + CommonVariables.Daryafttozihate_HashTag),
                        Type = TypeMojudiat.VajheNaghd,
                        OrderID = OrderID++,
                    });
                }
                #endregion

                #region write _POS
                // Items linked to a bank account form the same debit and credit pair, typed
                // PayWithPOS; they are numbered after all cash pairs.
                foreach (var posItem in _Naghds.Where(w => w.V3.RelatedHesabBanki != null))
                {
                    q_sanad.Details.Add(new SanadDetailM
                    {
                        Fee = posItem.V2,
                        HesabID = posItem.V3.ID,
                        IsBedehkar = true,
                        Type = TypeMojudiat.None,
                        Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? "استرداد " : "") + "واریز قسط چک ها " + Hesab.ToString(),
                        OrderID = OrderID,
                    });
                    q_sanad.Details.Add(new SanadDetailM
                    {
                        Fee = posItem.V2,
                        Hesab = Hesab,
                        IsBedehkar = false,
                        Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? "استرداد " : "") + "واریز قسط چک ها " + (string.IsNullOrWhiteSpace(posItem.V5) ? string.Empty : CommonVariables.TedadeFaseleh + posItem.V5 + CommonVariables.Daryafttozihate_HashTag),
                        Type = TypeMojudiat.PayWithPOS,
                        OrderID = OrderID++,
                    });
                }
                #endregion

                #region write TakhfifDateParda'khtan
                // A discount pair is written only for a positive amount; its debit goes to the
                // account returned by FindHesabTakhfifDarDaryaft.
                if (Fee_Takhfif > 0)
                {
                    var hoghoghMoshtaryiHesab = CommonStaticMethods.FindHesabTakhfifDarDaryaft(_raavanDbContext);
                    q_sanad.Details.Add(new SanadDetailM
                    {
                        Fee = Fee_Takhfif,
                        Hesab = hoghoghMoshtaryiHesab,
                        IsBedehkar = true,
                        Type = TypeMojudiat.None,
                        Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? "استرداد واریز قسط چک ها " : "واریز قسط چک ها ") + Hesab.ToString() + (string.IsNullOrWhiteSpace(SH_Takhfif) ? string.Empty : CommonVariables.TedadeFaseleh + SH_Takhfif + CommonVariables.Daryafttozihate_HashTag),
                        OrderID = OrderID,
                    });
                    q_sanad.Details.Add(new SanadDetailM
                    {
                        Fee = Fee_Takhfif,
                        Hesab = Hesab,
                        IsBedehkar = false,
                        Tozihat = (_FormType == FormTypeE.EsterdadYaOudatCheck ? "استرداد واریز قسط چک ها " : "واریز قسط چک ها ") + (string.IsNullOrWhiteSpace(SH_Takhfif) ? string.Empty : CommonVariables.TedadeFaseleh + SH_Takhfif + CommonVariables.Daryafttozihate_HashTag),
                        Type = TypeMojudiat.Takhfif,
                        OrderID = OrderID++,
                    });
                }
                #endregion

                #region write _OtherChecks
                // Checks not drawn on the business's own accounts produce one debit row, whose Fee
                // starts at 0, plus one credit row per check sharing its OrderID. For example,
                // fees 100 and 250 make a debit of 350 and credits of 100 and 250.
                // DefaultIfEmpty(0) makes the sum 0 when there are no such checks, which skips the
                // block.
                if (Checks.Where(p => !p.Check.SahebHesab.IsMySelf).Select(o => o.Check.Fee).DefaultIfEmpty(0).Sum() > 0)
                {
                    SanadDetailM _daryaftCheckItemFe =
                        new SanadDetailM
                        {
                            Fee = 0,
                            Hesab = BLL.Check.CommonStaticMethods.FindHesabAsnadeDaryaftiMoshtery(this._raavanDbContext),
                            IsBedehkar = true,
                            Type = TypeMojudiat.None,
                            Tozihat = "واریز قسط " + (_FormType == FormTypeE.EsterdadYaOudatCheck ? "چک های استرداد شده " : "چک های دریافتی ") + "از " + Hesab.ToString() + (string.IsNullOrWhiteSpace(SH_OtherChecks) ? string.Empty : CommonVariables.TedadeFaseleh + SH_OtherChecks + CommonVariables.Daryafttozihate_HashTag),
                            OrderID = OrderID,
                        };
                    q_sanad.Details.Add(_daryaftCheckItemFe);
                    foreach (var item in Checks.Where(p => !p.Check.SahebHesab.IsMySelf))
                    {
                        // Uses the tracked bank-account row when one exists, else the incoming
                        // object, and attaches the tracked Bank. Copying the name and branch onto
                        // a tracked row means saving updates that stored record.
                        var sahebHesab = this._raavanDbContext.HesabhayeBanki.Where(z => z.ID == item.Check.SahebHesab.ID).FirstOrDefault() ?? item.Check.SahebHesab;
                        sahebHesab.Bank = this._raavanDbContext.Banks.Find(item.Check.SahebHesab.Bank.ID);
                        sahebHesab.NameSahebHesab = item.Check.SahebHesab.NameSahebHesab;
                        sahebHesab.Shobe = item.Check.SahebHesab.Shobe;

                        item.Check.SahebHesab = sahebHesab;
                        // Accumulates each check's fee into the shared debit row created above.
                        _daryaftCheckItemFe.Fee += item.Check.Fee;
                        q_sanad.Details.Add(new SanadDetailM
                        {
                            Fee = item.Check.Fee,
                            Hesab = Hesab,
                            IsBedehkar = false,
                            Check = this._raavanDbContext.Checks.FirstOrDefault(c => c.ID == item.Check.ID) ?? item.Check,
                            Tozihat = item.Tozihat + (string.IsNullOrWhiteSpace(SH_OtherChecks) ? string.Empty : CommonVariables.TedadeFaseleh + SH_OtherChecks + CommonVariables.Daryafttozihate_HashTag),
                            Type = TypeMojudiat.Check,
                            OrderID = _daryaftCheckItemFe.OrderID,
                        });
                    }

                    // The whole group of other-party checks uses one OrderID, so it advances only
                    // once here.
                    OrderID++;
                }
                #endregion
                #region write _MyChecks
                // The business's own checks are grouped by bank account. Each group gets a debit
                // row for the group total, posted to the payable account linked to that bank
                // account, followed by one credit per check. For example, checks of 50 and 70 on
                // account A and 30 on account B give debit 120 with two credits at n, then debit
                // 30 with one credit at n+1.
                if (Checks.Where(p => p.Check.SahebHesab.IsMySelf).Select(o => o.Check.Fee).DefaultIfEmpty(0).Sum() > 0)
                {
                    var HesabhayeAsnadePardakhtaniBankha = BLL.Check.CommonStaticMethods.FindHesabhayeAsnadePardakhtaniBankha(_raavanDbContext);

                    foreach (var bankAccount in Checks.Where(c => c.Check.SahebHesab.IsMySelf).GroupBy(g => g.Check.SahebHesab.ID))
                    {
                        var _SahebHesab = this._raavanDbContext.HesabhayeBanki.Where(z => z.ID == bankAccount.Key).First();
                        q_sanad.Details.Add(new SanadDetailM
                        {
                            Fee = bankAccount.Select(o => o.Check.Fee).DefaultIfEmpty(0).Sum(),
                            Hesab = HesabhayeAsnadePardakhtaniBankha.First(u => u.RelatedHesabBanki.ID == bankAccount.Key),
                            IsBedehkar = true,
                            Type = TypeMojudiat.None,
                            Tozihat = "واریز قسط " + (_FormType == FormTypeE.EsterdadYaOudatCheck ? "چک های استرداد شده " : "چک های دریافتی ") + "از " + Hesab.ToString() + (string.IsNullOrWhiteSpace(SH_OtherChecks) ? string.Empty : CommonVariables.TedadeFaseleh + SH_OtherChecks + CommonVariables.Daryafttozihate_HashTag),
                            OrderID = OrderID,
                        });

                        bankAccount.ToList().ForEach(item =>
                        {
                            // Points each check at the tracked bank-account row loaded for its
                            // group.
                            item.Check.SahebHesab = _SahebHesab;
                            q_sanad.Details.Add(new SanadDetailM
                            {
                                Fee = item.Check.Fee,
                                Hesab = Hesab,
                                IsBedehkar = false,
                                Check = this._raavanDbContext.Checks.FirstOrDefault(c => c.ID == item.Check.ID) ?? item.Check,
                                Tozihat = item.Tozihat + (string.IsNullOrWhiteSpace(SH_OtherChecks) ? string.Empty : CommonVariables.TedadeFaseleh + SH_OtherChecks + CommonVariables.Daryafttozihate_HashTag),
                                Type = TypeMojudiat.Check,
                                OrderID = OrderID,
                            });
                        });

                        // Advances once per bank-account group, after all its rows are added.
                        OrderID++;
                    }
                }

                #endregion
                // A new sanad is detached and must be added; a reloaded one is already tracked.
                if (this._raavanDbContext.Entry(q_sanad).State == EntityState.Detached)
                {
                    this._raavanDbContext.Sanads.Add(q_sanad);
                }

                try
                {
                    this._raavanDbContext.SaveChanges(_CurrentUser?.ID ?? 0);
                    dbContextTransaction.Commit();
                    // These values are read after saving, so a newly inserted sanad reports what
                    // the save assigned.
                    SanadID = q_sanad?.ID ?? -1;
                    ShomarehSanad = q_sanad?.SanadID ?? string.Empty;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception except)
                {
                    // The open transaction is passed to the context's RejectChanges; the exception
                    // message becomes ErrorMessage and the outputs mark that nothing was written.
                    this._raavanDbContext.RejectChanges(dbContextTransaction);
                    ErrorMessage = except.Message;
                    SanadID = -1; ShomarehSanad = string.Empty;
                    return false;
                }
            }
        }

        #endregion
    }
}
