/*
 * Looks up the account whose Code is "71" in the given context; First throws when none exists.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System.Linq;

namespace LorviTra.BLL.Pardakht
{
    public static class CommonStaticMethods
    {
        
        public static HesabM FindHesabTakhfifDarPardakht(DataContext _db)
        {
            return _db.Hesabs.Where(a => a.Code == "71").First();
        }
    }
}
