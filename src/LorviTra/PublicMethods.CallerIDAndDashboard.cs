/*
 * Reads and writes per-user settings rows in UsersSettings, each found by the current user's ID
 * and a ProgramSettings key, with the payload spread across the Value, Index and Description
 * columns. The scalar setters look up that row, create it when absent, overwrite it and save once.
 * The favorite-parents setter instead replaces its whole set of rows. Readers fall back to fixed
 * defaults when a row is missing or a field doesn't parse, and the favorite-parents reader seeds
 * its defaults itself on first load.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace LorviTra
{
    public static partial class PublicMethods
    {
        #region settings
        /// <summary>
        /// Returns the user's favorite parent codes in stored Index order. When none exist, it
        /// saves the six default codes and calls itself once more, and that call finds the new
        /// rows. A user who saved an empty list therefore gets the defaults back on the next read.
        /// </summary>
        public static List<string> ReadAshkhasFavoriteParents(DataContext _db, UserM _CurrentUser)
        {
            var parents = _db.UsersSettings.Where(p => p.UserID == _CurrentUser.ID && p.Key == (int)Enums.ProgramSettings.ashkhasFavoriteParents).OrderBy(p => p.Index).Select(p => p.Value).ToList();
            //First Load
            if (parents.Count == 0)
            {
                PublicMethods.SetAshkhasFavoriteParents(new List<string>()
                {
                    "3","4","5","6","7","8",
                },
                _db, _CurrentUser);
                return PublicMethods.ReadAshkhasFavoriteParents(_db, _CurrentUser);
            }
            else
                return parents;
        }
        public static void SetAshkhasFavoriteParents(List<string> _Codes, DataContext _db, UserM _CurrentUser)
        {
            // Existing rows for this key are only marked for removal here. The single SaveChanges
            // at the end commits the removal and the new rows together, so the list is replaced
            // rather than merged.
            _db.UsersSettings.RemoveRange(_db.UsersSettings.Where(p => p.UserID == _CurrentUser.ID && p.Key == (int)Enums.ProgramSettings.ashkhasFavoriteParents));

            // index records each code's position, so ["8","3"] is stored with Index 0 and 1 and
            // read back in that order. Duplicate codes each get their own row.
            var index = 0;
            _Codes.ForEach(p =>
            {
                _db.UsersSettings.Add(new UserSettingM()
                {
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser?.ID ?? 0,

                    Key = (int)Enums.ProgramSettings.ashkhasFavoriteParents,
                    Index = index,
                    Value = p,
                    Description = "Parent In Ashkhas",
                });

                index++;
            });
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static KeyValuePair<bool, double> ReadMonitoringKardeksKalaState(DataContext _db, UserM _CurrentUser)
        {
            // A missing row, or a Value that bool.TryParse rejects, gives false.
            var state = bool.TryParse(_db.UsersSettings.FirstOrDefault(p => p.UserID == _CurrentUser.ID && p.Key == (int)Enums.ProgramSettings.MonitoringKardeksKalaState)?.Value ?? string.Empty, out bool temp_state) ? temp_state : false;
            // Index holds the delay. With no row, the empty string fails to parse and the delay
            // falls back to 15, so no row gives (false, 15), while Value "True" with Index 20
            // gives (true, 20).
            var delay = _db.UsersSettings.FirstOrDefault(p => p.UserID == _CurrentUser.ID && p.Key == (int)Enums.ProgramSettings.MonitoringKardeksKalaState)?.Index.ToString() ?? string.Empty;
            return new KeyValuePair<bool, double>(state, double.TryParse(delay, out double temp_delay) ? temp_delay : 15d);
        }
        public static void SetMonitoringKardeksKalaState(bool _state, double _delay, DataContext _db, UserM _CurrentUser)
        {
            var setting = _db.UsersSettings.FirstOrDefault(p => p.UserID == _CurrentUser.ID && p.Key == (int)Enums.ProgramSettings.MonitoringKardeksKalaState);
            if (setting == null)
            {
                setting = new UserSettingM()
                {
                    Key = (int)Enums.ProgramSettings.MonitoringKardeksKalaState,
                    Description = "فعال بودن نمایش خط آخر در مانیتورینگ کاردکس کالا",

                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID,
                };
                _db.UsersSettings.Add(setting);
            }
            // bool.ToString writes "True" or "False", which the reader's bool.TryParse accepts.
            // Math.Round's default midpoint rule rounds to even, so a delay of 2.5 is saved as 2
            // and 3.5 as 4.
            setting.Value = _state.ToString();
            // Index stores the delay as a whole number, so a fractional delay is rounded to the
            // nearest whole number before it is saved.
            setting.Index = (int)Math.Round(_delay);

            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static bool ReadCallerIDEnabled(DataContext _db, UserM _CurrentUser, out decimal pishShomareh)
        {
            var setting = _db.UsersSettings.FirstOrDefault(p => p.UserID == _CurrentUser.ID && p.Key == (int)Enums.ProgramSettings.CallerIDEnabled);
            // pishShomareh is set before the null check, so the out value is 0 whenever no row
            // exists.
            pishShomareh = 0;
            if (setting == null)
                return false;

            var state = bool.TryParse(setting?.Value ?? string.Empty, out bool temp_state) ? temp_state : false;
            // Index is an int, so this parse succeeds whenever the row exists, and pishShomareh
            // takes the stored number.
            pishShomareh = decimal.TryParse(setting?.Index.ToString(), out pishShomareh) ? pishShomareh : 0;

            return state;
        }
        public static void SetCallerIDEnabled(bool _value, DataContext _db, UserM _CurrentUser, decimal pishShomareh)
        {
            var setting = _db.UsersSettings.FirstOrDefault(p => p.UserID == _CurrentUser.ID && p.Key == (int)Enums.ProgramSettings.CallerIDEnabled);
            if (setting == null)
            {
                setting = new UserSettingM()
                {
                    Key = (int)Enums.ProgramSettings.CallerIDEnabled,
                    Description = "فعال بودن نمایش شماره تماس تلفنی",

                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID,
                };
                _db.UsersSettings.Add(setting);
            }
            else
            {
                // Reload refreshes the tracked row from the database, dropping any unsaved local
                // edits to it before the new values are written.
                _db.Entry(setting).Reload();
            }
            setting.Value = _value.ToString();
            // The decimal goes through its text form into int.Parse, so it must be a whole number
            // that fits in an int. A value of 12.5 produces "12.5" and throws before anything is
            // saved.
            setting.Index = int.Parse(pishShomareh.ToString());

            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static int ReadDefaultDashboardPageIndex(DataContext _db, UserM _CurrentUser)
        {
            var setting = _db.UsersSettings.FirstOrDefault(p => p.UserID == _CurrentUser.ID && p.Key == (int)Enums.ProgramSettings.DefaultDashboardPageIndex);
            if (setting == null)
                return 0;

            // The page index is kept as text in Value rather than in Index. Unparseable text gives
            // page 0, the same result as a missing row.
            var index = int.TryParse(setting?.Value ?? string.Empty, out int tempIndex) ? tempIndex : 0;
            return index;
        }
        public static void SetDefaultDashboardPageIndex(int _value, DataContext _db, UserM _CurrentUser)
        {
            var setting = _db.UsersSettings.FirstOrDefault(p => p.UserID == _CurrentUser.ID && p.Key == (int)Enums.ProgramSettings.DefaultDashboardPageIndex);
            if (setting == null)
            {
                setting = new UserSettingM()
                {
                    Key = (int)Enums.ProgramSettings.DefaultDashboardPageIndex,
                    Description = "ایندکس پیش فرض صفحه ی اصلی",

                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID,
                };
                _db.UsersSettings.Add(setting);
            }
            else
            {
                _db.Entry(setting).Reload();
            }
            setting.Value = _value.ToString();

            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static List<Tuple<int, int, int, int>> ReadAllUserMobileFactorAccessModes(DataContext _db, UserM _CurrentUser)
        {
            // ToList runs the query first so Split and TryParse run in memory; as Users.Helper
            // writes them, Index and Description hold the first two values and Value the last two
            // as "a,b"; an unreadable part falls back to 100, 100 or 50 in order.
            return _db.UsersSettings.Where(p => p.UserID == _CurrentUser.ID && p.Key == (int)Enums.ProgramSettings.AllaccessInfo).ToList().Select(p => {

                // Value needs at least one comma, because components[1] is read without a length
                // check. For example, Index 1, Description "80" and Value "60,x" give (1, 80, 60,
                // 50).
                var components = p.Value.Split(',');
                return new Tuple<int, int, int, int>(
                    p.Index,
                    int.TryParse(p.Description, out int i1) ? i1 : 100,
                    int.TryParse(components[0], out int i2) ? i2 : 100,
                    int.TryParse(components[1], out int i3) ? i3 : 50);
            }).ToList();
        }


        #endregion
    }
}
