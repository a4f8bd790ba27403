/*
 * Stores and reads per-user settings as rows in _db.UsersSettings, each found by the user's ID and
 * a numeric Key (124, 125 and 126 for print templates, 71 for a serial counter, 74 for an alert
 * index, and 75 plus an Index for a per-TypeMojudiat flag). Each Read method takes the first
 * matching row and falls back to a default when the row is missing or its Value does not parse.
 * Each Set method finds the row, or creates one with a new Guid and adds it. It reloads an
 * existing row from the database before writing, then sets Index and/or Value and calls
 * SaveChanges with the user's ID. The serial pair opens its own DataContext from a connection
 * string, and ReadSerialFactorForushKarbar calls SetSerialFactorForushKarbar to store the next
 * value.
 */
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace LorviTra
{
    public static partial class PublicMethods
    {
        public static KeyValuePair<int, string> ReadPrintGozareshChecksTemplate(DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            // Key 124 holds this template's index and path; a missing row yields (0, empty
            // string), so callers never get a null path.
            var item = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 124);
            return new KeyValuePair<int, string>(item?.Index ?? 0, item?.Value ?? string.Empty);

        }
        public static void SetPrintGozareshChecksTemplate(int index, string path, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            UserSettingM item = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 124);
            // A new row is added to the context; an existing one is reloaded from the database in
            // the else branch, so the assignments below overwrite current values rather than a
            // stale tracked copy.
            if (item == null)
            {
                item = new UserSettingM()
                {
                    Key = 124,
                    Description = "تنظیم محل قالب رسید چک",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID
                };
                _db.UsersSettings.Add(item);
            }
            else
                _db.Entry(item).Reload();
            item.Index = index;
            item.Value = path;
            // SaveChanges receives the user's ID, or 0 when _CurrentUser is null.
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static KeyValuePair<int, string> ReadPrintGozareshTaraznamehTemplate(DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            // Same read pattern as the Key 124 pair, keyed by 125.
            var item = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 125);
            return new KeyValuePair<int, string>(item?.Index ?? 0, item?.Value ?? string.Empty);

        }
        public static void SetPrintGozareshTaraznamehTemplate(int index, string path, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            UserSettingM item = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 125);
            if (item == null)
            {
                item = new UserSettingM()
                {
                    Key = 125,
                    Description = "تنظیم محل قالب رسید چک",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID
                };
                _db.UsersSettings.Add(item);
            }
            else
                _db.Entry(item).Reload();
            item.Index = index;
            item.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static KeyValuePair<int, string> ReadPrintGozareshKholasehHesabhaTemplate(DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            // Same read pattern as the Key 124 pair, keyed by 126.
            var item = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 126);
            return new KeyValuePair<int, string>(item?.Index ?? 0, item?.Value ?? string.Empty);

        }
        public static void SetPrintGozareshKholasehHesabhaTemplate(int index, string path, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            UserSettingM item = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 126);
            if (item == null)
            {
                item = new UserSettingM()
                {
                    Key = 126,
                    Description = "تنظیم محل قالب رسید چک",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUser.ID
                };
                _db.UsersSettings.Add(item);
            }
            else
                _db.Entry(item).Reload();
            item.Index = index;
            item.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static void SetSerialFactorForushKarbar(string _ConnectionString, long ID, int _CurrentUserID)
        {
            using (DataAccessLib.DataContext _db = new DataAccessLib.DataContext(_ConnectionString, false))
            {

                // Key 71 keeps the last serial as text in Value; Index is set to -1 on creation
                // and is not changed afterwards.
                UserSettingM serialSetting = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUserID && x.Key == 71);
                if (serialSetting == null)
                {
                    serialSetting = new UserSettingM()
                    {
                        Key = 71,
                        Description = "مشخص کردن اینکه آیا فاکتور فروش جدید در لیست ثبت شود",
                        ID = Guid.NewGuid(),
                        Index = -1,
                        UserID = _CurrentUserID
                    };
                    _db.UsersSettings.Add(serialSetting);
                }
                else
                    _db.Entry(serialSetting).Reload();
                // The serial is stored as a decimal string, which ReadSerialFactorForushKarbar
                // parses back with long.TryParse.
                serialSetting.Value = ID.ToString();
                _db.SaveChanges(_CurrentUserID);
            }
        }
        public static long ReadSerialFactorForushKarbar(string _ConnectionString, int _CurrentUserID, bool _Increase = true)
        {
            using (DataAccessLib.DataContext _db = new DataAccessLib.DataContext(_ConnectionString, false))
            {

                UserSettingM serialSetting = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUserID && x.Key == 71);
                long serial = 0;
                // A missing row or an unparsable Value counts as a stored serial of 0.
                if (serialSetting != null && long.TryParse(serialSetting.Value, out long serial2))
                    serial = serial2;

                // With _Increase true, a stored "41" gives 42, which is saved through
                // SetSerialFactorForushKarbar in its own DataContext and then returned. With
                // _Increase false, 41 is returned and nothing is written. On an empty store, the
                // first increasing call returns 1.
                serial = serial + (_Increase ? 1 : 0);
                if (_Increase)
                    SetSerialFactorForushKarbar(_ConnectionString, serial, _CurrentUserID);
                return serial;
            }
        }
        public static KeyValuePair<bool, int> ReadAlertFeeForushKamtarAzIndex(DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var item = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 74);
            // A missing row, a null Value or non-integer text all give (false, -1).
            if (!int.TryParse(item?.Value ?? string.Empty, out int _Index))
                return new KeyValuePair<bool, int>(false, -1);

            // -1 marks the alert as off: a stored "-1" reads as (false, -1) and a stored "5" as
            // (true, 5).
            return new KeyValuePair<bool, int>(_Index == -1 ? false : true, _Index);
        }
        public static void SetAlertFeeForushKamtarAzIndex(int _Index, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            UserSettingM item = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 74);
            if (item == null)
            {
                item = new UserSettingM()
                {
                    Key = 74,
                    Description = "نمایش تغییر علامت در تغییر قیمت تمام شده",
                    ID = Guid.NewGuid(),
                    Index = -1,
                    UserID = _CurrentUser.ID
                };
                _db.UsersSettings.Add(item);
            }
            else
                _db.Entry(item).Reload();
            // Passing -1 here turns the alert off as seen by ReadAlertFeeForushKamtarAzIndex; only
            // Value is written, and Index keeps the value it was created with.
            item.Value = _Index.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);

        }
        public static bool ReadEnableBazaryabForush(DataAccessLib.DataContext _db,TypeMojudiat typeMojudiat, UserM _CurrentUser)
        {
            // Key 75 holds one row per TypeMojudiat, told apart by Index holding the enum's
            // integer value.
            var item = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 75 && x.Index == (int)typeMojudiat);
            if (item == null)
                return false;

            // Text other than "true" or "false" (case-insensitive) reads as false, the same as a
            // missing row.
            if (!bool.TryParse(item.Value, out bool value))
                return false;

            return value;

        }

    }
}
