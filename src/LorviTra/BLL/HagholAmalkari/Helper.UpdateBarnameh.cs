/*
 * Updates a stored waybill by deleting it and inserting it again from the new input, inside one
 * database transaction. The method first loads the waybill with its related details and voucher
 * lines, then finds its voucher and refuses to edit when that voucher is a merged one. After a
 * successful delete and insert it saves, then refreshes every sale invoice whose details point at
 * the waybill's detail lines. It commits only if every refresh succeeds; otherwise it calls
 * RejectChanges with the transaction.
 */
using LorviTra.BLL.CommonFactor;
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.HagholAmalkari
{
    public partial class Helper : IDisposable
    {
        public bool UpdateBarnameh(List<KeyValuePair<HesabM, decimal>> _AmerInfos, HesabM _Namayandeh, decimal _PoorsantNamayandeh, HesabM _HesabBestankarHagholAmalkari, decimal _PoorsantHagholAmalkari, long _Serial, string DateShamsi, int _Plak1, int _Plak2, int _Plak3, int _Plak4, decimal _Vazn_Mabda, decimal _Vazn_Maghsad, decimal _VaznZarf, string _Time_Vorud, IEnumerable<NewFactorDetailM> TmpDetails, string Tozihat, string MyTozihat, out long SanadID, out string ShomarehSanad, long? FactorID, out string ShomarehBarnameh, out string ErrorMessage, IEnumerable<Tuple<HesabM, decimal, string, KosuratBarnamehTitleM>> _Kosurat, UserM _CurrentUser)
        {
            // This local is later overwritten by the insert's out value, so the sale-detail query
            // further down matches against the newly inserted record's ID.
            var __FactorID = FactorID;
            var _Barnameh = this.db.Barnamehha.Include(c => c.Bazaryab).Include(c => c.HesabBedehkarOrBestankarKarayehHaml).Include(c => c.SanadDetails.Select(d => d.SanadTitle)).Include(c => c.Details).Include(c => c.Details.Select(d => d.Kala)).Include(c => c.Details.Select(d => d.Anbar)).FirstOrDefault(c => c.ID == __FactorID);

            // A missing record fails before any transaction is opened, with every out value set to
            // empty or -1.
            if (_Barnameh == null)
            {
                ErrorMessage = "بر نامه ای که قصد ویرایش آن را دارید وجود ندارد.";
                SanadID = -1;
                ShomarehBarnameh = ShomarehSanad = string.Empty;
                return false;
            }

            // The voucher is located through the first automatic debit line. With no such line
            // this is -1, and the merged check below is skipped.
            var ___tmp_SanadTitleId = _Barnameh.SanadDetails.Where(d => d.IsBedehkar && d.Fee > 0 && !d.SanadTitle.IsManual)?.FirstOrDefault()?.SanadTitleID ?? -1;

            // Looks up the voucher whose ID equals the found title ID; the details and their
            // accounts are loaded because the reuse test below counts the details.
            var ___Sanad = this.db.Sanads.Where(s => s.ID == ___tmp_SanadTitleId).Include(s => s.Details.Select(d => d.Hesab)).FirstOrDefault();

            if (___tmp_SanadTitleId != -1 && ___Sanad.FormType == FormTypeE.MergedSanad)
            {
                ErrorMessage = "سند مربوط به این بازرگانی به صورت ادغامی بوده که امکان به روز رسانی بازرگانی وجود ندارد.";
                SanadID = -1;
                ShomarehBarnameh = ShomarehSanad = string.Empty;
                return false;
            }

            using (var tr = db.Database.BeginTransaction())
            {
                // These take the old voucher and waybill numbers first; if the delete fails, the
                // insert never runs and these old values are what the caller gets back.
                SanadID = ___Sanad?.ID ?? 0;
                ShomarehSanad = ___Sanad?.SanadID ?? string.Empty;
                ShomarehBarnameh = _Barnameh?.SanadID ?? string.Empty;
                ErrorMessage = string.Empty;

                // Remove-then-insert happens inside the transaction, so a failed insert rolls back
                // the delete too. Only rows with ID > 0 are sent to the delete, as these are
                // the ones already stored. The old voucher is passed on for reuse only when its
                // date matches the new one or it has no details left; otherwise null is passed and
                // the insert gets no voucher to reuse.
                var _Result = DeleteBarnameh(__FactorID.Value, TmpDetails.Where(d => d.ID > 0).Select(d => d.ID), out ErrorMessage, _CurrentUser, _Barnameh) ? 
                    InsertBarnameh(_AmerInfos, _Namayandeh, _PoorsantNamayandeh, _HesabBestankarHagholAmalkari, _PoorsantHagholAmalkari, _Serial, DateShamsi, _Plak1, _Plak2, _Plak3, _Plak4, _Vazn_Mabda, _Vazn_Maghsad, _VaznZarf, _Time_Vorud, TmpDetails, Tozihat, MyTozihat, out SanadID, out ShomarehSanad, out __FactorID, out ShomarehBarnameh, out ErrorMessage, out _, _Kosurat, _CurrentUser, ___Sanad != null && (___Sanad.DateShamsi == DateShamsi || ___Sanad.Details.Count == 0) ? ___Sanad : null, _Barnameh) : false;

                if (_Result)
                {
                    // Saving uses the current user's ID, or 0 when there is no user.
                    db.SaveChanges(_CurrentUser?.ID ?? 0);
                    // Distinct IDs of sale invoices with any detail linked to a detail line of
                    // this waybill; e.g. three linked lines on two invoices give two IDs.
                    var ___FactorForushRelatedToBarnameh = this.db.SaleDetails.Where(c => c.RelatedBarnamehDetail.BarnamehTitleID == __FactorID).Select(d => d.FactorTitleID).Distinct().ToList();

                    if (___FactorForushRelatedToBarnameh.Count > 0)
                    {
                        var _FactorFroushHelper = new LorviTra.BLL.CommonFactor.Helper(db);

                        foreach (var item in ___FactorForushRelatedToBarnameh)
                        {
                            // A result of 1 counts as success; any other value stops the loop,
                            // rejects the changes and returns false, with ErrorMessage coming from
                            // the refresh.
                            var __RefreshResult = _FactorFroushHelper.RefreshFactor(item, TypeMojudiat.FactorForush, out ErrorMessage, _CurrentUser, false, -1L, decimal.Zero);

                            if (__RefreshResult != 1)
                            {
                                this.db.RejectChanges(tr);
                                return false;
                            }
                        }
                    }

                    // Commit comes only after all invoice refreshes pass, so the waybill and the
                    // invoices that depend on it change together.
                    tr.Commit();
                }
                else
                {
                    db.RejectChanges(tr);
                }

                return _Result;
            }
        }
    }
}
