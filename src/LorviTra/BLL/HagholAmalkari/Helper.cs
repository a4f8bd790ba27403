/*
 * Deletes a waybill (Barnameh) and the rows hanging off it through an Entity Framework
 * DataContext. Both constructors set the shared context and preload every GroupKala row.
 * DeleteBarnameh runs in one of two modes. With no waybill passed, it loads the waybill itself,
 * opens its own transaction and removes the header and its voucher too. With a waybill passed, it
 * removes only the lines that are not kept and leaves the transaction to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;

using DataAccessLib;
using DataAccessLib.Models;

namespace LorviTra.BLL.HagholAmalkari
{
    public partial class Helper : IDisposable
    {
        /// <summary>
        /// Either created here from a connection string or supplied and shared by the caller.
        /// </summary>
        DataContext db  ;

        /// <summary>
        /// Separator between the workers' names of a waybill.
        /// </summary>
        private const string TextSeperatorAmers = "، ";

        public Helper(string _ConnectionString)
        {
            db = new DataContext(_ConnectionString);

            db.GroupKalas.Load();
        }
        public Helper(DataContext __db)
        {
            db = __db;
            db.GroupKalas.Load();
        }

        /// <summary>
        /// UndeletedDetails holds the IDs of detail lines to keep, and every other detail line is
        /// removed. ErrorMessage is empty on success.
        /// </summary>
        public bool DeleteBarnameh(long _ID, IEnumerable<long> UndeletedDetails, out string ErrorMessage,
            UserM _CurrentUser, BarnamehM _Barnameh = null)
        {
            IEnumerable<BarnamehDetailM> Details  = null;

            var Barnameh =(_Barnameh == null ? db.Barnamehha.Include(r => r.SanadDetails.Select(s => s.SanadTitle))
                                                  .Include(r => r.Details)
                                                  .Include(r => r.Details.Select(s => s.Kala))
                                                  .Include(r => r.Details.Select(s => s.Anbar))
                                                  .Include(r => r.Details.Select(s => s.FactorForushDetails))
                                                  .FirstOrDefault(i => i.ID == _ID)
                                       : _Barnameh);

            if (Barnameh == null)
            {
                ErrorMessage = "برنامه حذف شده است";
                return false;
            }
             
            Details = Barnameh?.Details; 


            // Sums the sold quantities of the detail lines about to be removed. For example, lines
            // with factor quantities 3 and 0 total 3, and any positive total stops the method
            // before anything is removed.
            if (Details.Where(d => !UndeletedDetails.Contains(d.ID)).Select(d => d.FactorForushDetails.Sum(f => f.Qty)).Sum() > 0)
            {
                ErrorMessage = "تکمیل حواله پخش وجود دارد." + (_Barnameh == null ? string.Empty : "\r\n") +
                    "حذف امکان پذیر نمی باشد.";

                return false;
            }

            // The transaction is null when a waybill is passed in, since a using block accepts a
            // null resource.
            using (DbContextTransaction trn = _Barnameh == null ? db.Database.BeginTransaction() : null)
            {
                // The voucher is found through the first voucher line of the waybill; if none
                // exists the ID is 0 and no voucher lines match.
                var _SanadID = Barnameh.SanadDetails.Select(r => r.SanadTitleID).FirstOrDefault();

                db.SanadDetails.RemoveRange(db.SanadDetails.Where(r => r.SanadTitleID == _SanadID).ToList());

                db.BarnamehDetails.RemoveRange(Details.Where(r => !UndeletedDetails.Contains(r.ID)));

                db.KosuratBarnamehs.RemoveRange(Barnameh.Kosurats);
                db.AmerAndPoorsants.RemoveRange(Barnameh.Amers);
                // Only the full delete removes the waybill header and its voucher. Partial mode
                // keeps both.
                if (_Barnameh == null)
                {
                    db.Barnamehha.Remove(Barnameh);

                    var _sanad = db.Sanads.Find(_SanadID);
                    if (_sanad != null)
                    {
                        db.Sanads.Remove(_sanad);
                    }
                }


                try
                {
                    // Saves with the current user's ID, or 0 when there is no user.
                    db.SaveChanges(_CurrentUser?.ID ?? 0);

                    trn?.Commit();

                    ErrorMessage = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    if (trn != null)
                    {
                        // Undoes pending changes only when this method opened the transaction.
                        // Otherwise the caller's context is left as it is.
                        db.RejectChanges(trn);
                    }

                  
                        ErrorMessage = ex.Message;
                        return false;
                    
                }
            }
        }
    }
}
