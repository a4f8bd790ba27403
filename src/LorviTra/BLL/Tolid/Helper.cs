/*
 * Records, reverses and edits production documents. Each document takes goods out of some
 * warehouses and puts goods into others, and is paired with an automatically generated accounting
 * voucher. InsertFactor changes the running stock and weighted average value of each
 * goods/warehouse pair through the Kala helper. It then builds a voucher with debit lines for
 * producing warehouses and credit lines for consuming ones. DeleteFactorTolid undoes those stock
 * changes and removes the lines and the voucher. UpdateFactor runs the delete in edit mode and
 * then the insert, inside one transaction. Pairs for which the helper returns false are collected
 * in a shared list and passed to its kardeks rebuild before commit.
 */
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using LorviTra.BLL.Kala;
using LorviTra.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using LorviTra.BLL.Anbar;


namespace LorviTra.BLL.Tolid
{
    public class Helper : IDisposable
    {
        private DataContext db;
        /// <summary>
        /// True only when this instance created the context itself. Dispose uses it so that a
        /// context supplied by a caller is left open.
        /// </summary>
        private bool UseLocalDB;
        public Helper(DataContext db)
        {
            UseLocalDB = false;
            this.db = db;
        }
        public Helper(string _ConnectionString)
        {
            UseLocalDB = true;
            this.db = new DataContext(_ConnectionString);
        }


        /// <summary>
        /// Reverses a production document's stock changes and removes its lines and voucher lines.
        /// With _IsForEdit, the document and voucher rows are kept, no transaction is opened and no
        /// rebuild runs, so the caller handles all three. Returns false with the exception message
        /// when saving fails. Pairs that need a rebuild are appended to RefreshableKalaMojudi
        /// without duplicates.
        /// </summary>
        public bool DeleteFactorTolid(long _ID,out string ErrorMessage,UserM _CurrentUser, List<KeyValuePair<long, long>> RefreshableKalaMojudi = null
            ,bool _IsForEdit = false
            ,long IgnoreSignalBrokerKalaID = -1, long IgnoreSignalBrokerAnbarID = -1)
        {
            // First throws if the ID does not exist. This happens outside the try, so the caller
            // gets an exception rather than a false return.
            var q_Tolid = db.Tolids.Include(a => a.Details).First(a => a.ID == _ID);
            // Value throws when the stored date cannot be converted. ErrorMessage only receives a
            // temporary value here and is set again on every return path.
            var DateMiladi = DateHelper.ShamsiToMiladi(q_Tolid.DateShamsi,out ErrorMessage).Value;
            RefreshableKalaMojudi = RefreshableKalaMojudi ?? new List<KeyValuePair<long, long>>();
            var helper = new LorviTra.BLL.Kala.Helper();


            // A null resource is legal in using. In edit mode nothing is opened or committed here.
            using (var transaction = _IsForEdit ? null : db.Database.BeginTransaction())
            {
                // Consumption lines had taken stock out, so their quantity is put back. Only
                // Mojudi changes, and ArzeshRiali stays as it is.
                foreach (var item in q_Tolid.Details.Where(a => a.IsMasraf == true))
                {
                    // The Kala helper applies the lambda to the stock record of this
                    // goods/warehouse pair for the document date. A false return queues the pair
                    // for the rebuild after saving.
                    if (!helper.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, q_Tolid.DateShamsi, DateMiladi, item.KalaID, item.AnbarID.Value, (q_MojudiAnbar) =>
                     {
                         // Marks only the pair the caller named so that its broker signal is
                         // suppressed. With the default -1 IDs, no record matches.
                         if (IgnoreSignalBrokerKalaID == q_MojudiAnbar.KalaID && IgnoreSignalBrokerAnbarID == q_MojudiAnbar.AnbarID)
                         {
                             q_MojudiAnbar.IgnoreBrokerSignal = true;
                         }
                         q_MojudiAnbar.Mojudi += item.Qty;
                     }))
                    {
                        if(RefreshableKalaMojudi.Where(w1 => w1.Key == item.KalaID && w1.Value == item.AnbarID.Value).Count() == 0)
                        {
                            RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(item.KalaID, item.AnbarID.Value));
                        }
                    }
                }
                foreach (var item in q_Tolid.Details.Where(a => a.IsMasraf == false))
                {
                    if (!helper.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, q_Tolid.DateShamsi, DateMiladi, item.KalaID, item.AnbarID.Value, (q_MojudiAnbar) =>
                    {
                        if (IgnoreSignalBrokerKalaID == q_MojudiAnbar.KalaID && IgnoreSignalBrokerAnbarID == q_MojudiAnbar.AnbarID)
                        {
                            q_MojudiAnbar.IgnoreBrokerSignal = true;
                        }
                        // Takes produced stock back out of the weighted average. Example: Mojudi
                        // 10 at 120 with a line of Qty 4 at Fee 150 gives (1200 - 600) / 6 = 100,
                        // and Mojudi then becomes 6. When Mojudi - Qty <= 0, the value is kept,
                        // which also avoids dividing by zero.
                        q_MojudiAnbar.ArzeshRiali = q_MojudiAnbar.Mojudi - item.Qty <= 0 ? q_MojudiAnbar.ArzeshRiali : ((q_MojudiAnbar.Mojudi * q_MojudiAnbar.ArzeshRiali)
                               - (item.Qty * item.Fee)) / (q_MojudiAnbar.Mojudi - item.Qty);
                        q_MojudiAnbar.Mojudi -= item.Qty;
                    }))
                    {
                        if (RefreshableKalaMojudi.Where(w1 => w1.Key == item.KalaID && w1.Value == item.AnbarID.Value).Count() == 0)
                        {
                            RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(item.KalaID, item.AnbarID.Value));
                        }
                    }
                }

                // First throws if no voucher line points at this document. The single voucher
                // found here is the one removed later when not editing.
                var ListSanads=db.SanadDetails.Where(a => a.SanadTolidID == q_Tolid.ID).Select(a => a.SanadTitle).First();
                var SanadIds = db.SanadDetails.Where(a => a.SanadTolidID == q_Tolid.ID).Select(a => a.SanadTitleID).Distinct().ToList();
                // Removes every line of each voucher that has at least one line for this document,
                // not only the lines tied to it.
                db.SanadDetails.RemoveRange(db.SanadDetails.Where(a => SanadIds.Contains(a.SanadTitleID)).ToList());
                db.TolidDetails.RemoveRange(db.TolidDetails.Where(a => a.TolidTitleID == q_Tolid.ID).ToList());
                // In edit mode the header rows stay, so InsertFactor can refill them and keep
                // their IDs.
                if (!_IsForEdit)
                {
                    db.Sanads.Remove(ListSanads);
                    db.Tolids.Remove(q_Tolid);
                }
                try
                {
                    // Passes the user's ID, or 0 when no user is given, to the context's
                    // SaveChanges overload.
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    if (transaction != null)
                    {
                        if (RefreshableKalaMojudi.Count > 0)
                        {
                            // The rebuild runs after the save but before commit, so its writes
                            // share the transaction. It starts from the document's date.
                            helper.RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, RefreshableKalaMojudi, false, true, _CurrentUser, q_Tolid.DateShamsi);
                        }
                        transaction.Commit();
                    }
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    if (transaction != null)
                    {
                        // Only a transaction opened here is handed to RejectChanges. In edit mode
                        // the caller does this.
                        db.RejectChanges(transaction);
                    }
                    ErrorMessage = ex.Message;
                    return false;
                }
            }
        }



        /// <summary>
        /// Creates a production document with its voucher. When q_Tolid and Sanad are passed in, as
        /// UpdateFactor does, it refills those tracked rows instead. Only a fresh insert opens its
        /// own transaction and runs the kardeks rebuild. On failure the out IDs are -1 and the
        /// voucher number is empty.
        /// </summary>
        public bool InsertFactor(string DateShamsi, List<FactorTolidDetailM> Details, string Tozihat, string MyTozihat, out long SanadID,
                   out long FactorID, out string ShomarehSanad, out string ErrorMessage, UserM _CurrentUser, List<KeyValuePair<long, long>> RefreshableKalaMojudi = null, SanadM Sanad = null,
                   TolidTitleM q_Tolid = null, FormTypeE _FormType = FormTypeE.Tolid,
            long IgnoreSignalBrokerKalaID = -1, long IgnoreSignalBrokerAnbarID = -1)
        {
            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);
            // The out parameter gives DateShamsi back in the padded "yyyy/MM/dd" form. Value throws
            // when the date cannot be converted.
            var DateMiladi = (DateHelper.ShamsiToMiladi(DateShamsi, out DateShamsi)).Value;
            RefreshableKalaMojudi = RefreshableKalaMojudi ?? new List<KeyValuePair<long, long>>();
            var helper = new LorviTra.BLL.Kala.Helper();
            using (var transaction = q_Tolid == null ? db.Database.BeginTransaction() : null)
            {

                // A new document gets SanadID_1 one above the current maximum, or 1 when the table
                // is empty. The nullable cast keeps Max from throwing on an empty table.
                q_Tolid = q_Tolid == null ? new TolidTitleM() { SanadID_1 = (db.Tolids.Max(m => (long?)m.SanadID_1) ?? 0) + 1, Details = new ObservableCollection<TolidDetailM>() } : q_Tolid;
                q_Tolid.FormType = TypeMojudiat.Tolid;//باید قبل از ثبت تاریخ بدست آورد.
                q_Tolid.DateShamsi = DateShamsi;
                q_Tolid.Tozihat = Tozihat;
                q_Tolid.MyTozihat = MyTozihat;


                // Sums each consuming warehouse's line totals. Each entry becomes one credit line
                // in the voucher.
                var GroupOfAnbaresMasrafi = new Dictionary<long, decimal>();
                Details.Where(p1 => p1.IsMasraf == true).Select(item =>
                {
                    // Qty comes from QtyMasraf, and all four totals take the same TotalFee.
                    var res = new TolidDetailM()
                    {
                        AnbarID = item.Anbar.ID,
                        Fee = item.Fee,
                        KalaID = item.Kala.ID,
                        Qty = item.QtyMasraf,
                        Tot1 = item.TotalFee,
                        Tot2 = item.TotalFee,
                        Tot3 = item.TotalFee,
                        Tot4 = item.TotalFee,
                        Tozihat = item.Tozihat,
                        MyTozihat = item.MyTozihat,
                        IsMasraf = true,
                        VahedTarkibiID = item.VahedTarkibi?.ID,
                        ArzeshRialiKala = item.Kala.ArzeshRialiInMianginMouzun
                    };
                    return res;
                }).ToList().ForEach(item =>
                {
                    q_Tolid.Details.Add(item);

                    // Consumption only lowers Mojudi. The average value is left unchanged.
                    if (!helper.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, DateShamsi, DateMiladi, item.KalaID, item.AnbarID.Value, (q_MojudiAnbar) =>
                    {
                        if (IgnoreSignalBrokerKalaID == q_MojudiAnbar.KalaID && IgnoreSignalBrokerAnbarID == q_MojudiAnbar.AnbarID)
                        {
                            q_MojudiAnbar.IgnoreBrokerSignal = true;
                        }
                        q_MojudiAnbar.Mojudi -= item.Qty;
                    }))
                    {
                        if (RefreshableKalaMojudi.Where(w1 => w1.Key == item.KalaID && w1.Value == item.AnbarID.Value).Count() == 0)
                        {
                            RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(item.KalaID, item.AnbarID.Value));
                        }
                    }
                    // Example: two lines from warehouse 5 with Tot1 300 and 200 leave the entry 5
                    // → 500.
                    if (GroupOfAnbaresMasrafi.ContainsKey(item.AnbarID.Value))
                    {
                        GroupOfAnbaresMasrafi[item.AnbarID.Value] += item.Tot1;
                    }
                    else
                    {
                        GroupOfAnbaresMasrafi.Add(item.AnbarID.Value, item.Tot1);
                    }
                });
                var GroupOfAnbarhayeTolid = new Dictionary<long, decimal>();
                Details.Where(p1 => p1.IsMasraf == false).Select(item =>
                {
                    // Production lines take QtyTolid and carry the Zarib factor. MyTozihat is not
                    // copied for them.
                    var res = new TolidDetailM()
                    {
                        AnbarID = item.Anbar.ID,
                        Fee = item.Fee,
                        KalaID = item.Kala.ID,
                        Qty = item.QtyTolid,
                        Tot1 = item.TotalFee,
                        Tot2 = item.TotalFee,
                        Tot3 = item.TotalFee,
                        Tot4 = item.TotalFee,
                        Tozihat = item.Tozihat,
                        IsMasraf = false,
                        ZaribMasrafeMavad = item.Zarib,
                        VahedTarkibiID = item.VahedTarkibi?.ID,
                        ArzeshRialiKala = item.Kala.ArzeshRialiInMianginMouzun
                    };
                    return res;
                }).ToList().ForEach(item =>
                {
                    q_Tolid.Details.Add(item);

                    if (!helper.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, DateShamsi, DateMiladi, item.KalaID, item.AnbarID.Value, (q_MojudiAnbar) =>
                    {
                        if (IgnoreSignalBrokerKalaID == q_MojudiAnbar.KalaID && IgnoreSignalBrokerAnbarID == q_MojudiAnbar.AnbarID)
                        {
                            q_MojudiAnbar.IgnoreBrokerSignal = true;
                        }
                        // قیمت تمام شده روز را برابر آخرین قیمت کالا قرار می دهیم
                        q_MojudiAnbar.ArzeshRiali = q_MojudiAnbar.Mojudi <= decimal.Zero ? item.Fee :
                        ((q_MojudiAnbar.Mojudi * q_MojudiAnbar.ArzeshRiali) + (item.Qty * item.Fee)) / (q_MojudiAnbar.Mojudi + item.Qty);
                        // Mojudi is raised only after the average is computed, because the formula
                        // needs the old quantity. Example: Mojudi 6 at 100 with Qty 4 at Fee 150
                        // gives (600 + 600) / 10 = 120. With Mojudi zero or negative, the average
                        // is simply Fee.
                        q_MojudiAnbar.Mojudi += item.Qty;
                    }))
                    {
                        if (RefreshableKalaMojudi.Where(w1 => w1.Key == item.KalaID && w1.Value == item.AnbarID.Value).Count() == 0)
                        {
                            RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(item.KalaID, item.AnbarID.Value));
                        }
                    }
                    if (GroupOfAnbarhayeTolid.ContainsKey(item.AnbarID.Value))
                    {
                        GroupOfAnbarhayeTolid[item.AnbarID.Value] += item.Tot1;
                    }
                    else
                    {
                        GroupOfAnbarhayeTolid.Add(item.AnbarID.Value, item.Tot1);
                    }
                });

                // A new voucher is numbered the same way as the document (maximum SanadID_1 plus
                // one) and starts balanced. A passed-in voucher keeps its number, and only its
                // date and descriptions are reset.
                Sanad = Sanad == null ? new SanadM() { SanadID_1 = (db.Sanads.Max(m => (long?)m.SanadID_1) ?? 0) + 1, FormType = _FormType, IsManual = false, Details = new ObservableCollection<SanadDetailM>(), IsMovazeneh = true } : Sanad;
                Sanad.DateShamsi = DateShamsi;
                Sanad.Tozihat = $"حواله تولید از تاریخ {DateShamsi}";
                Sanad.MyTozihat = MyTozihat;
                int SanadOrderID = 1;

                // Debit lines for producing warehouses are added before credit lines for consuming
                // ones, which fixes their OrderID order.
                if (GroupOfAnbarhayeTolid.Count > 0)
                {
                    var HesabhayeTolidAnbarha = Anbar.CommonStaticMethods.FindHesabhayeTolidAnbarha(db);
                    HesabM q_Hesab = null;
                    foreach (var item in GroupOfAnbarhayeTolid)
                    {
                        // First throws when a warehouse has no production account. This is outside
                        // the try, so the exception leaves the method and any transaction opened
                        // here is disposed uncommitted.
                        q_Hesab = HesabhayeTolidAnbarha.First(u => u.RelatedAnbar.ID == item.Key);
                        // The next OrderID is one above the highest already in the voucher, or 1
                        // for an empty voucher. Example: existing 1 and 2 give 3.
                        SanadOrderID = Sanad.Details.Count == 0 ? 1 : (Sanad.Details.OrderByDescending(p => p.OrderID).First().OrderID + 1);
                        Sanad.Details.Add(new SanadDetailM()
                        {
                            Fee = item.Value,
                            Hesab = q_Hesab,
                            IsBedehkar = true,
                            Type = TypeMojudiat.Tolid,
                            Tozihat = "حواله تولید از تاریخ " + DateShamsi,
                            OrderID = SanadOrderID,
                            SanadTolid = q_Tolid
                        });
                    }
                }


                if (GroupOfAnbaresMasrafi.Count > 0)
                {
                    var HesabhayeMasrafAnbarha = Anbar.CommonStaticMethods.FindHesabhayeMasrafAnbarha(db);
                    HesabM q_Hesab = null;
                    foreach (var item in GroupOfAnbaresMasrafi)
                    {
                        // Same lookup for consumption accounts, and it also throws when no account
                        // matches.
                        q_Hesab = HesabhayeMasrafAnbarha.First(u => u.RelatedAnbar.ID == item.Key);
                        SanadOrderID = Sanad.Details.Count == 0 ? 1 : (Sanad.Details.OrderByDescending(p => p.OrderID).First().OrderID + 1);
                        Sanad.Details.Add(new SanadDetailM()
                        {
                            Fee = item.Value,
                            Hesab = q_Hesab,
                            IsBedehkar = false,
                            Type = TypeMojudiat.Tolid,
                            Tozihat = "حواله تولید از تاریخ " + DateShamsi,
                            OrderID = SanadOrderID,
                            SanadTolid = q_Tolid
                        });
                    }
                }

                // Only new, untracked objects are added. The reloaded rows passed in by
                // UpdateFactor are already tracked, so they are saved as updates.
                if (db.Entry<SanadM>(Sanad).State == EntityState.Detached)
                {
                    db.Sanads.Add(Sanad);
                }
                if (db.Entry<TolidTitleM>(q_Tolid).State == EntityState.Detached)
                {
                    db.Tolids.Add(q_Tolid);
                }


                try
                {
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    if (transaction != null)
                    {
                        if (RefreshableKalaMojudi.Count > 0)
                        {
                            // Runs only on a fresh insert, starting from the new date.
                            helper.RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, RefreshableKalaMojudi, false, false, _CurrentUser, DateShamsi);
                        }
                        transaction.Commit();
                    }


                    // Keys are read after SaveChanges, once the database has assigned them.
                    FactorID = q_Tolid.ID;
                    SanadID = Sanad.ID;
                    ShomarehSanad = Sanad.SanadID;
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    if (transaction != null)
                    {
                        db.RejectChanges(transaction);
                    }
                    ErrorMessage = ex.Message;
                    FactorID = -1;
                    SanadID = -1;
                    ShomarehSanad = string.Empty;
                    return false;
                }

            }
        }

        /// <summary>
        /// Edits a production document by removing its old lines and stock changes and inserting
        /// the new ones, all in one transaction, while keeping the same document and voucher rows.
        /// It refuses with a message when the voucher has become a merged voucher.
        /// </summary>
        public bool UpdateFactor(TolidTitleM q_Tolid, string DateShamsi, List<FactorTolidDetailM> Details, string Tozihat, 
                                 string MyTozihat, out long SanadID, out long FactorID, out string ShomarehSanad, out string ErrorMessage, 
                                 UserM _CurrentUser, long IgnoreSignalBrokerKalaID = -1, long IgnoreSignalBrokerAnbarID = -1)
        {
            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);
            // Only the argument's ID is used. The document is reloaded with its lines so that the
            // context tracks it.
            q_Tolid = db.Tolids.Include(a => a.Details).First(a => a.ID == q_Tolid.ID);

            // Finds the automatic, non-manual production voucher linked to this document. First
            // throws if there is none.
            var q_SanadHavale = db.SanadDetails.Where(x => !x.SanadTitle.IsManual &&
                                                x.Type == TypeMojudiat.Tolid &&
                                                x.SanadTolid != null &&
                                                x.SanadTolid.ID == q_Tolid.ID).Select(sd => sd.SanadTitle).First();
            
            if (q_SanadHavale.FormType == FormTypeE.MergedSanad)
            {
                ErrorMessage = "این حواله توسط سند ادغاج تایید شده است.ابتدا مانده ادغام را بوسیله  تسویه پیشنهادی حذف نمایید سپس اقدام به ویرایش این سند نمایید";
                SanadID = FactorID = -1;
                ShomarehSanad = string.Empty;
                return false;
            }
            SanadID = q_SanadHavale.ID;
            FactorID = q_Tolid.ID;

            var changedKalas = new List<KeyValuePair<long, long>>();
            var helper = new LorviTra.BLL.Kala.Helper();
            // The rebuild starts at the earlier of the old and new dates, so records after either
            // date are corrected. Moving a document earlier starts it at the new date, and moving
            // it later starts it at the old date. ShomarehSanad only absorbs the unused out value
            // here and is cleared next.
            var minDateShamsi = DateHelper.MiladiToShamsi(new DateTime(Math.Min(DateHelper.ShamsiToMiladi(q_Tolid.DateShamsi, out ShomarehSanad).Value.Ticks,
                                                                                DateHelper.ShamsiToMiladi(DateShamsi, out ShomarehSanad).Value.Ticks)));
            ShomarehSanad = string.Empty;

            using (var transaction = db.Database.BeginTransaction())
            {
                // The && skips the insert when the delete fails. Both steps append to
                // changedKalas. Neither opens a transaction nor runs a rebuild, because _IsForEdit
                // is true and q_Tolid is passed.
                bool res = DeleteFactorTolid(q_Tolid.ID, out ErrorMessage, _CurrentUser, changedKalas, true, IgnoreSignalBrokerKalaID, IgnoreSignalBrokerAnbarID) &&
                           InsertFactor(DateShamsi, Details, Tozihat, MyTozihat, out SanadID, out FactorID, out ShomarehSanad, out ErrorMessage, _CurrentUser, changedKalas,
                           q_SanadHavale, q_Tolid, FormTypeE.Tolid,
                           IgnoreSignalBrokerKalaID, IgnoreSignalBrokerAnbarID);
                if (res)
                {
                    if (changedKalas.Count > 0)
                    {
                        var helper2 = new LorviTra.BLL.Kala.Helper();
                        // One rebuild, starting at minDateShamsi, covers the pairs touched by both
                        // the removal and the reinsertion.
                        helper2.RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, changedKalas, false, true, _CurrentUser, minDateShamsi);
                    }
                    transaction?.Commit();
                }
                else
                {
                    // The saves made by both steps are still uncommitted, and the transaction is
                    // handed to RejectChanges.
                    db.RejectChanges(transaction);
                }
                return res;
            }
        }


        /// <summary>
        /// Disposes the context only when the string constructor created it.
        /// </summary>
        public void Dispose()
        {
            if (UseLocalDB)
            {
                db?.Dispose();
            }
        }





    }
}
