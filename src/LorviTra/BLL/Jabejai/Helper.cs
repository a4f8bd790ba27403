/*
 * Records, reverses and replaces stock moves of goods between stores, kept as a JabejaiTitleM
 * header with JabejaiDetailM rows in one shared DataContext. Each detail row takes Qty out of
 * FromAnbarID and adds it to AnbarID. The destination's weighted average value (ArzeshRiali) is
 * updated with the row's Fee. When the in-place stock update for a (KalaID, store) pair returns
 * false, that pair is queued and fully repaired after saving. UpdateFactor runs
 * DeleteFactorJabejai and then InsertFactor in edit mode, inside its own single transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using LorviTra.Models;
using DataAccessLib;
using System.Linq.Expressions;
using System.Collections.ObjectModel;
using DataAccessLib.Models;

namespace LorviTra.BLL.Jabejai
{
    public class Helper : IDisposable
    {
        /// <summary>
        /// Both constructors store the context here, and Dispose disposes it in both cases,
        /// including a context passed in by the caller.
        /// </summary>
        private DataContext db;
        public Helper(string _ConnectionString)
        {
            db = new DataContext(_ConnectionString, false);
        }

        public Helper(DataContext __db)
        {
            db = __db;
        }
        
        public bool DeleteFactorJabejai(long _ID, out string ErrorMessage, UserM _CurrentUser, List<KeyValuePair<long, long>> RefreshableKalaMojudi=null, bool _IsForEdit=false)
        {
            // First throws when no header has this ID.
            var Factor = db.Jabejais.First(p => p.ID == _ID);
            DateTime q_saveFactorDate = CommonLib.DateHelper.ShamsiToMiladi(Factor.DateShamsi, out ErrorMessage).Value;
            // A list passed in by the caller is filled in place, so UpdateFactor sees the pairs
            // queued by both the delete and the insert.
            RefreshableKalaMojudi = RefreshableKalaMojudi ?? new List<KeyValuePair<long, long>>();
            Kala.Helper h = new Kala.Helper();
            // In edit mode no transaction is opened and dbt is null, which using accepts; the
            // caller's transaction covers the work.
            using (var dbt = _IsForEdit ? null : db.Database.BeginTransaction())
            {
                foreach (var item in db.JabejaiDetails.Where(p => p.JabejaiTitle.ID == Factor.ID))
                {
                    //فاکتور جدید
                    if (!h.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, Factor.DateShamsi, q_saveFactorDate, item.KalaID, item.AnbarID.Value, q_MojudiAnbar =>
                    {
                        // This undoes the weighted average. With Mojudi 10 at 100 and a row of Qty
                        // 4 at Fee 130, the value becomes (1000 - 520) / 6 = 80. When no stock
                        // would remain, the old value is kept, which avoids a division by zero.
                        q_MojudiAnbar.ArzeshRiali = q_MojudiAnbar.Mojudi - item.Qty <= 0 ? q_MojudiAnbar.ArzeshRiali : (q_MojudiAnbar.Mojudi * q_MojudiAnbar.ArzeshRiali - item.Qty * item.Fee) / (q_MojudiAnbar.Mojudi - item.Qty);
                        q_MojudiAnbar.Mojudi -= item.Qty;
                    }))
                        if (RefreshableKalaMojudi.Count(w1 => w1.Key == item.KalaID && w1.Value == item.AnbarID.Value) == 0)
                            RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(item.KalaID, item.AnbarID.Value));

                    //فاکتور قبل
                    if (!h.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, Factor.DateShamsi, q_saveFactorDate, item.KalaID, item.FromAnbarID, q_MojudiAnbar =>
                    {
                        // The source store gets the quantity back without any change to its value.
                        q_MojudiAnbar.Mojudi += item.Qty;
                    }))
                        if (RefreshableKalaMojudi.Count(w1 => w1.Key == item.KalaID && w1.Value == item.FromAnbarID) == 0)
                            RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(item.KalaID, item.FromAnbarID));
                }

                // In edit mode only the detail rows go and the tracked header stays, so that
                // InsertFactor can refill that same entity.
                if (_IsForEdit)
                    db.JabejaiDetails.RemoveRange(Factor.Details);
                else
                    db.Jabejais.Remove(Factor);
                try
                {
                    // The user ID goes with the save, or 0 when there is no current user.
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    if (dbt != null)
                    {
                        // The full repair of queued pairs runs here only when this call owns the
                        // transaction; otherwise UpdateFactor runs it once after the insert.
                        if (RefreshableKalaMojudi.Count > 0)
                            h.RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, RefreshableKalaMojudi, false, true, _CurrentUser, Factor.DateShamsi);

                        dbt.Commit();
                    }
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    // Without its own transaction, this method leaves the rollback to the caller,
                    // which sees the false return.
                    if (dbt != null)
                        db.RejectChanges(dbt);

                    ErrorMessage = ex.Message;
                    return false;
                }
            }
        }

        public bool InsertFactor(string DateShamsi, long Serial, List<SanadJabejaiKalaInAnbarsM> Details, string Tozihat, string MyTozihat, out long FactorID, out string ShomarehFactor, out string ErrorMessage, UserM _CurrentUser, List<KeyValuePair<long, long>> RefreshableKalaMojudi=null, JabejaiTitleM _Factor = null)
        {
            // The date is normalised before conversion, so the stored header date and the repair
            // date share one format.
            DateShamsi = CommonLib.DateHelper.CorrectShamsiDateFormat(DateShamsi);
            // The out parameter gives DateShamsi back in the padded "yyyy/MM/dd" form.
            DateTime q_SaveFactorDate = CommonLib.DateHelper.ShamsiToMiladi(DateShamsi, out DateShamsi).Value;
            RefreshableKalaMojudi = RefreshableKalaMojudi ?? new List<KeyValuePair<long, long>>();
            var h = new Kala.Helper();

            using (var dbt = _Factor == null ? db.Database.BeginTransaction() : null)
            {
                // A new header takes the highest SanadID_1 plus one. For example, a highest value
                // of 41 gives 42, and an empty table gives 1 because of the nullable cast. A
                // header passed in keeps its number.
                var FactorJabejai = _Factor ?? new JabejaiTitleM() { SanadID_1 = (db.Jabejais.Max(m => (long?)m.SanadID_1) ?? 0) + 1, Details = new ObservableCollection<JabejaiDetailM>() };
                FactorJabejai.DateShamsi = DateShamsi;
                FactorJabejai.Serial = Serial;
                FactorJabejai.Tozihat = Tozihat;
                FactorJabejai.MyTozihat = MyTozihat;
                FactorJabejai.FormType = TypeMojudiat.JabejaiKalaBeineAnbars;

                // Quantity and fee are turned into the base unit with the same ratio, so the total
                // stays the same. For example, Qty 3 with Nesbat 12 becomes 36, and Fee 1200
                // becomes 100. Without VahedTarkibi the ratio is 1.
                Details.Select(item => new JabejaiDetailM
                {
                    FromAnbarID = item.FromAnbar.ID,
                    AnbarID = item.Anbar.ID,
                    KalaID = item.Kala.ID,
                    Qty = item.Qty * (item.VahedTarkibi?.Nesbat ?? 1), //کالابرای مصرف
                    Fee = item.Fee / (item.VahedTarkibi?.Nesbat ?? 1), //قیمت کالای برای مصرف
                    Tot1 = item.TotalFee,  //جمع قیمت خرید
                    Tot2 = item.TotalFee,
                    Tot3 = item.TotalFee,
                    Tot4 = item.TotalFee,
                    Tozihat = item.Tozihat,
                    MyTozihat = item.MyTozihat,
                    VahedTarkibiID = item.VahedTarkibi?.ID,
                    ArzeshRialiKala = item.Kala.ArzeshRialiInMianginMouzun
                }).ToList().ForEach(item =>
                {
                    FactorJabejai.Details.Add(item);
                    //فاکتور جدید
                    if (!h.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, DateShamsi, q_SaveFactorDate, item.KalaID, item.AnbarID.Value, q_MojudiAnbar =>
                    {
                        // This is a weighted average. With Mojudi 10 at 100, adding 5 at 130 gives
                        // (1000 + 650) / 15 = 110. When stock is zero or negative, the row's Fee
                        // becomes the value.
                        q_MojudiAnbar.ArzeshRiali = q_MojudiAnbar.Mojudi <= 0 ? item.Fee : (q_MojudiAnbar.Mojudi * q_MojudiAnbar.ArzeshRiali + item.Qty * item.Fee) / (q_MojudiAnbar.Mojudi + item.Qty);
                        q_MojudiAnbar.Mojudi += item.Qty;
                    }))
                        if (RefreshableKalaMojudi.Count(w1 => w1.Key == item.KalaID && w1.Value == item.AnbarID.Value) == 0)
                            RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(item.KalaID, item.AnbarID.Value));

                    //فاکتور قبل
                    if (!h.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, DateShamsi, q_SaveFactorDate, item.KalaID, item.FromAnbarID, q_MojudiAnbar =>
                    {
                        // The source store loses the quantity and keeps its value.
                        q_MojudiAnbar.Mojudi -= item.Qty;
                    }))
                        if (RefreshableKalaMojudi.Count(w1 => w1.Key == item.KalaID && w1.Value == item.FromAnbarID) == 0)
                            RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(item.KalaID, item.FromAnbarID));
                });

                // Only a new header is attached; the header that UpdateFactor loaded is already
                // tracked by this context.
                if (db.Entry(FactorJabejai).State == EntityState.Detached)
                    db.Jabejais.Add(FactorJabejai);

                try
                {
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    if (dbt != null)
                    {
                        if (RefreshableKalaMojudi.Count > 0)
                            h.RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, RefreshableKalaMojudi, false, false, _CurrentUser, DateShamsi);
                        dbt.Commit();
                    }
                    // The ID is read after SaveChanges, so a new header has its generated key by
                    // then.
                    FactorID = FactorJabejai.ID;
                    ShomarehFactor = FactorJabejai.SanadID;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    if (dbt != null)
                        db.RejectChanges(dbt);

                    ErrorMessage = ex.Message;
                    // On failure the out values are -1 and an empty string.
                    FactorID = -1; ShomarehFactor = string.Empty;
                    return false;
                }
            }
        }

        /// <summary>
        /// فاکتور مربوطه پاک میشود و فاکتور جدید ثبت میشود
        /// </summary>
        public bool UpdateFactor(JabejaiTitleM FactorJabejai, string DateShamsi, long Serial, List<SanadJabejaiKalaInAnbarsM> Details, 
            string Tozihat, string MyTozihat, out long FactorID, out string ShomarehFactor, out string ErrorMessage, UserM _CurrentUser)
        {
            // The header is reloaded with its Details from this context, so the delete and the
            // insert work on the same tracked entity.
            FactorJabejai = db.Jabejais.Include(p=>p.Details).First(p => p.ID == FactorJabejai.ID);

            List<KeyValuePair<long, long>> RefreshableKalaMojudi = new List<KeyValuePair<long, long>>();
            Kala.Helper h = new Kala.Helper();
            DateShamsi = CommonLib.DateHelper.CorrectShamsiDateFormat(DateShamsi);
            var oldMinDate = CommonLib.DateHelper.ShamsiToMiladi(FactorJabejai.DateShamsi, out ErrorMessage).Value;
            // As in InsertFactor, the converter's out parameter gives the padded date back.
            var NewMinDate = CommonLib.DateHelper.ShamsiToMiladi(DateShamsi, out DateShamsi).Value;
            // The repair starts from the earlier of the old and new dates, so stock after either
            // date is recomputed when the date moves back or forward.
            var mindate = new DateTime(Math.Min(oldMinDate.Ticks, NewMinDate.Ticks));
            string RepairDate = CommonLib.DateHelper.MiladiToShamsi(mindate);

            // These defaults keep the out values assigned when the delete fails and the && skips
            // InsertFactor.
            FactorID = FactorJabejai.ID;
            ShomarehFactor = string.Empty;
            using (var dbt = db.Database.BeginTransaction())
            {
                // Both calls run in edit mode and open no transaction of their own. Their saves
                // happen inside dbt, and the pairs they queue go into the shared list.
                bool res = DeleteFactorJabejai(FactorJabejai.ID, out ErrorMessage, _CurrentUser, RefreshableKalaMojudi, true) &&
                    InsertFactor(DateShamsi, Serial, Details, Tozihat, MyTozihat, out FactorID, out ShomarehFactor, out ErrorMessage, _CurrentUser, RefreshableKalaMojudi, FactorJabejai);

                if (res)
                {
                    // The single full repair of every queued pair runs from RepairDate, before the
                    // commit.
                    if (RefreshableKalaMojudi.Count > 0)
                        new Kala.Helper().RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, RefreshableKalaMojudi, false, true, _CurrentUser, RepairDate);
                    dbt.Commit();
                }
                else
                    db.RejectChanges(dbt);

                return res;
            }
        }

        public void Dispose()
        {
            db?.Dispose();
        }
    }
}
