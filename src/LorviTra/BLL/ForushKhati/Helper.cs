/*
 * Saves a sales header record together with its detail lines through one DataContext that each
 * instance either creates or is handed, after preloading the GroupKalas and Vaheds sets into it.
 * Delete and InsertFactor open their own transaction only when called without an existing header.
 * UpdateFactor loads the header with its details and passes it to Delete and then InsertFactor, so
 * both work on the same tracked entity and leave the transaction to UpdateFactor. Save failures
 * inside Delete and InsertFactor come back as a false result plus an out error message.
 */
using LorviTra.Models;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.ForushKhati
{
    public class Helper : IDisposable
    {
        /// <summary>
        /// Every change is saved through this context with the current user's ID, or 0 when no user
        /// is given.
        /// </summary>
        DataAccessLib.DataContext db;

        public Helper(string _ConnectionString)
        {
            this.db = new DataAccessLib.DataContext(_ConnectionString, false);
            LoadNecessaryTables();

        }

        /// <summary>
        /// Brings every row of both sets into the context so they are tracked before any factor
        /// work begins.
        /// </summary>
        private void LoadNecessaryTables()
        {
            db.GroupKalas.Load();
            db.Vaheds.Load();
        }

        /// <summary>
        /// Uses a caller-supplied context, which Dispose will still dispose.
        /// </summary>
        public Helper(DataAccessLib.DataContext __db)
        {
            this.db = __db;
            LoadNecessaryTables();

        }


        /// <summary>
        /// Removes a factor's detail rows, and the header too when _Factor is null. In that case
        /// the header is looked up by _ID and the work runs in a transaction opened here. When
        /// _Factor is given, _ID is not used, the header row stays, and no transaction is opened,
        /// so the caller controls the commit.
        /// </summary>
        public bool Delete(long _ID, out string ErrorMessage, UserM _CurrentUser,
                    DataAccessLib.Models.ForushKhatiKalaTitleM _Factor = null)
        {

            var Factor = _Factor ?? db.ForushKhatiKalaTitles.FirstOrDefault(g => g.ID == _ID);
            // Details is null when no header was found, and the null check below returns before it
            // is used.
            var Details = Factor?.Details.Cast<ForushKhatiKalaDetailM>();
            var h = new Kala.Helper();


            if (Factor == null)
            {
                ErrorMessage = "factor Null !!";
                return false;
            }

            // trans is null when a header was passed in, and using then disposes nothing.
            using (var trans = _Factor == null ? db.Database.BeginTransaction() : null)
            {
                db.ForushKhatiKalaDetails.RemoveRange(Details);
                if (_Factor == null)
                {
                    this.db.ForushKhatiKalaTitles.Remove(Factor);
                }

                try
                {
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    if (trans != null)
                        trans.Commit();
                    ErrorMessage = string.Empty;
                    return true;

                }
                catch (Exception ex)
                {
                    // Only a transaction opened by this method is rolled back here, and the
                    // exception text becomes the error message.
                    if (trans != null)
                        db.RejectChanges(trans);
                    ErrorMessage = ex.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// Builds detail rows from the temporary lines, sets the header fields, and saves. A
        /// passed-in _Factor has its fields overwritten and the new details appended, with no
        /// transaction of its own. Otherwise a new header is created, added, and saved in a fresh
        /// transaction.
        /// </summary>
        public bool InsertFactor(
            DataAccessLib.Models.KalaM _Kala,
            BarnamehDetailM _barnamehDetail,
            long _Serial,
            string DateShamsi,
            IEnumerable<FactorKhatiDetailM> TmpDetails,
            string Tozihat,
            string MyTozihat,
            out long? FactorID,
            out string ErrorMessage,
            out bool ShowSavedInfo,
            UserM _CurrentUser,
            DataAccessLib.Models.ForushKhatiKalaTitleM _Factor = null)
        {

            var h = new Kala.Helper();
            DateShamsi = DateHelper.CorrectShamsiDateFormat(DateShamsi);
            // Deferred projection into base units. For non-discount goods with a composite unit,
            // Qty is multiplied by Nesbat and Fee is divided by it. For example, Qty 3 with Nesbat
            // 12 and Fee 1200 becomes Qty 36 and Fee 100. Discount-group lines get Qty 1 and Fee
            // equal to Tot1.
            var ff = TmpDetails.Select(s => new
            {
                KalaID = s.Kala.ID,
                HesabID = s.Hesab?.ID,
                AnbarID = s.Anbar?.ID,
                VahedTarkibiID = (s.Vahed as VahedTarkibiM)?.ID,
                Qty = (LorviTra.BLL.Kala.CommonStaticMethods.GetTypeGroup(s.Kala) != TypeGroupKala.Takhfif ? s.Qty * (s.Vahed is VahedTarkibiM ? (s.Vahed as VahedTarkibiM).Nesbat : 1) : 1),
                Fee = (LorviTra.BLL.Kala.CommonStaticMethods.GetTypeGroup(s.Kala) != TypeGroupKala.Takhfif ? s.Fee / (s.Vahed is VahedTarkibiM ? (s.Vahed as VahedTarkibiM).Nesbat : 1) : s.Tot1),
                FeeKardeksKala = s.ArzeshRialiInMianginMouzun,
                Tot1 = s.Tot1,
                Tot2 = s.Tot2,
                Tot3 = s.Tot3,
                Tot4 = s.Tot4,
                Tot5 = (s.Tot2 - s.Tot2 * 0 + s.Tot2 * 0) / (LorviTra.BLL.Kala.CommonStaticMethods.GetTypeGroup(s.Kala) != TypeGroupKala.Takhfif ? s.Qty * (s.Vahed is VahedTarkibiM ? (s.Vahed as VahedTarkibiM).Nesbat : 1) : 1),
                ArzeshRialiInMianginMouzun = s.ArzeshRialiInMianginMouzun,
                ArzeshRialiKala = (s.RelatedBarnamehDetailID == null ? 0 : s.Tot2),
                Tozihat = s.Sharh?.Trim() ?? string.Empty,
                MyTozihat = s.MyTozihat?.Trim() ?? string.Empty,
                DarsadTakhfif = s.DarsadTakhfif,
                DarsadMaliat = s.DarsadMaliat,
                DarsadAvarez = s.DarsadAvarez,
                DarsadPoorsant = s.DarsadPoorsant,
                FeeTakhfif = s.FeeTakhfif,
                FeeMaliat = s.FeeMaliat,
                FeeAvarez = s.FeeAvarez,
                FeePoorsant = s.FeePoorsant,
                BasteBandiID = s.BasteBandi?.ID,
                QtyBasteBandi = s.QtyBasteBandi,
                RelatedBarnamehDetailID = s.RelatedBarnamehDetailID,
                AmersName = s.AmersName,
                RelatedHagholAmalkar = s.RelatedHagholAmalkar,
                RelatedNamayandehHagholAmalkar = s.RelatedNamayandehHagholAmalkar,
                PoorsantHagholAmalkar = s.PoorsantHagholAmalkar,
                PoorsantNamayandehHagholAmalkar = s.PoorsantNamayandehHagholAmalkar,
                ShomarehBarnameh = s.ShomarehBarnameh
            });

            List<ForushKhatiKalaDetailM> NewDetails;
            try
            {
                // Enumerating ff here runs the projection above. A line without an Anbar or Hesab
                // makes .Value throw, and any exception in this step returns false with FactorID
                // -1 and an empty message.
                NewDetails = ff.Select(s => new ForushKhatiKalaDetailM()
                {
                    KalaID = s.KalaID,
                    AnbarID = new long?(s.AnbarID.Value),
                    HesabID = s.HesabID.Value,
                    VahedTarkibiID = s.VahedTarkibiID,
                    Qty = s.Qty,
                    Fee = s.Fee,
                    FeeKardeksKala = s.FeeKardeksKala,
                    Tot1 = s.Tot1,
                    Tot2 = s.Tot2,
                    Tot3 = s.Tot3,
                    Tot4 = s.Tot4,
                    Tozihat = s.Tozihat,
                    MyTozihat = s.MyTozihat,
                    ArzeshRialiKala = s.ArzeshRialiInMianginMouzun,
                    DarsadTakhfif = s.DarsadTakhfif,
                    DarsadMaliat = s.DarsadMaliat,
                    DarsadAvarez = s.DarsadAvarez,
                    FeeTakhfif = s.FeeTakhfif,
                    FeeMaliat = s.FeeMaliat,
                    FeeAvarez = s.FeeAvarez,
                    BasteBandiID = s.BasteBandiID,
                    QtyBasteBandi = s.QtyBasteBandi
                }).ToList();
            }
            catch (Exception)
            {
                FactorID = -1;
                ErrorMessage = "";
                ShowSavedInfo = false;
                return false;
            }

            // The same rule as Delete applies: a transaction is opened only for a brand-new
            // header.
            using (var trans = _Factor == null ? db.Database.BeginTransaction() : null)
            {
                var item = _Factor ?? new ForushKhatiKalaTitleM()
                {
                    Details = new List<ForushKhatiKalaDetailM>(),
                };

                // اطلاعات هدر فاکتور تامین کالا را به روز رسانی می کنیم
                item.DateShamsi = DateShamsi;
                item.Serial = _Serial;
                item.KalaID = _Kala.ID;
                item.BarnamehDetailID = _barnamehDetail?.ID;
                item.Tozihat = Tozihat;
                item.MyTozihat = MyTozihat;

                // For a header passed in by UpdateFactor, Delete has already removed the old rows
                // in this context, so these rows replace them.
                item.Details.AddRange(NewDetails);


                // Only a newly created header is Detached. A header loaded by UpdateFactor is
                // already tracked and is saved through change tracking.
                if (db.Entry(item).State == EntityState.Detached)
                {
                    // فاکتور را در بانک اضافه می کنیم
                    db.ForushKhatiKalaTitles.Add(item);
                }

                try
                {

                    db.SaveChanges(_CurrentUser?.ID ?? 0);

                    if (trans != null)
                        trans.Commit();

                    // Entity Framework fills a new header's ID during SaveChanges, and a passed-in
                    // header keeps its existing ID.
                    FactorID = item.ID;
                    ShowSavedInfo = false;
                    ErrorMessage = string.Empty;
                    return true;

                }
                catch (Exception ex)
                {
                    if (trans != null)
                        db.RejectChanges(trans);

                    ErrorMessage = ex.Message;
                    FactorID = null;
                    ShowSavedInfo = false;
                    return false;
                }
            }
        }

        /// <summary>
        /// Replaces a factor's lines and header fields while keeping the header row and its ID. The
        /// work runs inside one transaction, opened here unless _CreateTransaction is false.
        /// </summary>
        public bool UpdateFactor(
            DataAccessLib.Models.KalaM _Kala,
            BarnamehDetailM _barnamehDetail,
            long _Serial,
            string DateShamsi,
            IEnumerable<FactorKhatiDetailM> TmpDetails,
            string Tozihat,
            string MyTozihat,
            long? FactorID,
            out string ErrorMessage,
            UserM _CurrentUser,
            bool _CreateTransaction = true)
        {
            DataAccessLib.Models.ForushKhatiKalaTitleM Factor = null;
            // Loads the header with its details and their Hesab and Anbar so that Delete can
            // remove the loaded detail rows.
            Factor = db.ForushKhatiKalaTitles.Include(a => a.Details.Select(b => b.Hesab))
                         .Include(b => b.Details.Select(a => a.Anbar)).FirstOrDefault(s => s.ID == FactorID);

            if (Factor == null)
            {
                ErrorMessage = "Factor Null !! ";
                return false;
            }

            using (var trans = _CreateTransaction ? db.Database.BeginTransaction() : null)
            {
                ErrorMessage = string.Empty;
                bool success = false;

                // Passing Factor makes Delete and InsertFactor keep the header and skip their own
                // transactions. InsertFactor runs only if Delete succeeded, and its out FactorID
                // overwrites the parameter.
                if (Delete(FactorID.Value, out ErrorMessage, _CurrentUser, Factor))
                {
                    success = InsertFactor(_Kala, _barnamehDetail, _Serial, DateShamsi, TmpDetails, Tozihat, MyTozihat, out FactorID, out ErrorMessage, out bool __guid, _CurrentUser, Factor);
                }

                // On success a final save and commit follow. Otherwise trans goes to
                // RejectChanges, and trans is null when _CreateTransaction is false.
                if (success)
                {
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    trans?.Commit();
                }
                else
                {
                    db.RejectChanges(trans);
                }
                return success;
            }
        }

        public void Dispose()
        {
            // Disposes the context even when it was supplied by the caller.
            db?.Dispose();
        }
    }
}
