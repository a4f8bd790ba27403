/*
 * Fetches the account whose code is 243900 from the given data context.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System.Linq;

namespace LorviTra.BLL.Daryaft
{
    public static class CommonStaticMethods
    {
        public static HesabM FindHesabTakhfifDarDaryaft(DataContext _db)
        {
            // First throws when no account has this code; with duplicates, whichever the query
            // yields first wins.
            return _db.Hesabs.First(t => t.Code == "243900");
        }
    }
}
