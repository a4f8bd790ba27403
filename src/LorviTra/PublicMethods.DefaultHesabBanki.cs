/*
 * Stores and reads per-user settings in the UsersSettings table, each row found by the current
 * user's ID plus a numeric Key and, for form-specific settings, an Index holding the TypeMojudiat
 * value. Setters look up the matching row, add one with a new Guid when none exists, write the
 * value as a string and save with the user's ID. Readers parse the stored string and fall back to
 * a default (false, -1, or a NaN size) when the row is missing or unparsable. The bank-account
 * setters open and dispose their own DataContext from a connection string; the other methods use
 * the context the caller passes in.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System.Linq;

namespace LorviTra
{
    public static partial class PublicMethods
    {
        #region ForushForushgah

        /// <summary>
        /// Stores the flag under Key 87, with one row per user and form type.
        /// </summary>
        public static void SetEnableSearchKalaWithFeeForush3(bool _State, DataContext _db, TypeMojudiat _FormType, UserM _CurrentUser)
        {
            var Settings = _db.UsersSettings.FirstOrDefault(t => t.UserID == _CurrentUser.ID && t.Key == 87 && t.Index == (int)_FormType);
            if (Settings is null)
            {
                Settings = new UserSettingM() { Key = 87, Description = "EnableSearchKalas With FeeForush for TypeMojudiat", ID = System.Guid.NewGuid(), Index = (int)_FormType, UserID = _CurrentUser.ID };
                _db.UsersSettings.Add(Settings);
            }
            else
            {
                // Reload overwrites the tracked entity with its current database values, dropping
                // any unsaved edits to it in this context before the new value is set.
                _db.Entry(Settings).Reload();
            }

            Settings.Value = _State.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        #endregion ForushForushgah

        #region ForushKitchen

        /// <summary>
        /// Same pattern as the Key 87 setter, but under Key 88, which is the key
        /// ReadEnableSearchKalaWithFeeForush4 reads.
        /// </summary>
        public static void SetEnableSearchKalaWithFeeForush4(bool _State, DataContext _db, TypeMojudiat _FormType, UserM _CurrentUser)
        {
            var Settings = _db.UsersSettings.FirstOrDefault(t => t.UserID == _CurrentUser.ID && t.Key == 88 && t.Index == (int)_FormType);
            if (Settings is null)
            {
                Settings = new UserSettingM() { Key = 88, Description = "EnableSearchKalas With FeeForush for TypeMojudiat", ID = System.Guid.NewGuid(), Index = (int)_FormType, UserID = _CurrentUser.ID };
                _db.UsersSettings.Add(Settings);
            }
            else
            {
                _db.Entry(Settings).Reload();
            }

            Settings.Value = _State.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        public static bool ReadEnableSearchKalaWithFeeForush4(DataContext _db, TypeMojudiat _FormType, UserM _CurrentUser)
        {
            // A missing row gives a null Value, which becomes an empty string that TryParse
            // rejects, so the result is false. Stored text from bool.ToString ("True"/"False")
            // parses in any casing.
            if (!bool.TryParse(_db.UsersSettings.FirstOrDefault(t => t.UserID == _CurrentUser.ID && t.Key == 88 && t.Index == (int)_FormType)?.Value ?? string.Empty, out bool Result))
                return false;
            else
                return Result;
        }
        #endregion ForushKitchen

        #region Pardakht

        public static long Pardakht_ReadDefaultHesabBankiID(DataContext _db, UserM _CurrentUser)
        {
            // The query does not filter on Index, so the first row with Key 90 is used. A stored
            // "1024" returns 1024; a missing or non-numeric value returns -1.
            if (!long.TryParse(_db.UsersSettings.FirstOrDefault(t => t.UserID == _CurrentUser.ID && t.Key == 90)?.Value ?? string.Empty, out long Result))
                return -1;
            else
                return Result;
        }
        public static void Pardakht_SetDefaultHesabBankiID(long _value, string _ConnectionString, UserM _CurrentUser)
        {
            // This context is created here and disposed when the using block ends, so the save
            // commits independently of any context the caller holds.
            using (var db = new DataContext(_ConnectionString, IgnoreUpgrade: false))
            {
                var Settings = db.UsersSettings.FirstOrDefault(t => t.UserID == _CurrentUser.ID && t.Key == 90);
                if (Settings is null)
                {
                    // Index is fixed at -1 because this setting does not depend on a form type.
                    Settings = new UserSettingM() { Key = 90, Description = "Set DefaultHesabBankiID for Pardakht", ID = System.Guid.NewGuid(), Index = -1, UserID = _CurrentUser.ID };
                    db.UsersSettings.Add(Settings);
                }

                Settings.Value = _value.ToString();
                db.SaveChanges(_CurrentUser?.ID ?? 0);
            }
        }
        #endregion Pardakht

        #region Daryaft

        public static long Daryaft_ReadDefaultHesabBankiID(DataContext _db, UserM _CurrentUser)
        {
            // Same lookup as the Pardakht reader, but under Key 91, with -1 again meaning nothing
            // usable is stored.
            if (!long.TryParse(_db.UsersSettings.FirstOrDefault(t => t.UserID == _CurrentUser.ID && t.Key == 91)?.Value ?? string.Empty, out long Result))
                return -1;
            else
                return Result;
        }
        public static void Daryaft_SetDefaultHesabBankiID(long _value, string _ConnectionString, UserM _CurrentUser)
        {
            using (var db = new DataContext(_ConnectionString, IgnoreUpgrade: false))
            {
                var Settings = db.UsersSettings.FirstOrDefault(t => t.UserID == _CurrentUser.ID && t.Key == 91);
                if (Settings is null)
                {
                    Settings = new UserSettingM() { Key = 91, Description = "Set DefaultHesabBankiID for Pardakht", ID = System.Guid.NewGuid(), Index = -1, UserID = _CurrentUser.ID };
                    db.UsersSettings.Add(Settings);
                }

                Settings.Value = _value.ToString();
                db.SaveChanges(_CurrentUser?.ID ?? 0);
            }
        }
        #endregion Daryaft

        public static System.Collections.Generic.KeyValuePair<int, double> ReadColumnSize(DataContext _db, string _ColumnName, TypeMojudiat typeMojudiat, UserM _CurrentUser)
        {
            // Each form type has its own settings key. Any type not listed shares key 100.
            var KeyColumn = typeMojudiat switch
            {
                TypeMojudiat.FactorKharid => 92,
                TypeMojudiat.FactorForush => 93,
                TypeMojudiat.BargashtAzKharid => 94,
                TypeMojudiat.BargashtAzForush => 95,
                TypeMojudiat.PishFactorForush => 96,
                TypeMojudiat.SearchKalas => 97,
                TypeMojudiat.ForushForushgah => 98,
                TypeMojudiat.ForushKitchen => 99,
                TypeMojudiat.Daryaft => 131,
                TypeMojudiat.Pardakht => 132,
                TypeMojudiat.Barnameh => 129,
                TypeMojudiat.ForushKhati => 130,
                TypeMojudiat.SearchHesabs => 133,
                TypeMojudiat.PishFactorKharid => 136,
                _ => 100,
            };

            // The column name is matched against Description, so Description serves as the lookup
            // field for column rows.
            var FormSettings = _db.UsersSettings.FirstOrDefault(t => t.UserID == _CurrentUser.ID && t.Key == KeyColumn && t.Description == _ColumnName);
            if (FormSettings is null)
                return new System.Collections.Generic.KeyValuePair<int, double>(0, double.NaN);

            // A row whose value won't parse falls back to width 80 rather than NaN.
            var ColSize = double.TryParse(FormSettings?.Value ?? string.Empty, out double Result) ? Result : 80;
            var Index = FormSettings?.Index ?? 0;
            // Negative indexes are clamped to 0. For example, Value "120.5" with Index -2 yields
            // (0, 120.5).
            Index = Index < 0 ? 0 : Index;
            return new System.Collections.Generic.KeyValuePair<int, double>(Index, ColSize);
        }
    }
}
