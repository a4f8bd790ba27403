/*
 * Stores and reads per-user settings for sales invoices and related features as rows of
 * UsersSettings, each row found by the current user's ID plus an integer taken from
 * UserSettingsEnums. Most Read methods fetch the row's string Value and parse it, returning a
 * fixed default when the row is missing or the text does not parse; the A4 reader returns the raw
 * Index and Value instead. Each Set method finds or creates the row, overwrites it, and saves at
 * once through the passed DataContext, so readers and writers meet only through the database.
 * Values are written with ToString so that the matching reader's TryParse can turn them back.
 */
using DataAccessLib;
using DataAccessLib.Models;
using LorviTra.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Security.Policy;
using System.Windows;
using System.Xaml;

namespace LorviTra
{
    public static partial class PublicMethods
    {
        /// <summary>
        /// Stores Days as text under the date-check key without any range check, so zero or
        /// negative values are written as they are.
        /// </summary>
        public static void SetDefaultDaysBeforCheckDateForAlert(int Days, DataContext _db, UserM _CurrentUser)
        {
            var _uSetting = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.کنترل_کردن_تاریخ_در_هشدار_انقضای_کالا);
            if (_uSetting == null)
            {
                // A missing row is created with a fresh Guid and Index -1, then added to the
                // context so that the later SaveChanges inserts it.
                _uSetting = new UserSettingM() { Key = (int)UserSettingsEnums.کنترل_کردن_تاریخ_در_هشدار_انقضای_کالا, Description = "آیا کنترل تاریخ انقضا و تولید کالا در هشدار انتضا انجام شود", ID = Guid.NewGuid(), Index = -1, UserID = _CurrentUser.ID };
                _db.UsersSettings.Add(_uSetting);
            }
            else
            {
                // If this context already tracks the row, the query hands back that tracked
                // instance with its in-memory values; Reload refreshes it from the database and
                // drops unsaved edits before Value is overwritten.
                _db.Entry(_uSetting).Reload();
            }

            _uSetting.Value = Days.ToString();
            // Passes the user's ID to the SaveChanges overload, or 0 when no user object is
            // present.
            _db.SaveChanges(_CurrentUser?.ID ?? 0);

        }

        public static FactorForushSizeEnum ReadDefaultFactorForushPageSize(DataContext _db, UserM _CurrentUser)
        {
            // A missing row or a null Value becomes an empty string, which TryParse rejects, so
            // the ISO_A4 default is returned.
            var _s = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.خروجی_فاکتور_فروش_به_چه_صورت)?.Value ?? string.Empty;
            // Enum.TryParse accepts a member name, such as the text written by the setter, and
            // also a numeric string.
            if (!Enum.TryParse<FactorForushSizeEnum>(_s, out FactorForushSizeEnum ST))
                return FactorForushSizeEnum.ISO_A4;
            else
                return ST;
        }
        public static void SetDefaultFactorForushPageSize(FactorForushSizeEnum PageSize, DataContext _db, UserM _CurrentUser)
        {
            var _uSetting = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.خروجی_فاکتور_فروش_به_چه_صورت);
            if (_uSetting == null)
            {
                _uSetting = new UserSettingM() { Key = (int)UserSettingsEnums.خروجی_فاکتور_فروش_به_چه_صورت, Description = "خروجی فاکتور فروش به چه صورت", ID = Guid.NewGuid(), Index = -1, UserID = _CurrentUser.ID };
                _db.UsersSettings.Add(_uSetting);
            }
            else
            {
                _db.Entry(_uSetting).Reload();
            }

            // Stores the enum member's name, so ISO_A4 becomes "ISO_A4", which
            // ReadDefaultFactorForushPageSize parses back.
            _uSetting.Value = PageSize.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);

        }
        /// <summary>
        /// Returns the stored Index as Key and the stored Value as Value; with no row the result is
        /// (4, empty string).
        /// </summary>
        public static KeyValuePair<int, string> ReadOlguyeChapFactorA4(DataContext _db, UserM _CurrentUser)
        {
            var _s = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.الگوی_چاپ_فاکتور_در_قالب_کاغذی_a4);
            return new KeyValuePair<int, string>(_s?.Index ?? 4, _s?.Value ?? string.Empty);
        }
        public static void SetOlguyeChapFactorA4(int index, string path, DataContext _db, UserM _CurrentUser)
        {
            var _uSetting = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.الگوی_چاپ_فاکتور_در_قالب_کاغذی_a4);
            if (_uSetting == null)
            {
                // Unlike the other setters, Index is left unset here because it is assigned from
                // the parameter just below.
                _uSetting = new UserSettingM() { Key = (int)UserSettingsEnums.الگوی_چاپ_فاکتور_در_قالب_کاغذی_a4, Description = "الگوی چاپ فاکتور در قالب کاغذی a4", ID = Guid.NewGuid(), UserID = _CurrentUser.ID };
                _db.UsersSettings.Add(_uSetting);
            }
            else
            {
                _db.Entry(_uSetting).Reload();
            }

            // Index and Value are overwritten together, so every call replaces the whole pair that
            // ReadOlguyeChapFactorA4 returns.
            _uSetting.Index = index;
            _uSetting.Value = path;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);

        }

        public static bool ReadTajmieKalaTekrariDarSabteFactorState(DataContext _db, UserM _CurrentUser)
        {
            var _s = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.تجمیع_کالای_تکراری_در_سبد_صدور_فاکتور_فروش)?.Value ?? string.Empty;
            // bool.TryParse ignores case, so the "True" or "False" text written by the setter
            // reads back; absent or unparsable text yields true.
            if (!bool.TryParse(_s, out bool ST))
                return true;
            else
                return ST;
        }
        public static void SetTajmieKalaTekrariDarSabteFactorState(bool _State, DataContext _db, UserM _CurrentUser)
        {
            var _uSetting = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.تجمیع_کالای_تکراری_در_سبد_صدور_فاکتور_فروش);
            if (_uSetting == null)
            {
                _uSetting = new UserSettingM() { Key = (int)UserSettingsEnums.تجمیع_کالای_تکراری_در_سبد_صدور_فاکتور_فروش, Description = "تجمیع کالای تکراری در سبد صدور فاکتور فروش", ID = Guid.NewGuid(), Index = -1, UserID = _CurrentUser.ID };
                _db.UsersSettings.Add(_uSetting);
            }
            else
            {
                _db.Entry(_uSetting).Reload();
            }

            // bool.ToString writes "True" or "False", which the reader above parses.
            _uSetting.Value = _State.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);

        }
        public static bool ReadEnableFactorForushForForushgah(DataContext _db, UserM _CurrentUser)
        {
            var _s = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.فعال_بودن_فاکتور_فروش_در_فروشگاه)?.Value ?? string.Empty;
            // Absent or unparsable text yields false here, unlike the true default of
            // ReadTajmieKalaTekrariDarSabteFactorState.
            if (!bool.TryParse(_s, out bool ST))
                return false;
            else
                return ST;
        }
        public static void SetEnableFactorForushForForushgah(bool _State, DataContext _db, UserM _CurrentUser)
        {
            var _uSetting = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.فعال_بودن_فاکتور_فروش_در_فروشگاه);
            if (_uSetting == null)
            {
                _uSetting = new UserSettingM() { Key = (int)UserSettingsEnums.فعال_بودن_فاکتور_فروش_در_فروشگاه, Description = "فعال بودن فاکتور فروش در فروشگاه", ID = Guid.NewGuid(), Index = -1, UserID = _CurrentUser.ID };
                _db.UsersSettings.Add(_uSetting);
            }
            else
            {
                _db.Entry(_uSetting).Reload();
            }

            _uSetting.Value = _State.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);

        }
        public static bool ReadEnablePrintHavalehAnbar(DataContext _db, UserM _CurrentUser)
        {
            // Follows the same pattern as the other flag readers and defaults to false.
            var _s = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.فعال_بودن_چاپ_حواله_انبار)?.Value ?? string.Empty;
            if (!bool.TryParse(_s, out bool ST))
                return false;
            else
                return ST;
        }
        public static void SetEnablePrintHavalehAnbar(bool _State, DataContext _db, UserM _CurrentUser)
        {
            // Uses the same find-or-create, reload, overwrite and save sequence as the other
            // setters, keyed on its own enum value.
            var _uSetting = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.فعال_بودن_چاپ_حواله_انبار);
            if (_uSetting == null)
            {
                _uSetting = new UserSettingM() { Key = (int)UserSettingsEnums.فعال_بودن_چاپ_حواله_انبار, Description = "فعال بودن چاپ حواله انبار", ID = Guid.NewGuid(), Index = -1, UserID = _CurrentUser.ID };
                _db.UsersSettings.Add(_uSetting);
            }
            else
            {
                _db.Entry(_uSetting).Reload();
            }

            _uSetting.Value = _State.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);

        }
    }
}
