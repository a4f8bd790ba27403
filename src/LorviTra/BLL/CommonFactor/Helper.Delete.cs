/*
 * Deletes one trade document chosen by _TypeFactor: a sale, a purchase, either kind of return,
 * either kind of pre-invoice, a goods receipt (SafiBarnameh) or an issue (HavalehAmaniKhadamati).
 * The document is taken from _Factor when it already has the right runtime type; otherwise it is
 * loaded by _ID with its lines. Type-specific guards may then refuse the deletion, and the Persian
 * reason is placed in ErrorMessage. For invoices and returns, each line's effect on stock is
 * reversed through the Kala helper, item and warehouse pairs that could not be patched are queued
 * in RefreshableKalaMojudi, and the voucher lines are removed. When no _Factor is passed, the
 * method opens, rebuilds and commits its own transaction; when one is passed, it removes only
 * lines and opens no transaction.
 */
using DataAccessLib.Interfaces;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.CommonFactor
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        /// حذف فاکتور و اصلاح مجودی کالا ها و کاردکس ها و اصلاح موجودی ارز و ارزش ریالی کالاهایی که کاردکس هایشان حذف شده است
        /// </summary>
        /// <param name="_ID">ای دی فاکتور </param>
        /// <param name="_Factor">برای جلوگیری از تکرار اطلاعات می توان فاکتور را پاس داد</param>
        /// <param name="_ForceDeleteWithSafi">در صورت تایید ورود حذف فاکتور های دارای صافی در حداکثر بارگشت 28273 میشود</param>
        public bool Delete(long _ID, out string ErrorMessage, TypeMojudiat _TypeFactor, UserM _CurrentUser, IEnumerable<long> UndeletedDetails = null, IEnumerable<long> UndeletedKhadamatDaryaftiDetails = null, IEnumerable<long> UndeletedKhadamatPardakhtiDetails = null
            , List<KeyValuePair<long, long>> RefreshableKalaMojudi = null, SanadM Sanad = null, IFactorTitle _Factor = null, bool _ForceDeleteWithSafi = false)
        {
            // _factor starts as the caller's object, and each branch below replaces it with the
            // document it resolved. A _Factor whose type does not match _TypeFactor is ignored,
            // and the record is loaded by _ID instead.
            IFactorTitle _factor = _Factor;
            // _details stays null when no document is found; the null check on _factor below
            // returns before any loop walks it.
            IEnumerable<BaseFactorDetailM> _details = null;
            // One Kala helper serves both the quick per-line stock patch and the full rebuild
            // after saving.
            LorviTra.BLL.Kala.Helper Helper_Kala = new LorviTra.BLL.Kala.Helper();

            if (_TypeFactor == TypeMojudiat.FactorForush)
            {
                var _factor_db = _Factor as FactorForushM;
                // These Includes load the lines with their bill-of-lading header, item and
                // warehouse, plus the voucher lines and linked issue titles, because all of them
                // are read or changed later in this method.
                if (!(_Factor is FactorForushM))
                    _factor_db = db.Sales.Include(m => m.SanadDetails).Include(m => m.Details.Select(n => n.RelatedBarnamehDetail.BarnamehTitle)).Include(m => m.Details.Select(n => n.Kala)).Include(m => m.Details.Select(n => n.Anbar)).Include(m => m.HavalehAnbar_AmaniKhadamatiTitles).FirstOrDefault(m => m.ID == _ID);
                var _sale = _factor_db;
                _details = _sale?.Details.Cast<BaseFactorDetailM>();
                // The bill-of-lading guard runs only for a document loaded here, and
                // _ForceDeleteWithSafi skips it. A sale supplied through _Factor is never checked.
                if (!_ForceDeleteWithSafi && _Factor == null && _details != null)
                {
                    // Only lines linked to a bill-of-lading header are collected; each one yields
                    // the invoice ID and the header's Shamsi date for the message.
                    var UndeleteableFactors = _details.Where(m => m.RelatedBarnamehDetail?.BarnamehTitle?.ID != null)
                        .Select(m => new { FactorID = ((FactorForushDetailM)m).FactorTitleID, TarikhShamsi = m.RelatedBarnamehDetail?.BarnamehTitle?.DateShamsi, ErrorMessage = "به دلیل وجود بارنامه نمی توان حذف نمود." }
                    );
                    // The projection is never null, so Count() decides. With two blocked lines the
                    // message has two rows, one per line, even when both carry the same invoice
                    // ID.
                    if (UndeleteableFactors != null && UndeleteableFactors.Count() > 0)
                    {
                        ErrorMessage = "فاکتور" + Environment.NewLine + string.Join(Environment.NewLine, UndeleteableFactors.Select(m => m.FactorID + " مورخ " + m.TarikhShamsi + " " + m.ErrorMessage)) + Environment.NewLine + "قابل حذف نمی باشند.";
                        return false;
                    }
                }
                _factor = _sale;
                // Linked sale pre-invoices are released only when no voucher was supplied: each
                // gets IsBaygani false and the link collection is emptied, so the pre-invoices
                // remain but are no longer tied to this sale.
                if (Sanad == null && _sale != null)
                {
                    foreach (var item in _sale.PishFactorForushs)
                    {
                        item.IsBaygani = false;
                    }
                    _sale.PishFactorForushs.Clear();
                }
            }
            else if (_TypeFactor == TypeMojudiat.FactorKharid)
            {
                var _factor_db = _Factor as FactorKharidM;
                if (!(_Factor is FactorKharidM))
                    _factor_db = db.Buys.Include(m => m.SanadDetails).Include(m => m.Details.Select(n => n.Kala)).Include(m => m.Details.Select(n => n.Anbar)).Include(m => m.HavalehAnbar_AmaniKhadamatiTitles).FirstOrDefault(m => m.ID == _ID);

                var _buy = _factor_db;
                _details = _buy?.Details.Cast<BaseFactorDetailM>();
                _factor = _buy;
                // Linked purchase pre-invoices are released the same way, and only when no Sanad
                // is passed.
                if (Sanad == null && _buy != null)
                {
                    foreach (var item in _buy.PishFactorKharids)
                    {
                        item.IsBaygani = false;
                    }
                    _buy.PishFactorKharids.Clear();
                }
            }
            else if (_TypeFactor == TypeMojudiat.BargashtAzForush)
            {
                var _factor_db = _Factor as BargashtAzForushM;
                if (!(_Factor is BargashtAzForushM))
                    _factor_db = db.BargashtAzForushs.Include(m => m.SanadDetails).Include(m => m.Details.Select(n => n.Kala)).Include(m => m.Details.Select(n => n.Anbar)).FirstOrDefault(m => m.ID == _ID);
                var _sale = _factor_db;
                _details = _sale?.Details.Cast<BaseFactorDetailM>();
                _factor = _sale;
            }
            else if (_TypeFactor == TypeMojudiat.BargashtAzKharid)
            {
                var _factor_db = _Factor as BargashtAzKharidM;
                if (!(_Factor is BargashtAzKharidM))
                    _factor_db = db.BargashtAzKharids.Include(m => m.SanadDetails).Include(m => m.Details.Select(n => n.Kala)).Include(m => m.Details.Select(n => n.Anbar)).FirstOrDefault(m => m.ID == _ID);
                var _buy = _factor_db;
                _details = _buy?.Details.Cast<BaseFactorDetailM>();
                _factor = _buy;
            }
            else if (_TypeFactor == TypeMojudiat.PishFactorForush)
            {
                var _factor_db = _Factor as PishFactorForushM;
                if (!(_Factor is PishFactorForushM))
                    _factor_db = db.PishFactorForushs.FirstOrDefault(m => m.ID == _ID);
                var _sale = _factor_db;
                _details = _sale?.Details.Cast<BaseFactorDetailM>();
                _factor = _sale;
            }
            else if (_TypeFactor == TypeMojudiat.PishFactorKharid)
            {
                var _factor_db = _Factor as PishFactorKharidM;
                if (!(_Factor is PishFactorKharidM))
                    _factor_db = db.PishFactorKharids.FirstOrDefault(m => m.ID == _ID);
                var _buy = _factor_db;
                _details = _buy?.Details.Cast<BaseFactorDetailM>();
                _factor = _buy;
            }
            else if (_TypeFactor == TypeMojudiat.SafiBarnameh)
            {
                var _factor_db = _Factor as ResidAnbar_AmaniKhadamatiTitleM;
                // The receipt is loaded with its lines' services, items, warehouses and issue
                // lines, because the guard below and the later removal of service rows both walk
                // them.
                if (!(_Factor is ResidAnbar_AmaniKhadamatiTitleM))
                    _factor_db = db.ResidAnbar_AmaniKhadamatiTitles.Include(m => m.Details.Select(n => n.ResidAnbar_AmaniKhadamatiTitle)).Include(m => m.Details.Select(n => n.KhadamatDaryafties.Select(l => l.Kala))).Include(m => m.Details.Select(n => n.KhadamatPardakhties.Select(l => l.Kala)))
                        .Include(m => m.Details.Select(n => n.KhadamatPardakhties.Select(l => l.Anbar))).Include(m => m.Details.Select(n => n.KhadamatDaryafties.Select(l => l.Anbar)))
                        .Include(m => m.Details.Select(n => n.Kala)).Include(m => m.Details.Select(n => n.Anbar))
                        .Include(m => m.Details.Select(n => n.HavalehAnbar_AmaniKhadamatiDetails.Select(h => h.HavalehAnbar_AmaniKhadamatiTitle)))
                        .FirstOrDefault(m => m.ID == _ID);
                var _safibarname = _factor_db;
                if (_safibarname != null)
                {
                    // Counts the issue lines made from details that have a paid service whose item
                    // is not a commission service; any positive total means a processed receipt
                    // exists and the receipt cannot be deleted. A null sum (no matching details)
                    // passes.
                    int? khadamatBarges = _safibarname.Details.Where(m => m.KhadamatPardakhties.Any(l => l.Kala.IsKhadamatKarmozd == false)).Sum(m => (int?)m.HavalehAnbar_AmaniKhadamatiDetails.Count);
                    if (khadamatBarges > 0)
                    {
                        ErrorMessage = "برای صافی بارنامه " + (_Factor == null ? "موجود:" : string.Empty) + Environment.NewLine + "نمی توانید حذف نمایید.";
                        return false;
                    }
                }

                _details = _safibarname?.Details.Cast<BaseFactorDetailM>();
                _factor = _safibarname;
            }
            else if (_TypeFactor == TypeMojudiat.HavalehAmaniKhadamati)
            {
                var _factor_db = _Factor as HavalehAnbar_AmaniKhadamatiTitleM;
                // The issue is loaded with its linked receipt line, services, items and
                // warehouses, which the removal of service rows below walks.
                if (!(_Factor is HavalehAnbar_AmaniKhadamatiTitleM))
                    _factor_db = db.HavalehAnbar_AmaniKhadamatiTitles.Include(m => m.Details.Select(n => n.RelatedResidAnbar_AmaniKhadamatiDetail))
                        .Include(m => m.Details.Select(n => n.KhadamatDaryafties.Select(l => l.Kala))).Include(m => m.Details.Select(n => n.KhadamatPardakhties.Select(l => l.Kala))).Include(m => m.Details.Select(n => n.KhadamatPardakhties.Select(l => l.Anbar)))
                        .Include(m => m.Details.Select(n => n.Kala)).Include(m => m.Details.Select(n => n.Anbar)).Include(m => m.Details.Select(n => n.KhadamatDaryafties.Select(l => l.Anbar)))
                        .FirstOrDefault(m => m.ID == _ID);
                HavalehAnbar_AmaniKhadamatiTitleM _havalePardakht = _factor_db;
                if (_havalePardakht != null)
                {
                    var _residanbarTitleIDs = _havalePardakht.Details.Select(h => h.RelatedResidAnbar_AmaniKhadamatiDetailID).Distinct();
                    var _residanbarDetails = db.ResidAnbar_AmaniKhadamatiDetails.Where(m => _residanbarTitleIDs.Contains(m.ResidAnbar_AmaniKhadamatiTitleID))
                        .Select(m => m.ResidAnbar_AmaniKhadamatiTitle).Include(m => m.Details.Select(n => n.HavalehAnbar_AmaniKhadamatiDetails.Select(l => l.HavalehAnbar_AmaniKhadamatiTitle))).ToList();
                }
                _details = _havalePardakht?.Details.Cast<BaseFactorDetailM>();
                _factor = _havalePardakht;
            }

            // This is reached when no branch matched _TypeFactor or no record with _ID exists.
            if (_factor == null)
            {
                ErrorMessage = "چنین مدرکی در سیستم موجود نیست";
                return false;
            }

            // The Shamsi date must convert, since .Value is taken. The Gregorian date is handed to
            // the stock patch together with the Shamsi one.
            DateTime _miladiDate = CommonLib.DateHelper.ShamsiToMiladi(_factor.DateShamsi, out string _miladiTime).Value;
            // A caller that passes its own list sees the pairs added here and can run the rebuild
            // itself. A null argument gets a fresh list that only this call uses.
            RefreshableKalaMojudi = RefreshableKalaMojudi ?? new List<KeyValuePair<long, long>>();
            // A transaction is opened only when the document was loaded here. With a supplied
            // _Factor, dbTrans is null and the using block has nothing to dispose, so commit and
            // rollback are left to the caller.
            using (var dbTrans = _Factor == null ? db.Database.BeginTransaction() : null)
            {
                // Pre-invoices, receipts and issues skip both the stock and the voucher work; only
                // invoices and returns enter this block.
                if (_TypeFactor != TypeMojudiat.PishFactorForush && _TypeFactor != TypeMojudiat.PishFactorKharid && _TypeFactor != TypeMojudiat.SafiBarnameh && _TypeFactor != TypeMojudiat.HavalehAmaniKhadamati)
                {
                    // Every line of an invoice or return moves stock; AnbarID must be set on these
                    // lines because .Value is taken. Removing a line takes back what it did to the
                    // stock of its date: purchases and sales returns had added to it.
                    bool vorudi = _TypeFactor == TypeMojudiat.FactorKharid || _TypeFactor == TypeMojudiat.BargashtAzForush;
                    foreach (var item in _details)
                    {
                        // Example: a purchase line of Qty 5 against stock 12 sets Mojudi to 7, and
                        // a sale line of Qty 5 against 12 sets it to 17. A false result means the
                        // quick patch could not be applied, so the item and warehouse pair is
                        // queued for a full rebuild from the stock cards.
                        if (Helper_Kala.RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(db, _factor.DateShamsi, _miladiDate, item.KalaID, item.AnbarID.Value, q_MojudiAnbar => q_MojudiAnbar.Mojudi += vorudi ? -item.Qty : item.Qty) == false)
                        {
                            // The Where check keeps each item and warehouse pair once, so two
                            // lines for the same item in the same warehouse queue a single
                            // rebuild.
                            if (RefreshableKalaMojudi.Where(m => item.KalaID == m.Key && item.AnbarID == m.Value).Count() == 0) RefreshableKalaMojudi.Add(new KeyValuePair<long, long>(item.KalaID, item.AnbarID.Value));
                        }
                    }
                    SanadM sanadDb = null;
                    // First() needs at least one voucher line on the document. Without one it
                    // throws here, outside the try block, and the exception reaches the caller
                    // instead of ErrorMessage.
                    var sanad_titleID = _factor.SanadDetails.First().SanadTitleID;
                    // A supplied Sanad is used as is; otherwise the voucher header is loaded with
                    // its lines and their accounts.
                    if (Sanad == null)
                    {
                        sanadDb = db.Sanads.Where(m => m.ID == sanad_titleID).Include(m => m.Details.Select(n => n.Hesab)).First();
                    }
                    else sanadDb = Sanad;
                    // A merged voucher blocks deletion. When this returns, the stock changes made
                    // above are tracked in the context but not saved.
                    if (sanadDb.FormType == FormTypeE.MergedSanad) { ErrorMessage = "امکان حذف سند ادغام شده وجود ندارد"; return false; }
                    // Every voucher that the document's voucher lines point at is emptied, not
                    // just the first one. The voucher header itself is removed only when no
                    // _Factor was passed.
                    var sanad_titleIDs = _factor.SanadDetails.Select(m => m.SanadTitleID).Distinct().ToList();
                    db.SanadDetails.RemoveRange(db.SanadDetails.Where(m => sanad_titleIDs.Contains(m.SanadTitleID)).ToList());
                    if (_Factor == null)
                    {
                        db.Sanads.Remove(sanadDb);
                    }
                }
                // Without _Factor the whole document goes. Invoices, returns and pre-invoices are
                // removed from their sets, while receipts and issues are kept and only marked
                // Deleted.
                if (_Factor == null)
                {
                    // For sales and for purchases, the linked issue titles are marked Deleted
                    // before the invoice is removed.
                    if (_TypeFactor == TypeMojudiat.FactorForush)
                    {
                        (_factor as FactorForushM).HavalehAnbar_AmaniKhadamatiTitles.ForEach(m => m.Vaziat = VaziatHavalehAnbarEnum.Deleted);
                        db.Sales.Remove(_factor as FactorForushM);
                    }
                    else if (_TypeFactor == TypeMojudiat.FactorKharid)
                    {
                        (_factor as FactorKharidM).HavalehAnbar_AmaniKhadamatiTitles.ForEach(m => m.Vaziat = VaziatHavalehAnbarEnum.Deleted);
                        db.Buys.Remove(_factor as FactorKharidM);
                    }
                    else if (_TypeFactor == TypeMojudiat.BargashtAzForush)
                    {
                        db.BargashtAzForushs.Remove(_factor as BargashtAzForushM);
                    }
                    else if (_TypeFactor == TypeMojudiat.BargashtAzKharid)
                    {
                        db.BargashtAzKharids.Remove(_factor as BargashtAzKharidM);
                    }
                    else if (_TypeFactor == TypeMojudiat.PishFactorForush)
                    {
                        db.PishFactorForushs.Remove(_factor as PishFactorForushM);
                    }
                    else if (_TypeFactor == TypeMojudiat.PishFactorKharid)
                    {
                        db.PishFactorKharids.Remove(_factor as PishFactorKharidM);
                    }
                    else if (_TypeFactor == TypeMojudiat.SafiBarnameh)
                    {
                        (_factor as ResidAnbar_AmaniKhadamatiTitleM).Vaziat = VaziatResidAnbarEnum.Deleted;
                    }
                    else if (_TypeFactor == TypeMojudiat.HavalehAmaniKhadamati)
                    {
                        (_factor as HavalehAnbar_AmaniKhadamatiTitleM).Vaziat = VaziatHavalehAnbarEnum.Deleted;
                    }
                }
                else
                {
                    // With a supplied _Factor the header stays tracked, and only lines of the
                    // matching detail type are removed.
                    if (_TypeFactor == TypeMojudiat.FactorForush)
                    {
                        db.SaleDetails.RemoveRange(_details.Where(m => m is FactorForushDetailM).Cast<FactorForushDetailM>());
                    }
                    else if (_TypeFactor == TypeMojudiat.FactorKharid)
                    {
                        db.BuyDetails.RemoveRange(_details.Where(m => m is FactorKharidDetailM).Cast<FactorKharidDetailM>());
                    }
                    else if (_TypeFactor == TypeMojudiat.BargashtAzForush)
                    {
                        db.BargashtAzForushDetails.RemoveRange(_details.Where(m => m is BargashtAzForushDetailM).Cast<BargashtAzForushDetailM>());
                    }
                    else if (_TypeFactor == TypeMojudiat.BargashtAzKharid)
                    {
                        db.BargashtAzKharidDetails.RemoveRange(_details.Where(m => m is BargashtAzKharidDetailM).Cast<BargashtAzKharidDetailM>());
                    }
                    else if (_TypeFactor == TypeMojudiat.PishFactorForush)
                    {
                        db.PishFactorForushDetails.RemoveRange(_details.Where(m => m is PishFactorForushDetailM).Cast<PishFactorForushDetailM>());
                    }
                    else if (_TypeFactor == TypeMojudiat.PishFactorKharid)
                    {
                        db.PishFactorKharidDetails.RemoveRange(_details.Where(m => m is PishFactorKharidDetailM).Cast<PishFactorKharidDetailM>());
                    }
                    else if (_TypeFactor == TypeMojudiat.SafiBarnameh)
                    {
                        db.ResidAnbar_AmaniKhadamatiDetails.RemoveRange(_details.Where(m => m is ResidAnbar_AmaniKhadamatiDetailM).Cast<ResidAnbar_AmaniKhadamatiDetailM>());
                        // Only service rows whose runtime type is exactly the base service type
                        // are removed; the GetType comparison leaves out rows of any derived type.
                        db.Anbar_Amani_KhadamatDaryafties.RemoveRange(_details.Where(m => m is ResidAnbar_AmaniKhadamatiDetailM).Cast<ResidAnbar_AmaniKhadamatiDetailM>().SelectMany(m => m.KhadamatDaryafties).Where(m => m.GetType() == typeof(Anbar_Amani_KhadamatDaryaftiM)));
                        db.Anbar_Amani_KhadamatPardakhties.RemoveRange(_details.Where(m => m is ResidAnbar_AmaniKhadamatiDetailM).Cast<ResidAnbar_AmaniKhadamatiDetailM>().SelectMany(m => m.KhadamatPardakhties).Where(m => m.GetType() == typeof(Anbar_Amani_KhadamatPardakhtiM)));
                    }
                    else if (_TypeFactor == TypeMojudiat.HavalehAmaniKhadamati)
                    {
                        // The issue lines and their received and paid service rows are removed
                        // with the same exact-type rule as for receipts.
                        db.HavalehAnbar_AmaniKhadamatiDetails.RemoveRange(_details.Where(m => m is HavalehAnbar_AmaniKhadamatiDetailM).Cast<HavalehAnbar_AmaniKhadamatiDetailM>());
                        db.Anbar_Amani_KhadamatDaryafties.RemoveRange(_details.Where(m => m is HavalehAnbar_AmaniKhadamatiDetailM).Cast<HavalehAnbar_AmaniKhadamatiDetailM>().SelectMany(m => m.KhadamatDaryafties).Where(m => m.GetType() == typeof(Anbar_Amani_KhadamatDaryaftiM)));
                        db.Anbar_Amani_KhadamatPardakhties.RemoveRange(_details.Where(m => m is HavalehAnbar_AmaniKhadamatiDetailM).Cast<HavalehAnbar_AmaniKhadamatiDetailM>().SelectMany(m => m.KhadamatPardakhties).Where(m => m.GetType() == typeof(Anbar_Amani_KhadamatPardakhtiM)));
                    }
                }
                try
                {
                    // The current user's ID is passed to SaveChanges, with 0 when no user is
                    // given.
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    if (dbTrans != null)
                    {
                        // The full rebuild, starting at the document's date, runs only inside this
                        // method's own transaction and only when some quick patch failed. With a
                        // supplied _Factor, the queued pairs stay in the list for the caller.
                        if (RefreshableKalaMojudi.Count > 0)
                        {
                            Helper_Kala.RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, RefreshableKalaMojudi, false, true, _CurrentUser, _factor.DateShamsi);
                        }
                        // Commit comes after both the save and the rebuild, so the deletion and
                        // the recomputed stock values are stored together or not at all.
                        dbTrans.Commit();
                    }
                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    // On failure, this method's own transaction and tracked changes are rejected.
                    // When the caller owns the transaction, nothing is undone here and the failure
                    // is only reported through ErrorMessage.
                    if (dbTrans != null) db.RejectChanges(dbTrans);
                    ErrorMessage = ex.Message;
                    return false;
                }
            }
        }
    }
}
