/*
 * Stores and fetches per-user print-template choices as rows in the UsersSettings table, one row
 * per user for each of six AppSetting keys. Each row holds an integer Index and a string Value (a
 * path). A setter finds the row for the current user and key, adds it if none exists or reloads it
 * from the database if it does, then writes Index and Value and saves. A reader returns the row's
 * pair, or (0, empty string) when the user has no row for that key. The methods share no state;
 * the caller-supplied DataContext carries the tracked rows between calls.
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
        /// Writes the Daryaft template choice. For example, index 2 with a path creates or updates
        /// that user's Daryaft row with Index 2 and Value set to the path. It then saves
        /// immediately.
        /// </summary>
        public static void SetDaryaftYaPardakhtVajh(int index, string path, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            // Matches on both user ID and key, so users never overwrite each other's templates. If
            // several rows match, only the first one returned is updated.
            var sett = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == ((int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_Daryaft));
            if (sett == null)
            {
                // Description and ID are set only when the row is created. An existing row keeps
                // its stored description.
                sett = new DataAccessLib.Models.UserSettingM()
                {
                    Key = (int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_Daryaft,
                    Description = "مسیر فایل جاسازی شده برای قالب چاپ افزودن سند",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID
                };
                // Adding only registers the new row with the context. It is inserted by the
                // SaveChanges call below.
                _db.UsersSettings.Add(sett);
            }
            else
                _db.Entry(sett).Reload();
            // The reload in the else branch runs before these assignments. It pulls current
            // database values into the tracked row and discards any unsaved edits to it. Assigning
            // first would let the reload overwrite the new index and path.
            sett.Index = index;
            sett.Value = path;
            // Passes the current user's ID to this SaveChanges overload, or 0 if _CurrentUser is
            // null.
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        /// <summary>
        /// Reads without tracking changes to the row. No row for this user and key gives (0, ""),
        /// so callers must treat index 0 with an empty path as "not configured".
        /// </summary>
        public static KeyValuePair<int, string> ReadEsterdadYaOudatVajh(DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var sett = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == ((int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_PardakhtOrEsterdad));
            return new KeyValuePair<int, string>(sett?.Index ?? 0, sett?.Value ?? String.Empty);
        }
        /// <summary>
        /// Same create-or-reload-then-save steps as the other setters, but for the
        /// PardakhtOrEsterdad key. That key is also the one ReadEsterdadYaOudatVajh reads.
        /// </summary>
        public static void SetEsterdadYaOudatVajh(int index, string path, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var sett = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == ((int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_PardakhtOrEsterdad));
            if (sett == null)
            {
                sett = new DataAccessLib.Models.UserSettingM()
                {
                    Key = (int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_PardakhtOrEsterdad,
                    Description = "مسیر فایل جاسازی شده برای قالب چاپ افزودن سند",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID
                };
                _db.UsersSettings.Add(sett);
            }
            else
                _db.Entry(sett).Reload();
            sett.Index = index;
            sett.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        /// <summary>
        /// Returns the Safi template pair, with (0, "") as the default.
        /// </summary>
        public static KeyValuePair<int, string> ReadSafiBarnameh(DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var sett = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == ((int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_Safi));
            return new KeyValuePair<int, string>(sett?.Index ?? 0, sett?.Value ?? String.Empty);
        }
        /// <summary>
        /// Upserts the Safi row. Its stored Index and Value are replaced in full, not merged.
        /// </summary>
        public static void SetSafiBarnameh(int index, string path, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var sett = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == ((int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_Safi));
            if (sett == null)
            {
                sett = new DataAccessLib.Models.UserSettingM()
                {
                    Key = (int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_Safi,
                    Description = "مسیر فایل جاسازی شده برای قالب چاپ افزودن سند",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID
                };
                _db.UsersSettings.Add(sett);
            }
            else
                _db.Entry(sett).Reload();
            sett.Index = index;
            sett.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        /// <summary>
        /// Returns the KardeksHesab template pair, with (0, "") when the user has none.
        /// </summary>
        public static KeyValuePair<int, string> ReadKardeksHesabInDetails(DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var sett = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == ((int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_KardeksHesab));
            return new KeyValuePair<int, string>(sett?.Index ?? 0, sett?.Value ?? String.Empty);
        }
        /// <summary>
        /// Upserts the KardeksHesab row and saves it at once. A second call with the same arguments
        /// only rewrites the same values.
        /// </summary>
        public static void SetKardeksHesabInDetails(int index, string path, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var sett = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == ((int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_KardeksHesab));
            if (sett == null)
            {
                sett = new DataAccessLib.Models.UserSettingM()
                {
                    Key = (int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_KardeksHesab,
                    Description = "مسیر فایل جاسازی شده برای قالب چاپ افزودن سند",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID
                };
                _db.UsersSettings.Add(sett);
            }
            else
                _db.Entry(sett).Reload();
            sett.Index = index;
            sett.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        /// <summary>
        /// Reads the row stored under the KardeksAnbar key, not a key named after the method.
        /// </summary>
        public static KeyValuePair<int, string> ReadAnbargardani(DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var sett = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == ((int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_KardeksAnbar));
            return new KeyValuePair<int, string>(sett?.Index ?? 0, sett?.Value ?? String.Empty);
        }
        /// <summary>
        /// Writes to the KardeksAnbar key, matching ReadAnbargardani, so the pair round-trips.
        /// </summary>
        public static void SetAnbargardani(int index, string path, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var sett = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == ((int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_KardeksAnbar));
            if (sett == null)
            {
                sett = new DataAccessLib.Models.UserSettingM()
                {
                    Key = (int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_KardeksAnbar,
                    Description = "مسیر فایل جاسازی شده برای قالب چاپ افزودن سند",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID
                };
                _db.UsersSettings.Add(sett);
            }
            else
                _db.Entry(sett).Reload();
            sett.Index = index;
            sett.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        /// <summary>
        /// Returns the SanadHesabdari template pair, or (0, "") when no row exists.
        /// </summary>
        public static KeyValuePair<int, string> ReadSanadHesabdari(DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var sett = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == ((int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_SanadHesabdari));
            return new KeyValuePair<int, string>(sett?.Index ?? 0, sett?.Value ?? String.Empty);
        }
        /// <summary>
        /// Upserts the SanadHesabdari row. Any exception from SaveChanges reaches the caller, and
        /// the context still holds the added or modified row.
        /// </summary>
        public static void SetSanadHesabdari(int index, string path, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var sett = _db.UsersSettings.FirstOrDefault(a => a.UserID == _CurrentUser.ID && a.Key == ((int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_SanadHesabdari));
            if (sett == null)
            {
                sett = new DataAccessLib.Models.UserSettingM()
                {
                    Key = (int)DataAccessLib.Models.AppSetting.DaftarKolAddPrintTemplate_SanadHesabdari,
                    Description = "مسیر فایل جاسازی شده برای قالب چاپ افزودن سند",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID
                };
                _db.UsersSettings.Add(sett);
            }
            else
                _db.Entry(sett).Reload();
            // A null path is stored as null here. Reading it back through ReadSanadHesabdari turns
            // it into an empty string.
            sett.Index = index;
            sett.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
    }
}
