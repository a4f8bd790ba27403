/*
 * Static lookups over the Hesabs set of an Entity Framework DataContext supplied by the caller.
 * Most methods pick accounts that have a RelatedAnbar and whose Parent has a fixed code. The array
 * versions load RelatedAnbar eagerly. The single-result versions narrow by Anbar ID and call
 * First, which throws InvalidOperationException when nothing matches.
 */
using System.Data.Entity;
using System.Linq;
using DataAccessLib;
using DataAccessLib.Models;

namespace LorviTra.BLL.Anbar
{
    public static class CommonStaticMethods
    {
        /// <summary>
        /// Include loads RelatedAnbar in the same query, so callers can read it from the returned
        /// accounts, and ToArray runs the query at once. The parent code here matches
        /// FindHesabKharidByAnbarID.
        /// </summary>
        public static HesabM[] FindHesabhayeKharidAnbarha(DataContext _db)
        {
            return _db.Hesabs.Include(h => h.RelatedAnbar).Where(h => h.RelatedAnbar != null && h.Parent != null && h.Parent.Code == "791936").ToArray();
        }
        /// <summary>
        /// Has no OrderBy, so if several accounts share this Anbar ID under parent "791936", which
        /// one First returns depends on database order. RelatedAnbar is not included here.
        /// </summary>
        public static HesabM FindHesabKharidByAnbarID(long _ID, DataContext _db)
        {
            return _db.Hesabs.Where(h => h.RelatedAnbar != null && h.Parent != null && h.RelatedAnbar.ID == _ID && h.Parent.Code == "791936").First();
        }

        public static HesabM[] FindHesabhayeMojudiKalaAvaleDorehAnbarha(DataContext _db)
        {
            return _db.Hesabs.Include(h => h.RelatedAnbar).Where(h => h.RelatedAnbar != null && h.Parent != null && h.Parent.Code == "16284").ToArray();
        }
        /// <summary>
        /// Single-account counterpart of FindHesabhayeMojudiKalaAvaleDorehAnbarha, using the same
        /// parent code "16284" filtered to one Anbar ID.
        /// </summary>
        public static HesabM FindHesabMojudiKalaAvaleDoreByAnbarID(long _ID, DataContext _db)
        {
            return _db.Hesabs.Where(h => h.RelatedAnbar != null && h.Parent != null && h.RelatedAnbar.ID == _ID && h.Parent.Code == "16284").First();
        }
        public static HesabM[] FindHesabhayeForushAnbarha(DataContext _db)
        {
            return _db.Hesabs.Include(h => h.RelatedAnbar).Where(h => h.RelatedAnbar != null && h.Parent != null && h.Parent.Code == "791926").ToArray();
        }
        public static HesabM[] FindHesabhayeEzafateAnbarha(DataContext _db)
        {
            return _db.Hesabs.Include(h => h.RelatedAnbar).Where(h => h.RelatedAnbar != null && h.Parent != null && h.Parent.Code == "159890").ToArray();
        }
        public static HesabM[] FindHesabhayeKosurateAnbarha(DataContext _db)
        {
            return _db.Hesabs.Include(h => h.RelatedAnbar).Where(h => h.RelatedAnbar != null && h.Parent != null && h.Parent.Code == "159900").ToArray();
        }
        public static HesabM[] FindHesabhayeBargashtAzKharidAnbarha(DataContext _db)
        {
            return _db.Hesabs.Include(h => h.RelatedAnbar).Where(h => h.RelatedAnbar != null && h.Parent != null && h.Parent.Code == "806190").ToArray();
        }
        public static HesabM[] FindHesabhayeBargashtAzForushAnbarha(DataContext _db)
        {
            return _db.Hesabs.Include(h => h.RelatedAnbar).Where(h => h.RelatedAnbar != null && h.Parent != null && h.Parent.Code == "806200").ToArray();
        }
        /// <summary>
        /// Uses the same parent code as FindHesabhayeForushAnbarha, narrowed to one Anbar ID.
        /// </summary>
        public static HesabM FindHesabForushByAnbarID(long _ID, DataContext _db)
        {
            return _db.Hesabs.Where(h => h.RelatedAnbar != null && h.Parent != null && h.RelatedAnbar.ID == _ID && h.Parent.Code == "791926").First();
        }
        public static HesabM[] FindHesabhayeMasrafAnbarha(DataContext _db)
        {
            return _db.Hesabs.Include(h => h.RelatedAnbar).Where(h => h.RelatedAnbar != null && h.Parent != null && h.Parent.Code == "806210").ToArray();
        }
        public static HesabM[] FindHesabhayeTolidAnbarha(DataContext _db)
        {
            return _db.Hesabs.Include(h => h.RelatedAnbar).Where(h => h.RelatedAnbar != null && h.Parent != null && h.Parent.Code == "806226").ToArray();
        }
        /// <summary>
        /// Unlike the others, this tests the account's own Code rather than its Parent's and
        /// ignores RelatedAnbar. It throws if no account has code "16274".
        /// </summary>
        public static HesabM FindHesabMojudiPayanDoreh(DataContext _db)
        {
            return _db.Hesabs.Where(h => h.Code == "16274").First();
        }
    }
}
