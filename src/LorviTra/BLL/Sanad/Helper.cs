/*
 * Builds, rewrites, deletes and cross-checks manual accounting Sanad records through one Entity
 * Framework DataContext that every method shares. Save and update first check each input row, then
 * turn each row into SanadDetailM lines numbered by OrderID, and set IsMovazeneh by comparing
 * rounded Bedehkar and Bestankar totals. Each method reports failure through a false return and an
 * error message instead of throwing. GetDuplicatedSanads reads all stored details and groups
 * headers whose date and detail lines match.
 */
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.Sanad
{
    public class Helper : IDisposable
    {
        /// <summary>
        /// Either created from a connection string or supplied by the caller; Dispose disposes it
        /// in both cases, so a caller sharing a context must not dispose this helper while still
        /// using that context.
        /// </summary>
        private DataContext _db;

        #region Constructors
        public Helper(string _ConnectionString)
        {
            _db = new DataContext(_ConnectionString, false);
        }
        public Helper(DataContext db)
        {
            _db = db;
        }
        #endregion
        #region Methods
        public bool SaveNewManualSanad(string _DateShamsi
            , IEnumerable<NewAddEditManualSanadM> _Items
            , out string _ErrorMsg
            , out long _SanadID
            , out string _shomarehSanad
            , string tozihat
            , UserM _CurrentUser)
        {
            // A row fails when both amounts are zero or no Hesab is chosen; the message names the
            // row's Radif. An empty item list passes this check.
            foreach (var f in _Items)
            {
                if (f.Bedehkar == 0 && f.Bestankar == 0)
                {
                    _ErrorMsg = "مبلغ ردیف " + f.Radif;
                    _SanadID = -1;
                    _shomarehSanad = "";
                    return false;
                }
                if (f.Hesab == null)
                {
                    _ErrorMsg = "انتخاب حساب ردیف " + f.Radif;
                    _SanadID = -1;
                    _shomarehSanad = "";
                    return false;
                }
            }
            _DateShamsi = CommonLib.DateHelper.CorrectShamsiDateFormat(_DateShamsi);
            SanadM newSanad = new SanadM
            {
                FormType = FormTypeE.SanadDasti,
                DateShamsi = _DateShamsi,
                IsManual = true,
                IsMovazeneh = _Items.Select(o => Math.Round(o.Bedehkar, 0)).DefaultIfEmpty(0).Sum() == _Items.Select(o => Math.Round(o.Bestankar, 0)).DefaultIfEmpty(0).Sum(),
                Details = new ObservableCollection<SanadDetailM>(),
                Tozihat=tozihat,
                
            };
            // OrderID starts at 1 and goes up by one for every detail line added, including the
            // extra line for a two-sided row.
            int _OrderId = 1;
            foreach (var item in _Items)
            {
                newSanad.Details.Add(new SanadDetailM
                {
                    Fee = (item.Bedehkar == 0) ? (item.Bestankar) : (item.Bedehkar),
                    HesabID = item.Hesab.ID,
                    Type = TypeMojudiat.None,
                    Tozihat=item.Sharh,
                    OrderID=_OrderId++,
                    IsBedehkar=item.Bedehkar!=0
                });
                // A row carrying both amounts, such as Bedehkar 300 and Bestankar 200, becomes two
                // lines: Fee 300 as Bedehkar, then Fee 200 as Bestankar.
                if (item.Bedehkar != 0 && item.Bestankar != 0)
                    newSanad.Details.Add(new SanadDetailM
                    {
                        Fee = item.Bestankar,
                        HesabID = item.Hesab.ID,
                        Type = TypeMojudiat.None,
                        Tozihat=item.Sharh,
                        OrderID=_OrderId++,
                        IsBedehkar=false
                    });
            }
            _db.Sanads.Add(newSanad);
            try
            {
                _db.SaveChanges(_CurrentUser?.ID ?? 0);
                _ErrorMsg = "ذخیره سند با موفقیت انجام شد";
                // The generated ID and SanadID are read back only after SaveChanges has stored the
                // record.
                _SanadID = newSanad.ID;
                _shomarehSanad = newSanad.SanadID;
                return true;
            }
            catch (Exception ex)
            {
                // Detaching the new header and its details stops the shared context from retrying
                // them on a later SaveChanges.
                foreach (var d in newSanad.Details.ToList())
                    _db.Entry(d).State = EntityState.Detached;
                _db.Entry(newSanad).State = EntityState.Detached;
                _ErrorMsg = ex.Message;
                _SanadID = -1;
                _shomarehSanad = "";
                return false;
            }

        }
        public bool UpdateManualSanad(long _SanadID
            , string _DateShamsi
            , ObservableCollection<NewAddEditManualSanadM> _Items
            , out string _ErrorMsg
            , string tozihat
            , UserM _CurrentUser)
        {
            foreach (var f in _Items)
            {
                if (f.Bedehkar == 0 && f.Bestankar == 0)
                {
                    _ErrorMsg = "مبلغ ردیف " + f.Radif;
                    return false;
                }
                if (f.Hesab == null)
                {
                    _ErrorMsg = "انتخاب حساب ردیف " + f.Radif;
                    return false;
                }
            }
            _DateShamsi = CommonLib.DateHelper.CorrectShamsiDateFormat(_DateShamsi);
            // The header is loaded before the transaction starts. The old details are then
            // replaced as a whole, not edited row by row.
            var entity = _db.Sanads.Find(_SanadID);
            using (var dbContextTransaction = _db.Database.BeginTransaction())
            {
                entity.DateShamsi = _DateShamsi;
                entity.Tozihat = tozihat;
                _db.SanadDetails.RemoveRange(_db.SanadDetails.Where(o => o.SanadTitleID == _SanadID));
                int _OrderId = 1;
                // Unlike the save path, each row yields exactly one line. IsBedehkar is true only
                // when Bestankar is zero, and Fee takes Bedehkar whenever it is non-zero.
                foreach (var item in _Items)
                {
                    entity.Details.Add(new SanadDetailM
                    {
                        Fee = (item.Bedehkar == 0) ? (item.Bestankar) : (item.Bedehkar),
                        HesabID = item.Hesab.ID,
                        Type = TypeMojudiat.None,
                        Tozihat = item.Sharh,
                        OrderID=_OrderId++,
                        IsBedehkar =item.Bestankar==0
                    });
                }
                // The balance flag is computed from the input rows, with the same rounding as in
                // SaveNewManualSanad.
                entity.IsMovazeneh = _Items.Select(o => Math.Round(o.Bedehkar, 0)).DefaultIfEmpty(0).Sum() == _Items.Select(o => Math.Round(o.Bestankar, 0)).DefaultIfEmpty(0).Sum();
                try
                {
                    _db.SaveChanges(_CurrentUser?.ID ?? 0);
                    dbContextTransaction.Commit();
                    _ErrorMsg = "ذخیره سند با موفقیت انجام شد";
                    return true;

                }
                catch (Exception ex)
                {
                    // On failure the transaction and pending changes are handed to RejectChanges,
                    // and no exception reaches the caller.
                    _db.RejectChanges(dbContextTransaction);
                    _ErrorMsg = ex.Message;
                    return false;
                }
            }
        }
        public bool DeleteSanad(long _ID, out string _ErrorMsg, UserM _CurrentUser)
        {
            try
            {
                // Details and the header are removed and saved in a single SaveChanges call. Any
                // error, such as a missing ID, comes back as the message.
                _db.SanadDetails.RemoveRange(_db.SanadDetails.Where(o => o.SanadTitleID == _ID));
                _db.Sanads.Remove(_db.Sanads.Find(_ID));
                _db.SaveChanges(_CurrentUser?.ID ?? 0);
                _ErrorMsg = "سند با موفقیت حذف شد";
                return true;
            }
            catch (Exception ex)
            {
                _ErrorMsg = ex.Message;
                return false;
            }
        }
        public ObservableCollection<KeyValuePair<string, ObservableCollection<KeyValuePair<long, bool>>>> GetDuplicatedSanads()
        {
            // All details are loaded into memory, so grouping and string building run client-side
            // over every Sanad.
            var details = _db.SanadDetails.Include(o => o.SanadTitle).Include(o => o.Check).Include(o => o.Hesab)
                .Select(o => new { o.Fee, o.IsBedehkar, o.Hesab, o.Type, o.SanadTitle.DateShamsi, o.SanadTitle.IsValid, o.SanadTitleID, o.Check });
            // First pass: one entry per header (date, SanadTitleID, IsValid) with its lines sorted
            // and joined into a fingerprint string. Two headers with the same lines in a different
            // order get the same text.
            var filterd = (from d in details.ToList() group d by new
            {
                d.DateShamsi
            ,
                d.SanadTitleID
            ,
                d.IsValid
            } into G
                           select new
                           {
                               G.Key.DateShamsi,
                               G.Key.SanadTitleID,
                               G.Key.IsValid,
                               Value = string.Join("\r\n", G.OrderBy(o => o.IsBedehkar).ThenBy(o => o.Hesab.ID).ThenBy(o => o.Fee).ThenBy(o => (int)o.Type).Select(o => $@"{o.IsBedehkar} حساب {o.Hesab.Code} مبلغ {o.Fee} نوع {(int)o.Type} چك ({o.Check?.Serial ?? "بدون چک"})").ToList())
                           }
                    )
                    .GroupBy(o => new { o.DateShamsi, o.Value })
                    .Where(o => o.Count() > 1 && o.Any(a => !a.IsValid))
                    .OrderBy(o => o.Key.DateShamsi)
                    .ToList();
            ObservableCollection<KeyValuePair<string, ObservableCollection<KeyValuePair<long, bool>>>> result = new ObservableCollection<KeyValuePair<string, ObservableCollection<KeyValuePair<long, bool>>>>();
            // Each kept group becomes a pair keyed by date, holding the SanadTitleID and IsValid
            // of every matching header. Pairs are ordered by date, so one date can appear more
            // than once.
            filterd.ForEach(o => result.Add(new KeyValuePair<string, ObservableCollection<KeyValuePair<long, bool>>>(o.Key.DateShamsi, new ObservableCollection<KeyValuePair<long, bool>>(o.Select(a => new KeyValuePair<long, bool>(a.SanadTitleID, a.IsValid))))));

            return result;
        }
        #endregion
        #region IDisposable Support
        public void Dispose()
        {
            _db?.Dispose();
        }
        #endregion
    }
}
