/*
 * Stores and reads per-user print settings as rows in UsersSettings, each picked out by the
 * current user's ID plus a fixed integer Key. Every Read method returns the row's Index and Value
 * as a pair and falls back to defaults when no row exists. Every Set method does an upsert: it
 * inserts a new row if none exists, or reloads the existing one, then writes Index and Value and
 * saves. A Read and a Set that share a Key work on the same row.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorviTra
{
    public static partial class PublicMethods
    {
        /// <summary>
        /// Reads the Key 66 row for the current user. With no such row it returns index 4 and an
        /// empty path, so callers always get a usable pair.
        /// </summary>
        public static KeyValuePair<int, string> ReadOlguyeChapFactorA5(DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser)
        {
            // If several rows share this user and Key, FirstOrDefault returns just one of them,
            // and no ordering decides which.
            DataAccessLib.Models.UserSettingM usr = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == 66);

            // Example: a user who has never saved this setting gets (4, ""). A saved row with
            // Index 2 and Value "X" gives (2, "X").
            return new KeyValuePair<int, string>(usr?.Index ?? 4, usr?.Value ?? string.Empty);
        }

        /// <summary>
        /// Upsert for Key 66. The same row is later found by ReadOlguyeChapFactorA5.
        /// </summary>
        public static void SetOlguyeChapFactorA5(int index, string path, DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser)
        {
            DataAccessLib.Models.UserSettingM usr = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == 66);
            if (usr == null)
            {
                // The new row gets a fresh Guid. Its Key and UserID must match the lookup filter,
                // or later reads and sets would not find it.
                usr = new UserSettingM
                {
                    Key = 66,
                    Description = "تنظیمات چاپگر فاکتور A5",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID,
                };
                // Adding only queues the insert in the context. Nothing reaches the database until
                // SaveChanges below.
                _db.UsersSettings.Add(usr);
            }
            else
            {
                // Refreshes the tracked row from the database. Any unsaved edits made to it
                // earlier in this context are dropped, so only Index and Value below are written.
                _db.Entry(usr).Reload();
            }
            usr.Index = index;
            usr.Value = path;
            // A single save commits either the insert or the update of the row.
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// Same lookup as the A5 reader but for Key 67, with the same fallback of index 4 and an
        /// empty path.
        /// </summary>
        public static KeyValuePair<int, string> ReadOlguyeChapFactorFish(DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser)
        {
            DataAccessLib.Models.UserSettingM usr = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == 67);

            return new KeyValuePair<int, string>(usr?.Index ?? 4, usr?.Value ?? string.Empty);
        }

        /// <summary>
        /// Upsert for Key 67, following the same steps as SetOlguyeChapFactorA5.
        /// </summary>
        public static void SetOlguyeChapFactorFish(int index, string path, DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser)
        {
            DataAccessLib.Models.UserSettingM usr = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == 67);
            if (usr == null)
            {
                usr = new UserSettingM
                {
                    Key = 67,
                    Description = "تنظیمات چاپگر فاکتور A5",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID,
                };
                _db.UsersSettings.Add(usr);
            }
            else
            {
                _db.Entry(usr).Reload();
            }
            usr.Index = index;
            usr.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// Reads the Key 72 row. Unlike the Key 66 and 67 readers, the default index here is 0.
        /// </summary>
        public static KeyValuePair<int, string> ReadOlguyeChapHavalehAnbar(DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser)
        {
            DataAccessLib.Models.UserSettingM usr = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == 72);

            return new KeyValuePair<int, string>(usr?.Index ?? 0, usr?.Value ?? string.Empty);
        }

        /// <summary>
        /// Upsert for Key 72, read back by ReadOlguyeChapHavalehAnbar.
        /// </summary>
        public static void SetOlguyeChapHavalehAnbar(int index, string path, DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser)
        {
            DataAccessLib.Models.UserSettingM usr = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == 72);
            if (usr == null)
            {
                usr = new UserSettingM
                {
                    Key = 72,
                    Description = "تنظیمات چاپگر حواله انبار",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID,
                };
                _db.UsersSettings.Add(usr);
            }
            else
            {
                _db.Entry(usr).Reload();
            }
            usr.Index = index;
            usr.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// Reads the Key 116 row, defaulting to (0, "").
        /// </summary>
        public static KeyValuePair<int, string> ReadKardeksHesab(DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser)
        {
            DataAccessLib.Models.UserSettingM usr = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == 116);

            return new KeyValuePair<int, string>(usr?.Index ?? 0, usr?.Value ?? string.Empty);
        }

        /// <summary>
        /// Upsert for Key 116, using the same create-or-reload-then-save steps.
        /// </summary>
        public static void SetKardeksHesab(int index, string path, DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser)
        {
            DataAccessLib.Models.UserSettingM usr = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == 116);
            if (usr == null)
            {
                usr = new UserSettingM
                {
                    Key = 116,
                    Description = "تنظیمات چاپگر حواله انبار",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID,
                };
                _db.UsersSettings.Add(usr);
            }
            else
            {
                _db.Entry(usr).Reload();
            }
            usr.Index = index;
            usr.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// Reads the Key 117 row, defaulting to (0, "").
        /// </summary>
        public static KeyValuePair<int, string> ReadKardeksKala(DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser)
        {
            DataAccessLib.Models.UserSettingM usr = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == 117);

            return new KeyValuePair<int, string>(usr?.Index ?? 0, usr?.Value ?? string.Empty);
        }

        /// <summary>
        /// Upsert for Key 117, read back by ReadKardeksKala.
        /// </summary>
        public static void SetKardeksKala(int index, string path, DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser)
        {
            DataAccessLib.Models.UserSettingM usr = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == 117);
            if (usr == null)
            {
                usr = new UserSettingM
                {
                    Key = 117,
                    Description = "تنظیمات چاپگر حواله انبار",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID,
                };
                _db.UsersSettings.Add(usr);
            }
            else
            {
                _db.Entry(usr).Reload();
            }
            usr.Index = index;
            usr.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// Reads the Key 118 row the same way, returning (0, "") when the user has no such row.
        /// </summary>
        public static KeyValuePair<int, string> ReadDaryaftYaPardakhtVajh(DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser)
        {
            DataAccessLib.Models.UserSettingM usr = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == 118);

            return new KeyValuePair<int, string>(usr?.Index ?? 0, usr?.Value ?? string.Empty);
        }
    }
}
