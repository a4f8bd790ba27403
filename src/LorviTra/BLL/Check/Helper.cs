/*
 * Records and removes cheque actions as vouchers (SanadM with SanadDetailM lines) through one
 * DataContext opened from a connection string. DeleteLastActionOfCheck takes the cheque's latest
 * voucher line from FindLastActionOfCheck and either drops that whole voucher or removes the line
 * and takes its fee off the partner line. SetCheckToBargasht checks the request with
 * CanSetCheckToBargasht and then posts a balanced two-line BargashtCheck voucher, choosing its
 * accounts by whether the cheque's SahebHesab IsMySelf. Each write runs in its own database
 * transaction, saves with the current user's ID (0 when there is none), and commits. On an
 * exception inside that save, the method returns false with the exception message and calls
 * RejectChanges.
 */
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        /// Shared by both methods, so entities one call loads or adds stay tracked on this same
        /// context.
        /// </summary>
        private DataAccessLib.DataContext DataContext;

        #region Constructor
        public Helper(string _ConnectionString)
        {
            // Each Helper builds its own context from the connection string; the false flag is
            // passed through unchanged.
            DataContext = new DataAccessLib.DataContext(_ConnectionString, false);
        }
        #endregion

        /// <summary>
        /// Returns true with a success message once the commit succeeds, or false with the
        /// exception text if saving fails; the last action is looked up before the transaction
        /// starts.
        /// </summary>
        public bool DeleteLastActionOfCheck(long _CheckID,out string ErrorMessage, DataAccessLib.Models.UserM _CurrentUser)
        {
            #region Properties
            DataAccessLib.Models.SanadDetailM _SD = FindLastActionOfCheck(_CheckID, -1);
            #endregion

            using (var _DbContextTransaction = DataContext.Database.BeginTransaction())
            {
                // Details are eager-loaded so the branch below can remove every line or pick the
                // partner line in memory; First throws if the voucher is missing, outside the try.
                var _Sanad = DataContext.Sanads.Include(c => c.Details).First(c => c.ID == _SD.SanadTitleID);

                // For a VosulCheckMoshteri voucher, the whole voucher goes with all its lines
                // rather than just one line.
                if (_Sanad.FormType == FormTypeE.VosulCheckMoshteri)
                {
                    DataContext.SanadDetails.RemoveRange(_Sanad.Details);
                    DataContext.Sanads.Remove(_Sanad);
                }        
                else
                {
                    // The partner is the line with the same OrderID on the opposite debit/credit
                    // side; First throws when there is none, and that exception reaches the caller
                    // rather than ErrorMessage.
                    var _DetailsSanad = _Sanad.Details.Where(c => c.OrderID == _SD.OrderID && c.IsBedehkar != _SD.IsBedehkar).First();
                    DataContext.SanadDetails.Remove(_SD);

                    // This query runs against the database, where _SD still exists, so it is
                    // excluded by ID; if no other line refers to the cheque, the cheque record
                    // itself is deleted.
                    if (DataContext.SanadDetails.Where(c => c.ID != _SD.ID && c.CheckID == _CheckID).Count() == 0)
                    {
                        DataContext.Checks.Remove(DataContext.Checks.Find(_CheckID));
                    }

                    // The fee is taken off the opposite-side line of the same OrderID on the loaded
                    // voucher; when that line's fee falls to zero it is also removed, and the voucher
                    // goes with it once it has no details left.
                    _DetailsSanad.Fee -= _SD.Fee;

                    // Example: partner fee 1,000 and removed fee 400 leave 600 and the line stays;
                    // equal fees give 0 and the partner line is removed too.
                    if (_DetailsSanad.Fee == 0)
                    {
                        DataContext.SanadDetails.Remove(_DetailsSanad);

                        if (_Sanad.Details.Count == 0)
                            DataContext.Sanads.Remove(_Sanad);
                    }
                }

                try
                {
                    // SaveChanges must succeed before Commit; a missing user is saved as ID 0.
                    DataContext.SaveChanges(_CurrentUser?.ID ?? 0);
                    _DbContextTransaction.Commit();
                    ErrorMessage = "حذف با موفقیت انجام شد.";
                    return true;
                }
                catch (Exception _Exception)
                {
                    ErrorMessage = _Exception.Message;
                    DataContext.RejectChanges(_DbContextTransaction);
                    return false;
                }
            }

        }

        /// <summary>
        /// The out values are the new voucher's ID and number on success, or -1 and an empty string
        /// on any reported failure.
        /// </summary>
        public bool SetCheckToBargasht(long _CheckID, long Hesab_Bedehkar_BestankarID, string _DateBargasht, string _tozihat, out long _SanadID, out string ShomarehSanad, out string ErrorMessage, DataAccessLib.Models.UserM _CurrentUser)
        {
            // SahebHesab and its Bank are loaded with the cheque because the IsMySelf branch and
            // the validation need them; an unknown ID throws here, before any transaction.
            var _Check = DataContext.Checks.Include(c => c.SahebHesab).Include(c => c.SahebHesab.Bank).First(c => c.ID == _CheckID);
            // The normalized date is used both for validation and as the voucher's DateShamsi.
            _DateBargasht = CommonLib.DateHelper.CorrectShamsiDateFormat(_DateBargasht);

            // Validation failures return before anything is added to the context, with
            // ErrorMessage set by CanSetCheckToBargasht.
            if (!CanSetCheckToBargasht( _Check, Hesab_Bedehkar_BestankarID,  _DateBargasht,-1,  out  ErrorMessage))
            {
                _SanadID = -1;
                ShomarehSanad = string.Empty;
                return false;
            }
            #region Properties

            // The account of the cheque's latest line decides which account the reversal credits.
            var lastAction = FindLastActionOfCheck(_Check.ID, -1);
            var hesab_asnadeBargashtiMoshtery = CommonStaticMethods.FindHesabAsnadeBargashtiMoshtery(DataContext);

            #endregion

            #region Mored Enteghal Hesab Bank

            // Every path in this branch returns, so the code after it runs only when the holder
            // IsMySelf.
            if (!_Check.SahebHesab.IsMySelf)
            {
                #region Sanad

                var _Sanad = new SanadM()
                {
                    FormType = FormTypeE.BargashtCheck,
                    DateShamsi = _DateBargasht,
                    IsManual = false,
                    Details = new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>(),
                    Tozihat = _tozihat?.Trim(),
                    IsMovazeneh = true
                };

                var hesabhayeDarJaryaneVosuleBank = CommonStaticMethods.FindHesabhayeDarJaryaneVosuleBankha(DataContext);
                // Credit account: if the last action used the asnadeBargashtiMoshtery account,
                // that account; else the matching DarJaryaneVosuleBank account; else
                // AsnadeDaryaftiMoshtery. Example: last HesabID 57 found among the in-collection
                // accounts credits account 57.
                var bessteDarJaryaneVosuleBank = lastAction.HesabID == hesab_asnadeBargashtiMoshtery.ID ? hesab_asnadeBargashtiMoshtery : hesabhayeDarJaryaneVosuleBank.Where(c => c.ID == lastAction.HesabID).Count() == 0 ? CommonStaticMethods.FindHesabAsnadeDaryaftiMoshtery(DataContext) : hesabhayeDarJaryaneVosuleBank.First(c => c.ID == lastAction.HesabID);
                #endregion

                using (var _DbTransaction = DataContext.Database.BeginTransaction())
                {
                    #region Bargashte Check

                    // The chosen account is debited and this line carries the cheque link and
                    // TypeMojudiat.Check.
                    _Sanad.Details.Add(new SanadDetailM()
                    {
                        Fee = _Check.Fee,
                        Hesab = DataContext.Hesabs.Find(Hesab_Bedehkar_BestankarID),
                        IsBedehkar = true,
                        Tozihat = _tozihat?.Trim(),
                        Type = TypeMojudiat.Check,
                        Check = _Check,
                        OrderID = 1
                    });

                    // Same fee and OrderID 1 as the debit line, so the two sides match and
                    // IsMovazeneh holds.
                    _Sanad.Details.Add(new SanadDetailM()
                    {
                        Fee = _Check.Fee,
                        Hesab = bessteDarJaryaneVosuleBank,
                        IsBedehkar = false,
                        OrderID =  1,
                        Tozihat = _tozihat?.Trim(),
                        Type = TypeMojudiat.None
                    });

                    DataContext.Sanads.Add(_Sanad);
                    #endregion

                    try
                    {
                        DataContext.SaveChanges(_CurrentUser?.ID ?? 0);
                        _DbTransaction.Commit();
                        ErrorMessage = "عودت چک با موفقیت انجام شد.";
                        // Read after SaveChanges so they reflect the values the save gave the
                        // voucher.
                        _SanadID = _Sanad?.ID ?? -1;
                        ShomarehSanad = _Sanad?.SanadID ?? string.Empty;
                        return true;
                    }
                    catch (Exception _Exception)
                    {
                        ErrorMessage = _Exception.Message;
                        DataContext.RejectChanges(_DbTransaction);
                        _SanadID = -1;
                        ShomarehSanad = string.Empty;
                        return false;
                    }
                }
            }
            #endregion

            #region Check Xodi

            // Built before the transaction with the same header as the other branch.
            var _Sanad2 = new SanadM()
                {
                    FormType = FormTypeE.BargashtCheck,
                    DateShamsi = _DateBargasht,
                    IsManual = false,
                    Details = new System.Collections.ObjectModel.ObservableCollection<SanadDetailM>(),
                    Tozihat = _tozihat?.Trim(),
                    IsMovazeneh = true
                };

            // When the holder is our own, the cheque was issued by us. The reversal debits the
            // payable-cheques account of the cheque's bank account and credits the chosen account.
            using (var _DbTransaction = DataContext.Database.BeginTransaction())
            {
                #region Bastan Hesab Moshtery
                
                _Sanad2.Details.Add(new SanadDetailM()
                {
                    Fee = _Check.Fee,
                    Hesab =  CommonStaticMethods.FindHesabhayeAsnadePardakhtaniBankha(DataContext).First(c => c.RelatedHesabBankiID == _Check.SahebHesabID),
                    IsBedehkar = true,
                    OrderID = 1,
                    Tozihat = _tozihat?.Trim(),
                    Type = TypeMojudiat.None
                });
                #endregion

                #region Bargashte Check

                // Mirror of the other branch: here the chosen account is credited and the cheque
                // link sits on the credit line.
                _Sanad2.Details.Add(new SanadDetailM()
                {
                    Fee = _Check.Fee,
                    Hesab = DataContext.Hesabs.Find(Hesab_Bedehkar_BestankarID),
                    IsBedehkar = false,
                    Tozihat = _tozihat?.Trim(),
                    Type = TypeMojudiat.Check,
                    Check = _Check,
                    OrderID =  1
                });


                DataContext.Sanads.Add(_Sanad2);
                #endregion

                try
                {
                    // Same save, commit and failure handling as the other branch.
                    DataContext.SaveChanges(_CurrentUser?.ID??0);
                    _DbTransaction.Commit();
                    ErrorMessage = "عودت چک با موفقیت انجام شد.";
                    _SanadID = _Sanad2?.ID ?? -1;
                    ShomarehSanad = _Sanad2?.SanadID ?? string.Empty;
                    return true;
                }
                catch (Exception _Exception)
                {
                    ErrorMessage = _Exception.Message;
                    DataContext.RejectChanges(_DbTransaction);
                    _SanadID = -1;
                    ShomarehSanad = string.Empty;
                    return false;
                }
            }
            #endregion

        }
    }
}
