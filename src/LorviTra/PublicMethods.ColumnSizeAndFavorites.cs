/*
 * Stores and reads per-user interface preferences as rows of one user-settings table, separated by
 * an integer key: column widths per document type, the starting serial number per document type,
 * and ordered lists of favourite codes. Each setter looks up the current user's row (or rows) by
 * key plus a second field, either updates it or creates it, and saves with the user's ID. The
 * readers filter by the same keys and fall back to defaults when nothing is stored.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace LorviTra
{
    public static partial class PublicMethods
    {

        public static void SetColumnSize(string _ColumnName, double _value, int _OrderID, TypeMojudiat typeMojudiat, DataContext _db, UserM _CurrentUser)
        {

            int Key;
            // Maps the document type to the settings key under which its column sizes are stored;
            // any type not listed shares key 100.
            switch (typeMojudiat)
            {
                case TypeMojudiat.BargashtAzForush:
                    Key = 95;
                    break;
                case TypeMojudiat.BargashtAzKharid:
                    Key = 94;
                    break;
                case TypeMojudiat.Barnameh:
                    Key = 129;
                    break;
                case TypeMojudiat.Daryaft:
                    Key = 131;
                    break;
                case TypeMojudiat.FactorForush:
                    Key = 93;
                    break;
                case TypeMojudiat.FactorKharid:
                    Key = 92;
                    break;
                case TypeMojudiat.ForushForushgah:
                    Key = 98;
                    break;
                case TypeMojudiat.ForushKhati:
                    Key = 130;
                    break;
                case TypeMojudiat.ForushKitchen:
                    Key = 99;
                    break;
                case TypeMojudiat.Pardakht:
                    Key = 132;
                    break;
                case TypeMojudiat.PishFactorForush:
                    Key = 96;
                    break;
                case TypeMojudiat.PishFactorKharid:
                    Key = 136;
                    break;
                case TypeMojudiat.SearchHesabs:
                    Key = 133;
                    break;
                case TypeMojudiat.SearchKalas:
                    Key = 97;
                    break;
                default:
                    Key = 100;
                    break;
            }
            // A column's row is found by user, key and column name, so each column of each
            // document type holds one width per user.
            var settingM = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == Key && x.Description == _ColumnName);
            if (settingM == null)
            {
                settingM = new UserSettingM { Key = Key, Description = _ColumnName, ID = System.Guid.NewGuid(), UserID = _CurrentUser.ID };
                _db.UsersSettings.Add(settingM);
            }
            else
            {
                // Reloads the tracked row from the database so it holds the stored values before
                // Value and Index are overwritten.
                _db.Entry(settingM).Reload();
            }

            // The double is written with the current culture's formatting, so a width of 12.5 may
            // be stored as "12,5" under a culture with a comma decimal separator.
            settingM.Value = _value.ToString();
            settingM.Index = _OrderID;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }


        public static int ReadFactorBeginPoint(DataContext _db, TypeMojudiat typeMojudiat, UserM _CurrentUser)
        {
            // For key 101 the document type's integer value is stored in Index rather than in the
            // key, so one key serves every type.
            var settingM = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 101 && x.Index == (int)typeMojudiat);
            if (settingM == null)
            {
                // Returns 1 when no row exists or the stored text is not an integer; for example
                // "250" gives 250 and "abc" gives 1.
                return 1;
            }
            else
            {
                if (!int.TryParse(settingM.Value, out int res))
                {
                    return 1;
                }

                return res;
            }
        }

        public static void SetFactorBeginPoint(int _OrderID, TypeMojudiat typeMojudiat, DataContext _db, UserM _CurrentUser)
        {

            // Uses the same lookup as ReadFactorBeginPoint, so a value saved here is what that
            // method returns next.
            var settingM = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 101 && x.Index == (int)typeMojudiat);
            if (settingM == null)
            {
                settingM = new UserSettingM { Key = 101, Description = "شماره سریال فاکتور", ID = System.Guid.NewGuid(), Index = (int)typeMojudiat, UserID = _CurrentUser.ID };
                _db.UsersSettings.Add(settingM);
            }
            else
            {
                _db.Entry(settingM).Reload();
            }

            settingM.Value = _OrderID.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static List<KeyValuePair<int, string>> ReadFavoriteHesabsCode(DataContext _db, UserM _CurrentUser)
        {
            // ToList runs the query first, so building the KeyValuePair pairs happens in memory
            // rather than in the database query.
            return _db.UsersSettings.Where(a => a.UserID == _CurrentUser.ID && a.Key == 102).
                OrderBy(a => a.Index).ToList().Select(a => new KeyValuePair<int, string>(a.Index, a.Value)).ToList();
        }


        public static void SetFavoriteHesabsCode(List<string> Codes, DataContext _db, UserM _CurrentUser)
        {
            // Replaces the whole list: every key-102 row of the user is deleted and the new codes
            // are inserted in one SaveChanges.
            _db.UsersSettings.RemoveRange(_db.UsersSettings.Where(a => a.UserID == _CurrentUser.ID && a.Key == 102));
            _db.UsersSettings.AddRange(Codes.Select(c => new UserSettingM
            {
                ID = System.Guid.NewGuid(),
                Index = Codes.IndexOf(c),
                Key = 102,
                UserID = _CurrentUser.ID,
                Value = c,

            }));
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static List<System.Tuple<System.Guid, int, string>> ReadFavoriteKalasCode(DataContext _db, UserM _CurrentUser)
        {
            // Returns key-103 rows of every group together, ordered by Index alone, so positions
            // from different groups interleave.
            return _db.UsersSettings.Where(a => a.UserID == _CurrentUser.ID && a.Key == 103).
                OrderBy(a => a.Index).ToList().Select(a => new System.Tuple<System.Guid, int, string>(a.ID, a.Index, a.Value)).ToList();
        }

        public static void SetFavoriteKalasCode(string _GroupID, List<string> Codes, DataContext _db, UserM _CurrentUser)
        {
            // Only the rows whose Description equals this group ID are replaced; other groups'
            // favourites stay untouched.
            _db.UsersSettings.RemoveRange(_db.UsersSettings.Where(a => a.UserID == _CurrentUser.ID && a.Key == 103 && a.Description == _GroupID));
            _db.UsersSettings.AddRange(Codes.Select(c => new UserSettingM
            {
                ID = System.Guid.NewGuid(),
                Index = Codes.IndexOf(c),
                Key = 103,
                Description = _GroupID,
                UserID = _CurrentUser.ID,
                Value = c,

            }));
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static List<System.Tuple<System.Guid, int, string, double>> ReadFavoriteGroupKalasCode(DataContext _db, UserM _CurrentUser)
        {
            // Key-104 rows carry a number in Description, which is converted after the rows are
            // loaded into memory.
            return _db.UsersSettings.Where(a => a.UserID == _CurrentUser.ID && a.Key == 104).
                OrderBy(a => a.Index).ToList().Select(a => new System.Tuple<System.Guid, int, string, double>(a.ID, a.Index, a.Value, a.Description.ToDoubleEJ())).ToList();
        }
    }
}
