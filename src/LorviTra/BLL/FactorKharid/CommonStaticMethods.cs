/*
 * Looks up purchase-related accounting records: two methods fetch one account row from the data
 * context by a fixed code string, and First throws when no row carries that code.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System.Linq;

namespace LorviTra.BLL.FactorKharid
{
    public static class CommonStaticMethods
    {


        public static SanadM FindSanadKharidByDate(string _DateShamsi, DataContext _db)
        {
            return null;
        }

        public static HesabM FindHesabKharidKhadamat(DataContext _db)
        {
            return _db.Hesabs.Where(h => h.Code == "4-2-2").First();
        }

        public static HesabM FindHesabTakhfifDarKharid(DataContext _db)
        {
            return _db.Hesabs.Where(h => h.Code == "4-1-2").First();
        }
    }
}
