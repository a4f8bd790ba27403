/*
 * Records warehouse stocktake forms: it keeps each product's per-warehouse quantity and average
 * value in step and posts a matching accounting voucher. InsertFactor adds the detail rows,
 * applies each row's quantity to the stock record through the product helper, and builds voucher
 * lines grouped by warehouse. DeleteFactorAnbarGardani applies the inverse adjustment, then
 * removes the rows and voucher lines. UpdateFactor runs delete and then insert inside one
 * transaction, reusing the same form and voucher headers, so both inner calls skip their own
 * transaction and final refresh. Product/warehouse pairs whose quick repair fails are collected in
 * one shared list and fully refreshed before commit.
 */
using LorviTra.Enums;
using LorviTra.Models;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;
using System.Data.Entity;

namespace LorviTra.BLL.AnbarGardani
{
    /// <summary>
    /// Every method works on the one context held here. Dispose disposes it even when the caller
    /// supplied it, so the caller cannot use that context afterwards.
    /// </summary>
    public class Helper : IDisposable
    {
        private DataContext db;
        public Helper(DataContext db)
        {
            this.db = db;
        }
        public Helper(string _ConnectionString)
        {
            this.db = new DataContext(_ConnectionString, false);
        }


        #region factor UpdateDelete

        /// <summary>
        /// Reverses a stocktake form's effect on stock and deletes its rows and voucher lines. With
        /// _IsForEdit the form and voucher headers stay so InsertFactor can refill them. The
        /// caller's transaction and refresh list are then used instead of its own.
        /// </summary>
        public bool DeleteFactorAnbarGardani(long _ID, out string ErrorMessage, UserM _CurrentUser, List<KeyValuePair<long, long>> RefreshableKalaMojudi = null, bool _IsForEdit = false)
        {

            // First throws when no form has this ID, so a missing form raises an exception instead
            // of returning false.
            var FormQuery = db.AnbarGardanies
                .Include(x => x.SanadDetails)
                .First(x => x.ID == _ID);

            // ErrorMessage receives the conversion's message here and is overwritten on every path
            // that returns.
            var _AnbariDate = DateHelper.ShamsiToMiladi(FormQuery.DateShamsi, out ErrorMessage).Value;

            RefreshableKalaMojudi = RefreshableKalaMojudi ?? new List<KeyValuePair<long, long>>();

            Kala.Helper _KalaHelper = new Kala.Helper();

            // A null transaction is allowed in the using. In edit mode the caller's transaction
            // covers every SaveChanges made here.
            using (var dbContextTransaction = _IsForEdit ? null : db.Database.BeginTransaction())
            {

                foreach (var item in db.AnbarGardaniDetails.Where(x => x.AnbarGardaniTitle.ID == FormQuery.ID))
                {

                    // A stock row is queued for a later full refresh when the quick repair reports
                    // failure, and each product/warehouse pair is queued once.
                    if (!_KalaHelper.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, FormQuery.DateShamsi, _AnbariDate, item.KalaID, item.AnbarID.Value, q_MojudiAnbar =>
                    {
                        // Takes the row's value back out of the weighted average. With stock 10 at
                        // 100 and a surplus row of 4 at 70, the result is (1000 - 280) / 6 = 120.
                        // If the remaining quantity would be zero or less, the old average is kept
                        // to avoid dividing by zero or a negative.
                        if (!item.IsKasriAnbar)
                            q_MojudiAnbar.ArzeshRiali = (q_MojudiAnbar.Mojudi - item.Qty) <= 0m ? q_MojudiAnbar.ArzeshRiali : ((q_MojudiAnbar.Mojudi * q_MojudiAnbar.ArzeshRiali) - (item.Qty * item.Fee)) / (q_MojudiAnbar.Mojudi - item.Qty);
                        // A surplus row takes its quantity back out. A shortage row puts it back,
                        // so stock 10 with a shortage of 3 becomes 13.
                        q_MojudiAnbar.Mojudi -= item.IsKasriAnbar ? item.Qty * -1m : item.Qty;
                    })
                    &&
                    RefreshableKalaMojudi.Count(w1 => w1.Key == item.KalaID && w1.Value == item.AnbarID.Value) == 0)
                        RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(item.KalaID, item.AnbarID.Value));
                }

                // First throws when the form has no voucher lines. This runs before the try, so
                // the error escapes as an exception.
                var FormQuery_FormSanadId = db.SanadDetails
                .Where(x => x.AnbarGardaniID == FormQuery.ID)
                .Select(x => x.SanadTitle).First();

                var Form_SanadTitleID = db.SanadDetails
                        .Where(x => x.AnbarGardaniID == FormQuery.ID)
                        .Select(x => x.SanadTitleID).Distinct().ToList();
                // Removes every line of each voucher that touches this form, including lines not
                // linked to the form itself.
                db.SanadDetails.RemoveRange(db.SanadDetails.Where(x => Form_SanadTitleID.Contains(x.SanadTitleID)).ToList());

                db.AnbarGardaniDetails.RemoveRange(db.AnbarGardaniDetails.Where(x => x.AnbarGardaniTitleID == FormQuery.ID));

                // Headers are kept only in edit mode. InsertFactor then receives them back as
                // Sanad and q_AnbarGardani.
                if(!_IsForEdit)
                {
                    db.Sanads.Remove(FormQuery_FormSanadId);
                    db.AnbarGardanies.Remove(FormQuery);
                }


                try
                {
                    // Saves under user ID 0 when no current user is given.
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    if (dbContextTransaction != null)
                    {
                        // Only a standalone delete refreshes here. It forces the current day to be
                        // recomputed from the form's date.
                        if (RefreshableKalaMojudi.Count > 0)
                            _KalaHelper.RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, RefreshableKalaMojudi, _RepaireInTime: false, _ForceCurrentDayRefresh: true, _CurrentUser: _CurrentUser, _FromDateShamsi: FormQuery.DateShamsi);
                        dbContextTransaction.Commit();
                    }
                    ErrorMessage = String.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction != null)
                    {
                        // Rolls back only a transaction this method opened. In edit mode
                        // UpdateFactor rolls back its own.
                        db.RejectChanges(dbContextTransaction);
                    }
                    ErrorMessage = ex.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// Creates a stocktake form and its voucher, or refills existing ones when q_AnbarGardani
        /// and Sanad are passed from UpdateFactor. Stock is adjusted row by row before the save.
        /// </summary>
        public bool InsertFactor(string DateShamsi, List<AnbarGardaniM> Details, string Tozihat, string MyTozihat, out long FactorID, out string ShomarehFactor, out long SanadID, out string ShomarehSanad, out string ErrorMessage, UserM _CurrentUser, List<KeyValuePair<long, long>> RefreshableKalaMojudi = null, SanadM Sanad = null, AnbarGardaniTitleM q_AnbarGardani = null, FormTypeE _FormType = FormTypeE.Anbargardani)
        {
            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);

            // These accounts are the counterpart side of each warehouse's voucher pair and are
            // matched by RelatedAnbarID.
            var q_SomeHesabs = db.Hesabs.Where(x => x.Code.StartsWith("95") && x.Code.Length > 3).ToArray();

            // ShomarehSanad is used only as a scratch out value here and is reassigned before the
            // method returns.
            var q_AnbarDate = DateHelper.ShamsiToMiladi(DateShamsi, out ShomarehSanad).Value;

            RefreshableKalaMojudi = RefreshableKalaMojudi ?? new List<KeyValuePair<long, long>>();

            LorviTra.BLL.Kala.Helper _KalaHelper = new Kala.Helper();

            // Opens its own transaction only when creating a new form. A passed header means the
            // caller owns the transaction.
            using (var dbContextTransaction = q_AnbarGardani != null ? null : db.Database.BeginTransaction())
            {
                if (q_AnbarGardani == null)
                {
                    // The next form number is the highest existing number plus one, or 1 when no
                    // forms exist yet.
                    q_AnbarGardani = new AnbarGardaniTitleM()
                    {
                        SanadID_1 = (db.AnbarGardanies.Max(m => (long?)m.SanadID_1) ?? 0) + 1,
                        Details = new ObservableCollection<AnbarGardaniDetailM>()
                    };
                }

                q_AnbarGardani.FormType = TypeMojudiat.AnbarGardani;
                q_AnbarGardani.DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);
                q_AnbarGardani.Tozihat = Tozihat;
                q_AnbarGardani.MyTozihat = MyTozihat;

                Dictionary<long, decimal> ezafatKala = new Dictionary<long, decimal>();
                Dictionary<long, decimal> kosurKala = new Dictionary<long, decimal>();

                // Tot1 to Tot4 all get the row total. Only Tot1 feeds the per-warehouse sums
                // below.
                Details.Select(item => new AnbarGardaniDetailM()
                {
                    AnbarID = item.Anbar.ID,
                    KalaID = item.Kala.ID,
                    Fee = item.Fee,
                    Tot1 = item.TotalFee,
                    Tot2 = item.TotalFee,
                    Tot3 = item.TotalFee,
                    Tot4 = item.TotalFee,
                    Qty = item.Qty,
                    Tozihat = item.Tozihat,
                    MyTozihat = item.MyTozihat,
                    VahedTarkibiID = (item.VahedTarkibi?.ID),
                    ArzeshRialiKala = item.Kala.ArzeshRialiInMianginMouzun,
                    IsKasriAnbar = item.IsKasriAnbar,
                    MojudiSystem = item.MojudiSystem,
                    MojudiVaghei = item.MojudiVaghei
                }).ToList().ForEach(item =>
                {
                    q_AnbarGardani.Details.Add(item);

                    if (!_KalaHelper.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, q_AnbarGardani.DateShamsi, q_AnbarDate, item.KalaID, item.AnbarID.Value, q_MojudiAnbar =>
                    {
                        // Adds the row into the weighted average. With stock 6 at 120 and a
                        // surplus row of 4 at 70, the result is (720 + 280) / 10 = 100. With no
                        // stock or negative stock, the row's fee becomes the average. This is the
                        // inverse of the delete adjustment.
                        if (!item.IsKasriAnbar)
                            q_MojudiAnbar.ArzeshRiali = q_MojudiAnbar.Mojudi <= 0m ? item.Fee : ((q_MojudiAnbar.Mojudi * q_MojudiAnbar.ArzeshRiali) + (item.Qty * item.Fee)) / (q_MojudiAnbar.Mojudi + item.Qty);
                        // Shortage rows lower the quantity and leave the average value unchanged.
                        q_MojudiAnbar.Mojudi += item.IsKasriAnbar ? item.Qty * -1m : item.Qty;
                    })
                    &&
                    RefreshableKalaMojudi.Count(w1 => w1.Key == item.KalaID && w1.Value == item.AnbarID.Value) == 0)
                        RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(item.KalaID, item.AnbarID.Value));

                    // Sums row totals per warehouse, keeping surpluses and shortages apart. Two
                    // surplus rows of 200 and 300 in one warehouse give a single entry of 500.
                    if (item.IsKasriAnbar)
                    {
                        if (kosurKala.ContainsKey(item.AnbarID.Value))
                            kosurKala[item.AnbarID.Value] += item.Tot1;
                        else kosurKala.Add(item.AnbarID.Value, item.Tot1);
                    }
                    else
                    {
                        if (ezafatKala.ContainsKey(item.AnbarID.Value))
                            ezafatKala[item.AnbarID.Value] += item.Tot1;
                        else ezafatKala.Add(item.AnbarID.Value, item.Tot1);
                    }
                });

                var q_frmSanad = Sanad;
                // A new voucher gets the next voucher number and is marked balanced and
                // non-manual. A passed voucher keeps its number and type.
                if (Sanad == null)
                {
                    q_frmSanad = new SanadM();
                    q_frmSanad.SanadID_1 = (db.Sanads.Max(m => (long?)m.SanadID_1) ?? 0) + 1;
                    q_frmSanad.FormType = _FormType;
                    q_frmSanad.SanadType = TypeMojudiat.AnbarGardani;
                    q_frmSanad.IsMovazeneh = true;
                    q_frmSanad.IsManual = false;
                    q_frmSanad.Details = new ObservableCollection<SanadDetailM>();
                }

                q_frmSanad.DateShamsi = DateShamsi;
                q_frmSanad.Tozihat = "سند حسابداری بابت انبارگردانی در تاریخ " + DateShamsi;
                q_frmSanad.MyTozihat = MyTozihat;
                

                int OrderID = 1;

                #region واریز در حسابهای اضافات به ازای هر انبار
                // Each warehouse with a surplus yields a pair of equal amounts sharing one
                // OrderID: a credit on the warehouse's surplus account and a debit on its
                // counterpart account.
                if (ezafatKala.Count > 0)
                {
                    var HesabAdd = Anbar.CommonStaticMethods.FindHesabhayeEzafateAnbarha(db);

                    SanadDetailM sd = null;
                    foreach (var item in ezafatKala)
                    {
                        // First throws when a warehouse has no surplus account. The exception
                        // escapes because this runs before the try.
                        var HesabCredit = HesabAdd.First(u => u.RelatedAnbar.ID == item.Key);

                        // A matching credit line already exists when another warehouse maps to the
                        // same account. Its fee then grows instead of a new line being added.
                        sd = q_frmSanad.Details.FirstOrDefault(p => p.Hesab == HesabCredit && !p.IsBedehkar && p.Type == TypeMojudiat.None);

                        if (sd == null)
                        {
                            // The new OrderID is one above the highest so far, so lines numbered 1
                            // and 2 give 3. An empty voucher starts at 1.
                            OrderID = q_frmSanad.Details.Count == 0 ? 1 : q_frmSanad.Details.OrderByDescending(p => p.OrderID).First().OrderID + 1;
                            q_frmSanad.Details.Add(new SanadDetailM()
                            {
                                Fee = item.Value,
                                Hesab = HesabCredit,
                                IsBedehkar = false,
                                Type = TypeMojudiat.None,
                                Tozihat = "سند حسابداری بابت انبارگردانی در تاریخ " + DateShamsi,
                                OrderID = OrderID
                            });
                        }
                        else
                        {
                            sd.Fee += item.Value;
                        }

                        // The counterpart is looked up with FirstOrDefault, so Hesab is null when
                        // no account matches the warehouse. The line takes the OrderID of the
                        // credit line it pairs with.
                        q_frmSanad.Details.Add(new SanadDetailM()
                        {
                            Fee = item.Value,
                            Hesab = q_SomeHesabs.FirstOrDefault(f1 => f1.RelatedAnbarID == item.Key),
                            IsBedehkar = true,
                            AnbarGardani = q_AnbarGardani,
                            Tozihat = Tozihat,
                            Type = TypeMojudiat.AnbarGardani,
                            OrderID = sd == null ? OrderID : sd.OrderID
                        });
                    }
                }
                #endregion

                #region 
                // This mirrors the surplus block for shortages: it debits the warehouse's shortage
                // account and credits the counterpart account.
                if (kosurKala.Count > 0)
                {
                    var HesabMinus = Anbar.CommonStaticMethods.FindHesabhayeKosurateAnbarha(db);
                    DataAccessLib.Models.SanadDetailM sd = null;

                    foreach (var item in kosurKala)
                    {
                        var HesabDebit = HesabMinus.First(u => u.RelatedAnbar.ID == item.Key);

                        sd = q_frmSanad.Details.FirstOrDefault(p => p.Hesab == HesabDebit && p.IsBedehkar && p.Type == TypeMojudiat.None);

                        if (sd == null)
                        {
                            OrderID = q_frmSanad.Details.Count == 0 ? 1 : q_frmSanad.Details.OrderByDescending(p => p.OrderID).First().OrderID + 1;
                            q_frmSanad.Details.Add(new SanadDetailM()
                            {
                                Fee = item.Value,
                                Hesab = HesabDebit,
                                IsBedehkar = true,
                                Type = TypeMojudiat.None,
                                Tozihat = "سند حسابداری بابت انبارگردانی در تاریخ " + DateShamsi,
                                OrderID = OrderID
                            });
                        }
                        else
                        {
                            sd.Fee += item.Value;
                        }

                        q_frmSanad.Details.Add(new SanadDetailM()
                        {
                            Fee = item.Value,
                            Hesab = q_SomeHesabs.FirstOrDefault(f1 => f1.RelatedAnbarID == item.Key),
                            IsBedehkar = false,
                            AnbarGardani = q_AnbarGardani,
                            Tozihat = Tozihat,
                            Type = TypeMojudiat.AnbarGardani,
                            OrderID = sd == null ? OrderID : sd.OrderID
                        });
                    }
                }
                #endregion

                // Only detached entities are added. Headers reloaded by UpdateFactor are already
                // tracked and must not be added a second time.
                if (db.Entry(q_frmSanad).State == System.Data.Entity.EntityState.Detached)
                {
                    db.Sanads.Add(q_frmSanad);
                }

                if (db.Entry(q_AnbarGardani).State == System.Data.Entity.EntityState.Detached)
                {
                    db.AnbarGardanies.Add(q_AnbarGardani);
                }

                try
                {
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    if (dbContextTransaction != null)
                    {
                        // A new form refreshes without forcing the current day. Delete and update
                        // both force it.
                        if (RefreshableKalaMojudi.Count > 0) _KalaHelper.RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, RefreshableKalaMojudi, _RepaireInTime: false, _ForceCurrentDayRefresh: false, _CurrentUser: _CurrentUser, _FromDateShamsi: DateShamsi);
                        dbContextTransaction.Commit();
                    }
                    FactorID = q_AnbarGardani.ID;
                    SanadID = q_frmSanad.ID;
                    ShomarehSanad = q_frmSanad.SanadID;
                    ShomarehFactor = q_AnbarGardani.SanadID;
                    ErrorMessage = String.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    if (dbContextTransaction != null)
                    {
                        db.RejectChanges(dbContextTransaction);
                    }

                    ErrorMessage = ex.Message;
                    // On failure the IDs are -1 and the numbers are empty strings.
                    FactorID = -1;
                    SanadID = -1;
                    ShomarehFactor = ShomarehSanad = string.Empty;
                    return false;
                }
            }
        }

        /// <summary>
        /// Replaces a form's rows and voucher lines in one transaction. Voucher and form IDs stay
        /// the same, and stock is refreshed from the earlier of the old and new dates.
        /// </summary>
        public bool UpdateFactor(AnbarGardaniTitleM q_AnbarGardani, string DateShamsi, List<AnbarGardaniM> Details, string Tozihat, string MyTozihat, out long FactorID, out string ShomarehFactor, out long SanadID, out string ShomarehSanad, out string ErrorMessage, UserM _CurrentUser)
        {
            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);

            // Reloads the form by ID, so the caller's instance is replaced by the tracked entity.
            q_AnbarGardani = db.AnbarGardanies
                .Include(x => x.SanadDetails)
            .First(x => x.ID == q_AnbarGardani.ID);

            // The form's voucher is the first non-manual voucher with a stocktake line linked to
            // it. First throws when there is none.
            var q_Sanad = db.SanadDetails
                .Where(x => !x.SanadTitle.IsManual && x.Type == TypeMojudiat.AnbarGardani
                    && x.AnbarGardani != null && x.AnbarGardani.ID == q_AnbarGardani.ID)
                .Select(x => x.SanadTitle).First();

            // Merged vouchers are refused, and the outputs get the same failure values
            // InsertFactor uses.
            if (q_Sanad.FormType == FormTypeE.MergedSanad)
            {
                ErrorMessage = "سند مورد نظر دارای فرم مرجع نیست و ادغامی می باشد";
                SanadID = FactorID = -1;
                ShomarehFactor = ShomarehSanad = string.Empty;
                return false;
            }

            SanadID = q_Sanad.ID;
            FactorID = q_AnbarGardani.ID;

            var RefreshableKalaMojudi = new List<KeyValuePair<long, long>>();

            Kala.Helper _KalaHelper = new Kala.Helper();

            var q_MinDate = DateHelper.ShamsiToMiladi(q_AnbarGardani.DateShamsi, out ShomarehSanad).Value;
            // Takes the earlier of the stored date and the new date. Moving a form either forward
            // or back therefore refreshes stock from the first affected day.
            q_MinDate = new DateTime(Math.Min(q_MinDate.Ticks, DateHelper.ShamsiToMiladi(DateShamsi, out DateShamsi).Value.Ticks));

            var q_RefreshMojudiDate = DateHelper.MiladiToShamsi(q_MinDate);

            ShomarehFactor = ShomarehSanad = string.Empty;

            using (var dbContextTransaction = db.Database.BeginTransaction())
            {
                // The && skips the insert when the delete fails. Both calls fill the same refresh
                // list inside this one transaction.
                bool isOK = DeleteFactorAnbarGardani(q_AnbarGardani.ID, out ErrorMessage, _CurrentUser, RefreshableKalaMojudi, _IsForEdit: true) && InsertFactor(DateShamsi, Details, Tozihat, MyTozihat, out FactorID, out ShomarehFactor, out SanadID, out ShomarehSanad, out ErrorMessage, _CurrentUser, RefreshableKalaMojudi, q_Sanad, q_AnbarGardani, FormTypeE.Anbargardani);

                if (isOK)
                {
                    if (RefreshableKalaMojudi.Count > 0)
                        new Kala.Helper().RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, RefreshableKalaMojudi, _RepaireInTime: false, _ForceCurrentDayRefresh: true, _CurrentUser: _CurrentUser, _FromDateShamsi: q_RefreshMojudiDate);

                    dbContextTransaction.Commit();
                }
                else
                {
                    // The inner calls never roll back in this mode, so a failure in either one is
                    // undone here.
                    db.RejectChanges(dbContextTransaction);
                }

                return isOK;
            }
        }

        #endregion

        /// <summary>
        /// Disposes the context whether it was created here or passed to the constructor.
        /// </summary>
        public void Dispose()
        {
            db?.Dispose();
        }

    }
}
