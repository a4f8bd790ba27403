/*
 * Reads and writes default settings through the data context: shared values live in CommonInfos
 * rows at fixed IDs, and per-user values live in UsersSettings rows keyed by user ID and a numeric
 * key. Each setter finds or creates its row, reloads an existing one, overwrites its fields and
 * saves with the current user's ID, or 0 when none is given. Each reader queries its row and falls
 * back to empty strings, 0, 1 or -1, or to some first row, when the row or its text is missing or
 * unparsable. Values are kept as text, so a reader parses what its setter formats.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using DataAccessLib;
using DataAccessLib.Models;

namespace LorviTra {
    public static partial class PublicMethods {
        public static void SetDefaltHesabHagholAmalkari(bool _HasDefaultHesab, string _CodeHesab, decimal _karmozd,
            DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser) {
            // Find returns an entity the context already tracks before querying the database; a
            // missing row is added with the fixed ID so SaveChanges inserts it rather than
            // updating.
            var Common = _db.CommonInfos.Find(63);
            if (Common == null) {
                Common = new CommonInfoM { ID = 63 };
                _db.CommonInfos.Add(Common);
            } else
                (_db.Entry((Common))).Reload();
            // Reload, done just before these assignments, drops unsaved edits on this tracked row
            // and refreshes it from the database, so only the fields set here are written.
            Common.Description = _HasDefaultHesab.ToString();
            // decimal.ToString uses the current culture, so 2.5 may be stored as "2,5"; whatever
            // parses it must use the same culture.
            Common.MyTozihat = _karmozd.ToString();
            Common.Value = _CodeHesab;
            // The user ID handed to SaveChanges falls back to 0 when no user is given.
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static int ReadDefaultSmsServiceIndex(DataAccessLib.DataContext _db) {
            // Unlike Find, FirstOrDefault always queries the database, so a row added but not yet
            // saved is not seen.
            var Common = _db.CommonInfos.FirstOrDefault(x => x.ID == 64);
            if (Common == null) return 0;
            // A missing row and text such as "abc" both give 0, so callers cannot tell them from a
            // stored 0.
            if (!int.TryParse(Common.Value, out var indx)) return 0;
            return indx;
        }

        public static void SetDefaltSmsServiceIndex(DataAccessLib.DataContext _db, int index,
            DataAccessLib.Models.UserM _CurrentUser) {
            var Common = _db.CommonInfos.Find(64);
            if (Common == null) {
                Common = new CommonInfoM { ID = 64 };
                _db.CommonInfos.Add(Common);
            } else
                _db.Entry(Common).Reload();

            // Stored as integer text so ReadDefaultSmsServiceIndex can parse it back.
            Common.Value = index.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static KeyValuePair<string, string> ReadDefaultSmsServiceUrl(DataAccessLib.DataContext _db) {
            var Common = _db.CommonInfos.FirstOrDefault(x => x.ID == 65);
            if (Common == null) return new KeyValuePair<string, string>("", "");
            // Key carries the URL from Value and Value carries the number from Description,
            // matching SetDefaltSmsServiceUrl; nulls become empty strings.
            return new KeyValuePair<string, string>(Common.Value ?? "", Common.Description ?? "");
        }

        public static void SetDefaltSmsServiceUrl(DataAccessLib.DataContext _db, string Url, string number,
            DataAccessLib.Models.UserM _CurrentUser) {
            var Common = _db.CommonInfos.Find(65);
            if (Common == null) {
                Common = new CommonInfoM { ID = 65 };
                _db.CommonInfos.Add(Common);
            } else
                _db.Entry(Common).Reload();

            Common.Value = Url;
            Common.Description = number;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static KeyValuePair<string, string> ReadDefaultSmsServiceLoginInfo(DataAccessLib.DataContext _db) {
            var Common = _db.CommonInfos.FirstOrDefault(x => x.ID == 66);
            if (Common == null) return new KeyValuePair<string, string>("", "");
            // Key is the username and Value the password, mirroring how
            // SetDefaltSmsServiceLoginInfo stores them in Value and Description.
            return new KeyValuePair<string, string>(Common.Value ?? "", Common.Description ?? "");
        }

        public static void SetDefaltSmsServiceLoginInfo(DataAccessLib.DataContext _db, string username, string password,
            DataAccessLib.Models.UserM _CurrentUser) {
            var Common = _db.CommonInfos.Find(66);
            if (Common == null) {
                Common = new CommonInfoM { ID = 66 };
                _db.CommonInfos.Add(Common);
            } else
                _db.Entry(Common).Reload();

            Common.Value = username;
            Common.Description = password;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static HesabM ReadDefaultSandogh(DataAccessLib.DataContext _db, UserM _CurrentUser) {
            // _CurrentUser must be non-null because its ID is read in the query; a missing key-50
            // row gives an empty code.
            string KasaHesabCode = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 50)
                ?.Value ?? "";
            //اگر صندوق کاربر جزء صندوق های تفصیلی است و تفصیل نداشته باشد
            HesabM kasa = _db.Hesabs.FirstOrDefault(x =>
                x.Code == KasaHesabCode && x.Parent != null && x.Parent.Code == "103");
            // The fallback takes whichever account under parent code 103 the database returns
            // first, since the query has no ordering, and is null when there is none.
            if (kasa == null) //بر می گرداند صندوق اصلی را در صورت پیدا نشدن صندوق پیش فرض این کاربر
            {
                kasa = _db.Hesabs.FirstOrDefault(x => x.Parent != null && x.Parent.Code == "103");
            }

            return kasa;
        }

        public static void SetDefaultSandoghCode(string Code, DataAccessLib.DataContext _db,
            DataAccessLib.Models.UserM _CurrentUser) {
            // _CurrentUser must be non-null here because its ID is read in the query, even though
            // SaveChanges below tolerates null.
            var UserSetting = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 50);
            if (UserSetting == null) {
                // A new row gets a fresh GUID, Index -1 and the caller's user ID, so later reads
                // by UserID and Key 50 find it.
                UserSetting = new UserSettingM
                    { Key = 50, Description = "صندوق پیش فرض", ID = Guid.NewGuid(), Index = -1, UserID = _CurrentUser.ID };
                _db.UsersSettings.Add(UserSetting);
            } else
                (_db.Entry((UserSetting))).Reload();

            UserSetting.Value = Code;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static AnbarM ReadDefaultAnbar(DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser) {
            // The out argument writes into the variable being declared; on failure TryParse leaves
            // 0, but the conditional yields -1 instead.
            long NowAnbarId = long.TryParse(
                _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 51)?.Value ?? "",
                out NowAnbarId)
                ? NowAnbarId
                : -1;
            // Find(-1) normally finds nothing, so a missing, unparsable or unknown ID falls back
            // to the first Anbars row, and to null if the table is empty.
            return _db.Anbars.Find(NowAnbarId) ?? _db.Anbars.FirstOrDefault();
        }

        public static void SetDefaultAnbarID(long ID, DataAccessLib.DataContext _db,
            DataAccessLib.Models.UserM _CurrentUser) {
            var UserSetting = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 51);
            if (UserSetting == null) {
                UserSetting = new UserSettingM
                {
                    Key = 51, Description = "شماره انبار پيش فرض", ID = Guid.NewGuid(), Index = -1,
                    UserID = _CurrentUser.ID
                };
                _db.UsersSettings.Add(UserSetting);
            } else
                (_db.Entry((UserSetting))).Reload();

            // Stored as plain integer text so ReadDefaultAnbar's long.TryParse accepts it.
            UserSetting.Value = ID.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static long ReadDefaultPosID(DataAccessLib.DataContext _db, DataAccessLib.Models.UserM _CurrentUser) {
            long PosID;
            // -1 marks no stored or parsable key-52 value; any stored number, including 0 or a
            // negative one, is returned as is.
            return long.TryParse(
                _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 52)?.Value ?? "",
                out PosID)
                ? PosID
                : -1;
        }

        public static void SetDefaultPosID(long ID, DataAccessLib.DataContext _db,
            DataAccessLib.Models.UserM _CurrentUser) {
            var UserSetting = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == 52);
            if (UserSetting == null) {
                UserSetting = new UserSettingM
                {
                    Key = 52, Description = "شماره صندوق فروش پيش فرض", ID = Guid.NewGuid(), Index = -1,
                    UserID = _CurrentUser.ID
                };
                _db.UsersSettings.Add(UserSetting);
            } else
                (_db.Entry((UserSetting))).Reload();

            // Stored as integer text so ReadDefaultPosID's long.TryParse reads it back.
            UserSetting.Value = ID.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// Days of warning before a cheque due date come from the key the setter writes. A missing
        /// or unparsable value defaults to 1 day, not 0.
        /// </summary>
        public static int ReadDefaultDaysBeforCheckDateForAlert(DataAccessLib.DataContext _db,
            DataAccessLib.Models.UserM _CurrentUser) {
            int day;
            // Zero or negative stored values pass through unchanged; only missing or unparsable
            // text yields 1.
            return int.TryParse(
                _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)Enums.UserSettingsEnums.کنترل_کردن_تاریخ_در_هشدار_انقضای_کالا)?.Value ?? "", out day)
                ? day
                : 1;
        }
    }
}
