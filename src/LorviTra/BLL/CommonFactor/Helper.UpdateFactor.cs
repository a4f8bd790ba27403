/*
 * Edits a stored invoice or warehouse document by deleting it and inserting the edited version
 * again, all inside one database transaction. The invoice is first loaded with the related rows
 * that the type given in _TypeFactor needs. For the four invoice types that post to an accounting
 * voucher, the old voucher is also loaded, and the edit is refused if that voucher has been
 * merged. Delete and InsertFactor share the same context, the same loaded entities and the same
 * list of item pairs. After the data is saved, the item stock and value ledgers are rebuilt from
 * the earlier of the old and new dates, and then the transaction is committed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorviTra.Models;
using CommonLib;
using LorviTra.BLL;
using System.Data.Entity.Validation;
using LorviTra.BLL.Kala;
using DataAccessLib.Interfaces;
using DataAccessLib.Models;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace LorviTra.BLL.CommonFactor
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        /// Returns true only when both the delete and the re-insert succeed. SanadID, ShomarehSanad
        /// and ShomarehFactor come back from InsertFactor on success. When _CreateTransaction is
        /// false, the caller must own and commit the surrounding transaction.
        /// </summary>
        public bool UpdateFactor
        (
                DataAccessLib.Models.HesabM _Hesab
        , decimal _FeeKarayehHaml
        , decimal _DarsadKarayehHaml
        , long? _HesabBedehkarOrBestankarKarayehHamlID
        , long? _BazaryabID
        , decimal _PoorsantAfzayeshiBazaryab
        , long _Serial
        , string DateShamsi
        , int _Plak1
        , int _Plak2
        , int _Plak3
        , int _Plak4
        , decimal _FeeTakhfif
        , decimal _FeeMaliat
        , decimal _FeeAvarez
        , decimal _DarsadTakhfif
        , decimal _DarsadMaliat
        , decimal _DarsadAvarez
        , IEnumerable<NewFactorDetailM> TmpDetails
        , string Tozihat
        , string MyTozihat
        , out long SanadID
        , out string ShomarehSanad
        , out string ShomarehFactor
        , long? FactorID
        , out string ErrorMessage

        , TypeMojudiat _TypeFactor
        , TypeMojudiat _FormType
        , DataAccessLib.Models.UserM _CurrentUser
        , bool _CreateTransaction = true
        )
        {


            // Refuses the edit when the account is the opening-capital account and at least one
            // detail row has CheckedTest set. This check runs before anything is loaded or
            // changed.
            if (PublicMethods.FindHesabSarmayehAvalDoreh(db).ID == _Hesab.ID && TmpDetails.Where(p => p.CheckedTest).Count() > 0)
            {
                ErrorMessage = "امکان حذف و ثبت جدید ردیف های فاکتور برای حساب سرمایه اول دوره وغود ندارد. برای هر حساب اصلاح تراز شخصی جداگانه ایجاد نمایید";
                FactorID = null;
                SanadID = -1;
                ShomarehSanad = ShomarehFactor = string.Empty;
                return false;
            }



            // Only one branch of the chain below runs, chosen by _TypeFactor. Any other type
            // leaves factor null, so it is reported as not found. Each branch eagerly loads the
            // navigation properties that Delete and InsertFactor read later.
            DataAccessLib.Interfaces.IFactorTitle factor = null;

            if (_TypeFactor == TypeMojudiat.FactorForush)
                factor = db.Sales.Include(p => p.SanadDetails)
                .Include(p => p.Details.Select(p1 => p1.RelatedBarnamehDetail.BarnamehTitle))
                .Include(p => p.Details.Select(p1 => p1.Kala))
                .Include(p => p.Details.Select(p1 => p1.Anbar))
                .Include(p => p.HavalehAnbar_AmaniKhadamatiTitles)
                .FirstOrDefault(p => p.ID == FactorID);
            else
            if (_TypeFactor == TypeMojudiat.FactorKharid)
                factor = db.Buys.Include(p => p.SanadDetails).Include(p => p.Details.Select(p1 => p1.Kala)).Include(p => p.Details.Select(p1 => p1.Anbar))
                .Include(p => p.HavalehAnbar_AmaniKhadamatiTitles)
                .FirstOrDefault(p => p.ID == FactorID);
            else
            if (_TypeFactor == TypeMojudiat.BargashtAzForush)
                factor = db.BargashtAzForushs.Include(p => p.SanadDetails).Include(p => p.Details.Select(p1 => p1.Kala)).Include(p => p.Details.Select(p1 => p1.Anbar))
                .FirstOrDefault(p => p.ID == FactorID);
            else
            if (_TypeFactor == TypeMojudiat.BargashtAzKharid)
                factor = db.BargashtAzKharids.Include(p => p.SanadDetails).Include(p => p.Details.Select(p1 => p1.Kala)).Include(p => p.Details.Select(p1 => p1.Anbar))
                .FirstOrDefault(p => p.ID == FactorID);
            else
            if (_TypeFactor == TypeMojudiat.PishFactorForush)
                factor = db.PishFactorForushs.Include(p => p.Details.Select(p1 => p1.Kala)).Include(p => p.Details.Select(p1 => p1.Anbar))
                .FirstOrDefault(p => p.ID == FactorID);
            else
            if (_TypeFactor == TypeMojudiat.PishFactorKharid)
                factor = db.PishFactorKharids.Include(p => p.Details.Select(p1 => p1.Kala)).Include(p => p.Details.Select(p1 => p1.Anbar))
                .FirstOrDefault(p => p.ID == FactorID);
            else
            if (_TypeFactor == TypeMojudiat.SafiBarnameh)
                factor = db.ResidAnbar_AmaniKhadamatiTitles.Include(p => p.Details.Select(p1 => p1.ResidAnbar_AmaniKhadamatiTitle))
                .Include(p => p.Details.Select(p1 => p1.HavalehAnbar_AmaniKhadamatiDetails.Select(p2 => p2.HavalehAnbar_AmaniKhadamatiTitle)))
                .Include(p => p.Details.Select(p1 => p1.Kala))
                .Include(p => p.Details.Select(p1 => p1.Anbar))
                .Include(p => p.Details.Select(p1 => p1.KhadamatDaryafties.Select(p2 => p2.Kala)))
                .Include(p => p.Details.Select(p1 => p1.KhadamatDaryafties.Select(p2 => p2.Anbar)))
                .Include(p => p.Details.Select(p1 => p1.KhadamatPardakhties.Select(p2 => p2.Kala)))
                .Include(p => p.Details.Select(p1 => p1.KhadamatPardakhties.Select(p2 => p2.Anbar)))
                .FirstOrDefault(p => p.ID == FactorID);
            else
            if (_TypeFactor == TypeMojudiat.HavalehAmaniKhadamati)
                factor = db.HavalehAnbar_AmaniKhadamatiTitles.Include(p => p.Details.Select(p1 => p1.RelatedResidAnbar_AmaniKhadamatiDetail))
                .Include(p => p.Details.Select(p1 => p1.Kala))
                .Include(p => p.Details.Select(p1 => p1.Anbar))
                .Include(p => p.Details.Select(p1 => p1.KhadamatDaryafties.Select(p2 => p2.Kala)))
                .Include(p => p.Details.Select(p1 => p1.KhadamatDaryafties.Select(p2 => p2.Anbar)))
                .Include(p => p.Details.Select(p1 => p1.KhadamatPardakhties.Select(p2 => p2.Kala)))
                .Include(p => p.Details.Select(p1 => p1.KhadamatPardakhties.Select(p2 => p2.Anbar)))
                .FirstOrDefault(p => p.ID == FactorID);

            // The same not-found error is returned when FactorID is null or matches no row of the
            // chosen type.
            if (factor == null)
            {
                ErrorMessage = "فاکتوری با این شماره وجود ندارد";
                SanadID = -1;
                ShomarehSanad = ShomarehFactor = string.Empty;
                return false;
            }

            // Only sales, purchases and their returns have a voucher. For them, the voucher ID is
            // read from the first voucher detail, and First throws if that invoice has no voucher
            // details. All other types use -1 to mean there is no voucher.
            long tmpTitleID = _TypeFactor == TypeMojudiat.FactorForush || _TypeFactor == TypeMojudiat.FactorKharid ||
                              _TypeFactor == TypeMojudiat.BargashtAzForush || _TypeFactor == TypeMojudiat.BargashtAzKharid ?
                factor.SanadDetails.First().SanadTitleID : -1;

            SanadM oldSanad = tmpTitleID != -1 ? db.Sanads.Where(p => p.ID == tmpTitleID).Include(p => p.Details.Select(p1 => p1.Hesab)).First() : null;

            // A voucher whose FormType is MergedSanad is no longer edited through its invoice, so
            // the edit stops here.
            if (tmpTitleID != -1 && oldSanad.FormType == FormTypeE.MergedSanad)
            {
                ErrorMessage = "امکان ویرایش این فاکتور وجود ندارد چون در سند اختتامیه استفاده شده است";
                SanadID = -1;
                ShomarehSanad = ShomarehFactor = string.Empty;
                return false;
            }

            string miladiDateShamsi;

            // ShomarehSanad is only a scratch out argument for these two conversions and is set
            // again inside the transaction. If either conversion returns null, the .Value access
            // below throws.
            DateTime? firstDate = DateHelper.ShamsiToMiladi(factor.DateShamsi, out ShomarehSanad);
            DateTime? secondDate = DateHelper.ShamsiToMiladi(DateShamsi, out ShomarehSanad);

            // Takes the earlier of the stored date and the new date. If the invoice moves earlier,
            // the ledger rebuild starts from the new date. If it moves later, the rebuild starts
            // from the old date, so the entries it has left are recalculated too.
            DateTime tarikhKamtarKohnaTarkib = new DateTime(Math.Min(firstDate.Value.Ticks, secondDate.Value.Ticks));

            miladiDateShamsi = DateHelper.MiladiToShamsi(tarikhKamtarKohnaTarkib);

            // A using statement accepts null, so when no transaction is created, trans stays null
            // and nothing is disposed.
            using (var trans = _CreateTransaction ? db.Database.BeginTransaction() : null)
            {
                // Gives every out value its old voucher or invoice number before Delete runs, so a
                // failed delete still returns defined values.
                SanadID = oldSanad == null ? 0 : oldSanad.ID; ;
                ShomarehFactor = factor.SanadID;
                ShomarehSanad = oldSanad == null ? string.Empty : oldSanad.SanadID;
                ErrorMessage = string.Empty;
                bool doraShamsiBedehkarBestankaresh = false;

                // Delete and InsertFactor both add item ID pairs to this list. After saving, these
                // pairs drive the ledger rebuild.
                var kalaHaiKeMotabareUnet = new List<KeyValuePair<long, long>>();

                bool res1;

                // Passes three ID sets taken from the CheckedTest rows only. The first is each
                // row's related bill detail, with 0 when that is missing. The second is the
                // receipt details from the old bill-to-net links. The third is the bill detail IDs
                // reached through the old terminal-to-net links. The already loaded oldSanad and
                // factor are passed as well, so Delete works on the tracked entities.
                if (!Delete(FactorID.Value, out ErrorMessage, _TypeFactor, _CurrentUser, TmpDetails.Where(p => p.CheckedTest).Select(p => p.RelatedBarnamehDetailID ?? 0), TmpDetails.Where(p => p.CheckedTest).SelectMany(p => p.OldRelationBetweenBarnamehAndSafiDetails).Where(p => p.RelatedResidAnbar_AmaniKhadamatiDetail != null).Select(p => p.RelatedResidAnbar_AmaniKhadamatiDetail.ID), TmpDetails.Where(p => p.CheckedTest).SelectMany(p => p.OldRelations_Terminal_AndSafiDetails).Where(p => p.RelatedResidAnbar_AmaniKhadamatiDetail != null && p.RelatedResidAnbar_AmaniKhadamatiDetail.RelatedBarnamehDetailID != null).Select(p => p.RelatedResidAnbar_AmaniKhadamatiDetail.RelatedBarnamehDetailID.Value)
                    , kalaHaiKeMotabareUnet, oldSanad, factor, false))
                {
                    res1 = false;  //خطا در حذف فاکتور
                }
                else
                    res1 = InsertFactor(_Hesab, null, _FeeKarayehHaml, _DarsadKarayehHaml, _HesabBedehkarOrBestankarKarayehHamlID, _BazaryabID, _PoorsantAfzayeshiBazaryab,
                    _Serial, DateShamsi, _Plak1, _Plak2, _Plak3, _Plak4, _FeeTakhfif, _FeeMaliat, _FeeAvarez, _DarsadTakhfif, _DarsadMaliat, _DarsadAvarez, TmpDetails, Tozihat, MyTozihat,
                                                            out SanadID, out ShomarehSanad, out ShomarehFactor, out FactorID, out ErrorMessage, out doraShamsiBedehkarBestankaresh, _TypeFactor, _FormType, _CurrentUser,kalaHaiKeMotabareUnet,
                                                            oldSanad != null && (oldSanad.DateShamsi == DateShamsi || oldSanad.Details.Count==0) ? oldSanad : null, factor, false, 
                                                            factor is FactorForushM ? (factor as FactorForushM)?.HavalehAnbar_AmaniKhadamatiTitles : (factor as FactorKharidM)?.HavalehAnbar_AmaniKhadamatiTitles, true);

                if (!res1)
                {
                    // Hands the transaction, which is null when none was opened, to RejectChanges
                    // so that the delete's pending changes are discarded.
                    db.RejectChanges(trans);



                    return false;
                }
                else
                {
                    // Saves under the current user's ID, or 0 when there is no current user.
                    db.SaveChanges(_CurrentUser?.ID ?? 0);

                    if (kalaHaiKeMotabareUnet.Count > 0)
                    {
                        // Rebuilds quantity, value and ledger data only for the collected item
                        // pairs, starting from miladiDateShamsi, and saves through the same
                        // context.
                        new LorviTra.BLL.Kala.Helper().RepairKalas_Mojudi_ArzeshRiali_TebgheKardeks_WithSave(db, kalaHaiKeMotabareUnet, false, true, _CurrentUser, miladiDateShamsi);
                    }

                    // The commit comes after the rebuild so that the edit and the recalculated
                    // ledgers are committed together. When the caller supplied the transaction, it
                    // is left uncommitted.
                    trans?.Commit();

                    return true;
                }

            }





        }
    }
}
