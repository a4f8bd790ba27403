/*
 * Stores and replaces production formulas: a title row with detail rows that are either consumed
 * items or produced items, each tied to a warehouse, a goods item and an optional composite unit.
 * Insert builds the title and its details from invoice-style detail models, Delete removes the
 * details and optionally the title, and Update chains the two inside one outer transaction by
 * passing flags that stop each of them from opening its own. All methods share one context, which
 * is disposed only when the helper created it from a connection string.
 */
using DataAccessLib.Models;
using DataAccessLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data.Entity;
using System.Collections.ObjectModel;
using LorviTra.Models;



namespace LorviTra.BLL.Tolid
{
    public class FormulHelper : IDisposable
    {
        /// <summary>
        /// Shared by every method, so the title Update loads stays tracked when Delete and Insert
        /// run against the same context.
        /// </summary>
        private DataContext _db;
        /// <summary>
        /// True only when the constructor created the context; Dispose checks it so a context
        /// passed in by the caller is left to that caller.
        /// </summary>
        private bool _CanDispose;

        public FormulHelper(string _ConnectionString)
        {
            this._CanDispose = true;
            this._db = new DataContext(_ConnectionString, false);
        }

        public FormulHelper(DataContext db)
        {
            this._CanDispose = false;
            this._db = db;
        }

        /// <summary>
        /// First throws if no title has this ID. With _IsForEdit true the title is kept and no
        /// transaction is opened, so the caller's transaction covers this save. Returns false with
        /// the exception message when saving fails.
        /// </summary>
        public bool Delete(Guid _ID, out string ErrorMessage, UserM _CurrentUser, bool _IsForEdit = false)
        {
            var myFormul = _db.FormulTolidTitles.Include(x => x.FormulTolidDetails).First(x => x.ID == _ID);

            using (var trans = _IsForEdit ? null : _db.Database.BeginTransaction())
            {
                _db.FormulTolidDetails.RemoveRange(_db.FormulTolidDetails.Where(x => x.FormulTolidTitleID == myFormul.ID));

                if (!_IsForEdit)
                    _db.FormulTolidTitles.Remove(myFormul);

                try
                {
                    _db.SaveChanges(_CurrentUser?.ID ?? 0);
                    trans?.Commit();
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    // Only a transaction this call opened is rolled back here; in edit mode the
                    // caller decides.
                    if (trans != null)
                        _db.RejectChanges(trans);

                    ErrorMessage = ex.Message;
                    return false;
                }
            }

        }

        public void Dispose()
        {
            if (_CanDispose)
                _db?.Dispose();
        }
        public bool Insert(string Title, List<LorviTra.Models.FactorTolidDetailM> Details, string Tozihat, out string ErrorMessage, UserM _CurrentUser, FormulTolidTitleM q_Tolid = null)
        {
            // A null q_Tolid means a fresh insert under its own transaction; a supplied title is
            // being rebuilt by Update, which already holds a transaction.
            using (var trans = q_Tolid == null ? _db.Database.BeginTransaction() : null)
            {
                #region InsertDetails Masraf | Kaleh Masraf
                var qq_Tolid = q_Tolid ?? new FormulTolidTitleM() { FormulTolidDetails = new ObservableCollection<FormulTolidDetailM>() };
                qq_Tolid.Title = Title;
                qq_Tolid.MyTozihat = Tozihat;
                // Consumed rows go through Convert and the rest through Convert2, so each input
                // row becomes exactly one detail.
                Details.Where(p1 => p1.IsMasraf)
                    .Select(Convert)
                        .ToList()
                        .ForEach(item => qq_Tolid.FormulTolidDetails.Add(item));

                #endregion

                #region InsertDetails Tolid | Kaleh Tolid
                Details.Where(p1 => !p1.IsMasraf)
                    .Select(Convert2)
                        .ToList()
                        .ForEach(item => qq_Tolid.FormulTolidDetails.Add(item));
                #endregion

                // A title loaded by Update is already tracked and must not be added again; only a
                // newly built one is Detached and needs Add.
                if (_db.Entry(qq_Tolid).State == EntityState.Detached)
                {
                    _db.FormulTolidTitles.Add(qq_Tolid);
                }

                try
                {
                    _db.SaveChanges(_CurrentUser?.ID ?? 0);
                    trans?.Commit();
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    if (trans != null)
                        _db.RejectChanges(trans);

                    ErrorMessage = ex.Message;
                    return false;
                }
            }

        }
        public bool Update(FormulTolidTitleM q_Tolid, string Title, List<LorviTra.Models.FactorTolidDetailM> Details, string Tozihat, out string ErrorMessage, UserM _CurrentUser)
        {
            // The loaded, tracked title is handed to Insert, so its details are refilled in place
            // instead of a new title being created.
            var Formul = _db.FormulTolidTitles.Include(x => x.FormulTolidDetails).First(x => x.ID == q_Tolid.ID);

            using (var trans = _db.Database.BeginTransaction())
            {
                //Remove
                var IsDeleteOk = Delete(Formul.ID, out ErrorMessage, _CurrentUser, true);
                //Insert
                var IsInsertOk = IsDeleteOk && Insert(Title, Details, Tozihat, out ErrorMessage, _CurrentUser, Formul);

                if (IsInsertOk)
                {
                    trans?.Commit();
                }
                else
                {
                    // Rolls back both the detail removal and any partial insert.
                    _db.RejectChanges(trans);
                }



                return IsDeleteOk && IsInsertOk;
            }
        }

        /// <summary>
        /// Maps a consumed row: quantity from QtyMasraf, note from MyTozihat. Warehouse, goods and
        /// unit are fetched with Find through this context, so the detail points at tracked
        /// entities rather than the incoming objects.
        /// </summary>
        private FormulTolidDetailM Convert(LorviTra.Models.FactorTolidDetailM a)
        {
            return new FormulTolidDetailM()
            {
                Anbar = _db.Anbars.Find(a.Anbar.ID),
                Kala = _db.Kalas.Find(a.Kala.ID),
                Qty = a.QtyMasraf,
                MyTozihat = a.MyTozihat,
                IsMasraf = true,
                VahedTarkibi = a.VahedTarkibi == null ? null : _db.VahedTarkibis.Find(a.VahedTarkibi.ID)
            };
        }
        /// <summary>
        /// Maps a produced row: quantity from QtyTolid, note from Tozihat, and Zarib carried into
        /// ZaribMasrafMavad; lookups work as in Convert.
        /// </summary>
        private FormulTolidDetailM Convert2(LorviTra.Models.FactorTolidDetailM a)
        {
            return new FormulTolidDetailM()
            {
                Anbar = _db.Anbars.Find(a.Anbar.ID),
                Kala = _db.Kalas.Find(a.Kala.ID),
                Qty = a.QtyTolid,
                MyTozihat = a.Tozihat,
                IsMasraf = false,
                ZaribMasrafMavad = a.Zarib,
                VahedTarkibi = a.VahedTarkibi == null ? null : _db.VahedTarkibis.Find(a.VahedTarkibi.ID)
            };
        }
    }
}
