/*
 * Deletes a check or a factor by ID together with every detail row that points to it, in a context
 * opened from the given connection string and disposed on return. Both methods report the outcome
 * the same way: true with an empty err on success, or false with the exception message in err, so
 * callers need not catch. Each call opens its own context and shares no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLib;
using DataAccessLib.Models;
using System.Windows;
using System.Data.Entity;
using System.Linq.Expressions;

namespace LorviTra.BLL.Rasgiri
{
    public class Helper
    {
        public bool DeleteRasCheck(long ID, out string err, string _ConnectionString, UserM _CurrentUser)
        {
            using (DataContext db = new DataContext(_ConnectionString, false))
            {
                try
                {
                    // Details are queued for removal before the title, so both deletes go out
                    // together in the one SaveChanges call below. A title that is gone makes
                    // Remove throw, which gives false like a failed save.
                    db.RasCheckDetails.RemoveRange(db.RasCheckDetails.Where(a => a.RasCheckTitleID == ID));
                    db.RasCheckTitles.Remove(db.RasCheckTitles.FirstOrDefault(a => a.ID == ID));
                    // The current user's ID goes with the save; a null _CurrentUser throws here
                    // and also comes back as false.
                    db.SaveChanges(_CurrentUser.ID);
                    err = "";
                    return true;
                }
                catch (Exception ex)
                {
                    err = ex.Message;
                    return false;
                }
            }
        }
        public bool DeleteRasFactor(long ID, out string err, string _ConnectionString, UserM _CurrentUser)
        {
            using (DataContext db = new DataContext(_ConnectionString, false))
            {
                try
                {
                    db.RasFactorDetails.RemoveRange(db.RasFactorDetails.Where(a => a.RasFactorTitleID == ID));
                    // Same order as for checks: details first, then the title, then one save.
                    db.RasFactorTitles.Remove(db.RasFactorTitles.FirstOrDefault(a => a.ID == ID));
                    db.SaveChanges(_CurrentUser.ID);
                    err = "";
                    return true;
                }
                catch (Exception ex)
                {
                    err = ex.Message;
                    return false;
                }
            }
        }



    }
}
