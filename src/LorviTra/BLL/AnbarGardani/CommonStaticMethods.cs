/*
 * Fetches two HesabM records from the given DataContext by matching each one's Code against a
 * fixed code from CustomQueriesCommenClass.
 */
using System.Linq;
using LorviTra.Properties.CustomQueries;
using DataAccessLib.Models;

namespace LorviTra.BLL.AnbarGardani
{
    public static class CommonStaticMethods
    {
        public static HesabM FindHesabHazinehAnbarGardani(DataAccessLib.DataContext _db)
        {
            // First throws if no row has the configured code, so that account must already exist
            // in Hesabs.
            return _db.Hesabs.First(r => r.Code == CustomQueriesCommenClass.AnbarGardaniDaltaliaHezinehHesabeCode);
        }
        public static HesabM FindHesabDaramadAnbarGardani(DataAccessLib.DataContext _db)
        {
            return _db.Hesabs.First(r => r.Code == CustomQueriesCommenClass.AnbarGardaniDaltaliaDaramadHesabeCode);
        }
    }
}
