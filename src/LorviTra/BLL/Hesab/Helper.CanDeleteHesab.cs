/*
 * Decides whether an account may be deleted. It needs a positive ID and a stored row whose
 * CanDelete is true, and no sanad detail, sales or purchase pre-invoice, AmerAndPoorsant row,
 * KosuratBarnameh creditor entry or child account may point at it. Any failed check returns false.
 */
using LorviTra.Models;
using DataAccessLib.Models;
using BLL = LorviTra.BLL;
using System.Linq;
using DataAccessLib;

namespace LorviTra.BLL.Hesab
{
    public partial class Helper
    {

        public bool CanDeleteHesab(HesabM Hesab, DataAccessLib.DataContext _db)
        {
            if (Hesab.ID > 0)
            {
                // First throws InvalidOperationException when no stored account has this ID.
                if (_db.Hesabs.First(s1 => s1.ID == Hesab.ID).CanDelete==true)
                {
                    if (_db.SanadDetails.Any(s1 => s1.HesabID == Hesab.ID) == false)
                    {
                        if (_db.PishFactorForushs.Any(s1 => s1.HesabID == Hesab.ID) == false
                            && _db.PishFactorKharids.Any(s1 => s1.HesabID == Hesab.ID) == false
                            && _db.AmerAndPoorsants.Any(s1 => s1.HesabID == Hesab.ID) == false
                            && _db.KosuratBarnamehs.Any(s1 => s1.HesabBestankarID == Hesab.ID) == false
                            && _db.Hesabs.Any(s1 => s1.ParentID == Hesab.ID) == false)
                            return true;
                    }
                }
            }

            return false;
        }
    }
}
