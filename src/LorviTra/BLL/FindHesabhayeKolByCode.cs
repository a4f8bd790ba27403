/*
 * Looks up fixed ledger accounts by hard-coded account codes through the given data context. Each
 * method runs one query and returns the first match, and First throws when no account matches.
 */
using System.Linq;

using System.Data.Entity;
using DataAccessLib;
using DataAccessLib.Models;

namespace LorviTra.BLL
{
    public static class FindHesabhayeKolByCode
    {
        public static HesabM FindHesabBank(DataContext _db)
        {
            return _db.Hesabs.Where(h => h.Code == "11").First();
        }

        public static HesabM FindHesabForush(DataContext _db)
        {
            // Only the two lookups for codes 600 and 500 also require a null Parent, so a child
            // account with the same code is never chosen.
            return _db.Hesabs.Where(h => h.Parent == null && h.Code == "600").First();
        }
        public static HesabM FindHesabKharid(DataContext _db)
        {
            return _db.Hesabs.Where(h => h.Parent == null && h.Code == "500").First();
        }

        public static HesabM FindHesabMojudiKalaAvaleDoreh(DataContext _db)
        {
            return _db.Hesabs.Where(h => h.Code == "3").First();
        }

        public static HesabM FindSandogh(DataContext _db)
        {
            return _db.Hesabs.Where(h => h.Code == "1").First();
        }
    }
}
