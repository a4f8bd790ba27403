/*
 * Reads and writes application settings kept as string values in `CommonInfos` rows, each row
 * keyed by a `SpacialItems` member cast to int. Settings that name an account are stored as an
 * account code and turned back into a `HesabM` by matching that code against `Hesabs.Code`. Every
 * setter writes the new value into the row's `Value` and saves through `SaveChanges`, passing the
 * current user's ID, or 0 when no user is given. Most setters take a caller-owned context and
 * reload the row first, while the serial-number helpers open their own short-lived contexts from a
 * connection string. `ReadSerialFactorForushMarkazi` wraps its read and increment in a
 * serializable transaction so it can hand out numbers in sequence.
 */
using DataAccessLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Transactions;

namespace LorviTra
{
    public static partial class PublicMethods
    {
        /// <summary>
        /// The settings row for this key must exist; if `Find` returns null, reading `.Value`
        /// throws. If no account has the stored code, `FirstOrDefault` returns null, so callers
        /// must handle a null account.
        /// </summary>
        public static HesabM ReadSpacialHesabBedehkarMaliat(DataAccessLib.DataContext _db)
        {
            var CodeHesab = _db.CommonInfos.Find((int)SpacialItems.HesabBedehkarMaliat).Value;
            return _db.Hesabs.FirstOrDefault(x => x.Code == CodeHesab);
        }
        public static void SetSpacialHesabBestankarMaliat(string _CodeHesab, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.HesabBestankarMaliat);
            // `Find` can return an entity already cached in this context, so `Reload` refreshes it
            // from the database before the new value is applied and saved. The row must already
            // exist: this setter and the ones like it have no insert branch.
            _db.Entry(_Object).Reload();
            _Object.Value = _CodeHesab;
            // The overload receives a user ID; a null user is recorded as 0.
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        /// <summary>
        /// Same lookup as the other account readers: the setting holds an account code, and the
        /// account with that exact `Code` is returned, or null.
        /// </summary>
        public static HesabM ReadSpacialHesabBestankarMaliat(DataAccessLib.DataContext _db)
        {
            var CodeHesab = _db.CommonInfos.Find((int)SpacialItems.HesabBestankarMaliat).Value;
            return _db.Hesabs.FirstOrDefault(x => x.Code == CodeHesab);
        }
        /// <summary>
        /// Same reload, assign and save pattern as the other account-code setters. Only the
        /// `SpacialItems` key differs.
        /// </summary>
        public static void SetSpacialHesabBedehkarAvarez(string _CodeHesab, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.HesabBedehkarAvarez);
            _db.Entry(_Object).Reload();
            _Object.Value = _CodeHesab;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static HesabM ReadSpacialHesabBedehkarAvarez(DataAccessLib.DataContext _db)
        {
            var CodeHesab = _db.CommonInfos.Find((int)SpacialItems.HesabBedehkarAvarez).Value;
            return _db.Hesabs.FirstOrDefault(x => x.Code == CodeHesab);
        }
        public static void SetSpacialHesabBestankarAvarez(string _CodeHesab, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.HesabBestankarAvarez);
            _db.Entry(_Object).Reload();
            _Object.Value = _CodeHesab;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static HesabM ReadSpacialHesabBestankarAvarez(DataAccessLib.DataContext _db)
        {
            var CodeHesab = _db.CommonInfos.Find((int)SpacialItems.HesabBestankarAvarez).Value;
            return _db.Hesabs.FirstOrDefault(x => x.Code == CodeHesab);
        }
        /// <summary>
        /// The setting is written and read through `Hesabs` exactly like the tax and levy accounts,
        /// so the value passed in must be an account code.
        /// </summary>
        public static void SetSpacialMarkazHazineh(string _CodeHesab, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.MarkazHazineh);
            _db.Entry(_Object).Reload();
            _Object.Value = _CodeHesab;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static HesabM ReadSpacialMarkazHazineh(DataAccessLib.DataContext _db)
        {
            var CodeHesab = _db.CommonInfos.Find((int)SpacialItems.MarkazHazineh).Value;
            return _db.Hesabs.FirstOrDefault(x => x.Code == CodeHesab);
        }
        public static void SetSpacialMarkazDaramad(string _CodeHesab, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.MarkazDaramad);
            _db.Entry(_Object).Reload();
            _Object.Value = _CodeHesab;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static HesabM ReadSpacialMarkazDaramad(DataAccessLib.DataContext _db)
        {
            var CodeHesab = _db.CommonInfos.Find((int)SpacialItems.MarkazDaramad).Value;
            return _db.Hesabs.FirstOrDefault(x => x.Code == CodeHesab);
        }

        /// <summary>
        /// `bool.Parse` ignores case, so the "True"/"False" text written by
        /// `SetBarcodeVazniEnabled` parses back. Any other text throws, and so does a null value.
        /// </summary>
        public static bool ReadBarcodeVazniEnabled(DataAccessLib.DataContext _db)
        {
            return bool.Parse(_db.CommonInfos.Find((int)SpacialItems.BarcodeVazniEnabled).Value);
        }
        public static void SetBarcodeVazniEnabled(bool _Value, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.BarcodeVazniEnabled);
            _db.Entry(_Object).Reload();
            // `bool.ToString()` yields "True" or "False", which is the form the reader above
            // expects.
            _Object.Value = _Value.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// Stored as text and parsed with `int.Parse`, so an empty or non-numeric value throws
        /// instead of falling back to a default.
        /// </summary>
        public static int ReadShenasehBarcodeVazniIndex(DataAccessLib.DataContext _db)
        {
            return int.Parse(_db.CommonInfos.Find((int)SpacialItems.ShenasehBarcodeVazniIndex).Value);
        }
        public static void SetShenasehBarcodeVazniIndex(int _Value, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.ShenasehBarcodeVazniIndex);
            _db.Entry(_Object).Reload();
            _Object.Value = _Value.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        /// <summary>
        /// Unlike the integer settings, a null stored value is turned into an empty string here
        /// instead of failing.
        /// </summary>
        public static string ReadShenasehBarcodeVazniValue(DataAccessLib.DataContext _db)
        {
            return _db.CommonInfos.Find((int)SpacialItems.ShenasehBarcodeVazniValue).Value ?? string.Empty;
        }
        public static void SetShenasehBarcodeVazniValue(string _Value, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.ShenasehBarcodeVazniValue);
            _db.Entry(_Object).Reload();
            _Object.Value = _Value;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// The barcode settings come in Index/Length pairs for the item code, main weight, decimal
        /// weight and unit fee. Each number is stored and read separately, and nothing here checks
        /// that the pairs fit together.
        /// </summary>
        public static int ReadBarcodeVazniCodeKalaIndex(DataAccessLib.DataContext _db)
        {
            return int.Parse(_db.CommonInfos.Find((int)SpacialItems.BarcodeVazniCodeKalaIndex).Value);
        }
        public static void SetBarcodeVazniCodeKalaIndex(int _Value, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.BarcodeVazniCodeKalaIndex);
            _db.Entry(_Object).Reload();
            _Object.Value = _Value.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static int ReadBarcodeVazniCodeKalaLength(DataAccessLib.DataContext _db)
        {
            return int.Parse(_db.CommonInfos.Find((int)SpacialItems.BarcodeVazniCodeKalaLength).Value);
        }
        public static void SetBarcodeVazniCodeKalaLength(int _Value, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.BarcodeVazniCodeKalaLength);
            _db.Entry(_Object).Reload();
            _Object.Value = _Value.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// Same integer round trip as the other barcode positions: written with `ToString()` and
        /// read with `int.Parse`.
        /// </summary>
        public static int ReadBarcodeVazniVaznAsliIndex(DataAccessLib.DataContext _db)
        {
            return int.Parse(_db.CommonInfos.Find((int)SpacialItems.BarcodeVazniVaznAsliIndex).Value);
        }
        public static void SetBarcodeVazniVaznAsliIndex(int _Value, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.BarcodeVazniVaznAsliIndex);
            _db.Entry(_Object).Reload();
            _Object.Value = _Value.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static int ReadBarcodeVazniVaznAsliLength(DataAccessLib.DataContext _db)
        {
            return int.Parse(_db.CommonInfos.Find((int)SpacialItems.BarcodeVazniVaznAsliLength).Value);
        }
        public static void SetBarcodeVazniVaznAsliLength(int _Value, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.BarcodeVazniVaznAsliLength);
            _db.Entry(_Object).Reload();
            _Object.Value = _Value.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// Read and written exactly like the other position and length settings.
        /// </summary>
        public static int ReadBarcodeVazniAsharVaznIndex(DataAccessLib.DataContext _db)
        {
            return int.Parse(_db.CommonInfos.Find((int)SpacialItems.BarcodeVazniAsharVaznIndex).Value);
        }
        public static void SetBarcodeVazniAsharVaznIndex(int _Value, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.BarcodeVazniAsharVaznIndex);
            _db.Entry(_Object).Reload();
            _Object.Value = _Value.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static int ReadBarcodeVazniAsharVaznLength(DataAccessLib.DataContext _db)
        {
            return int.Parse(_db.CommonInfos.Find((int)SpacialItems.BarcodeVazniAsharVaznLength).Value);
        }
        public static void SetBarcodeVazniAsharVaznLength(int _Value, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.BarcodeVazniAsharVaznLength);
            _db.Entry(_Object).Reload();
            _Object.Value = _Value.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// The last of the barcode position pairs. It follows the same `int.Parse` and `ToString()`
        /// round trip.
        /// </summary>
        public static int ReadBarcodeVazniFeeVahedIndex(DataAccessLib.DataContext _db)
        {
            return int.Parse(_db.CommonInfos.Find((int)SpacialItems.BarcodeVazniFeeVahedIndex).Value);
        }
        public static void SetBarcodeVazniFeeVahedIndex(int _Value, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.BarcodeVazniFeeVahedIndex);
            _db.Entry(_Object).Reload();
            _Object.Value = _Value.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static int ReadBarcodeVazniFeeVahedLength(DataAccessLib.DataContext _db)
        {
            return int.Parse(_db.CommonInfos.Find((int)SpacialItems.BarcodeVazniFeeVahedLength).Value);
        }
        public static void SetBarcodeVazniFeeVahedLength(int _Value, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.BarcodeVazniFeeVahedLength);
            _db.Entry(_Object).Reload();
            _Object.Value = _Value.ToString();
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }

        /// <summary>
        /// This setter, unlike the earlier ones, creates the settings row with the fixed enum ID
        /// when it is missing. It only reloads a row that already exists, since a newly added
        /// entity has nothing in the database to reload from.
        /// </summary>
        public static void SetFormulTolidNameHesab(string _FormulTolidName, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.FormulTolidHesabName);
            if (_Object == null)
            {
                _Object = new CommonInfoM() { ID = (int)SpacialItems.FormulTolidHesabName };
                _db.CommonInfos.Add(_Object);
            }
            else
            {
                _db.Entry(_Object).Reload();
            }
            _Object.Value = _FormulTolidName;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static string ReadFormulTolidNameHesab(DataAccessLib.DataContext _db)
        {
            // `?.` covers a missing row, and `??` turns both a missing row and a null value into
            // an empty string.
            var CodeHesab = _db.CommonInfos.Find((int)SpacialItems.FormulTolidHesabName)?.Value;
            return CodeHesab ?? "";
        }

        /// <summary>
        /// Uses a new context that is disposed once the method ends, so the row comes straight from
        /// the database and needs no `Reload`.
        /// </summary>
        public static void SetSerialFactorForushTypeIndex(string _ConnectionString, int ID, UserM _CurrentUser)
        {
            using (var _db = new DataContext(_ConnectionString))
            {
                var _Object = _db.CommonInfos.Find((int)SpacialItems.SerialFactorForushTypeIndex);
                _Object.Value = ID.ToString();
                _db.SaveChanges(_CurrentUser?.ID ?? 0);
            }
        }
        public static int ReadSerialFactorForushTypeIndex(string _ConnectionString)
        {
            using (var _db = new DataContext(_ConnectionString))
            {
                // `TryParse` returns 0 when the stored value is null or not a number, for example
                // "abc" gives 0.
                return int.TryParse(_db.CommonInfos.Find((int)SpacialItems.SerialFactorForushTypeIndex).Value, out int _ID) ? _ID : 0;
            }
        }
        /// <summary>
        /// Takes a raw user ID instead of a `UserM` because it is called from inside
        /// `ReadSerialFactorForushMarkazi`, which only has the ID.
        /// </summary>
        public static void SetSerialFactorForushMarkazi(string _ConnectionString, long ID, int _CurrentUserID)
        {
            using (var _db = new DataContext(_ConnectionString))
            {
                var _Object = _db.CommonInfos.Find((int)SpacialItems.SerialFactorForushMarkazi);
                _Object.Value = ID.ToString();
                _db.SaveChanges(_CurrentUserID);
            }
        }
        /// <summary>
        /// When `_Increase` is true, returns the next serial and stores it. When it is false,
        /// returns the current value without writing. Example: stored "41" gives 42 with 42 saved,
        /// or 41 with nothing saved; an unparseable or null value counts as 0, so the first number
        /// issued is 1.
        /// </summary>
        public static long ReadSerialFactorForushMarkazi(string _ConnectionString, int _CurrentUserID, bool _Increase = true)
        {
            using (var _scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.Serializable }))
            using (var _db = new DataContext(_ConnectionString))
            {
                // The read and the write use two separate contexts inside one serializable
                // transaction, so two callers cannot both commit the same increment.
                var Id = (long.TryParse(_db.CommonInfos.Find((int)SpacialItems.SerialFactorForushMarkazi).Value, out long _ID) ? _ID : 0) + (_Increase ? 1 : 0);
                // `SetSerialFactorForushMarkazi` opens its own context while the ambient
                // `TransactionScope` is active, so its update joins the same transaction as the
                // read above.
                if (_Increase) SetSerialFactorForushMarkazi(_ConnectionString, Id, _CurrentUserID);
                // Without `Complete`, disposing the scope would roll back the stored increment
                // while the caller still received the new number.
                _scope.Complete();
                return Id;
            }
        }

        /// <summary>
        /// Inserts the row when it is missing and reloads it when present.
        /// `ReadHesabVaseteHagholAmalkari` reads back the value written here.
        /// </summary>
        public static void SetHesabMosharekatHagholAmalkari(string _CodeHesab, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.HesabMosharekatHagholAmalkari);
            if (_Object == null)
            {
                _Object = new CommonInfoM() { ID = (int)SpacialItems.HesabMosharekatHagholAmalkari };
                _db.CommonInfos.Add(_Object);
            }
            else
            {
                _db.Entry(_Object).Reload();
            }
            _Object.Value = _CodeHesab;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        public static HesabM ReadHesabVaseteHagholAmalkari(DataAccessLib.DataContext _db)
        {
            // A missing row or null value becomes an empty code. The query then returns an account
            // with an empty `Code` if there is one, otherwise null.
            var CodeHesab = _db.CommonInfos.Find((int)SpacialItems.HesabMosharekatHagholAmalkari)?.Value ?? "";
            return _db.Hesabs.FirstOrDefault(x => x.Code == CodeHesab);
        }
        /// <summary>
        /// Stores an account code under the income key, with the same insert-or-reload logic as the
        /// other settings that may be missing.
        /// </summary>
        public static void SetDaramadMosharekatHagholAmalkari(string _CodeDaramad, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.DaramadMosharekatHagholAmalkari);
            if (_Object == null)
            {
                _Object = new CommonInfoM() { ID = (int)SpacialItems.DaramadMosharekatHagholAmalkari };
                _db.CommonInfos.Add(_Object);
            }
            else
            {
                _db.Entry(_Object).Reload();
            }
            _Object.Value = _CodeDaramad;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        /// <summary>
        /// Resolves the stored code through `Hesabs` just like the other account readers, so the
        /// stored value must be an account code for a match to be found.
        /// </summary>
        public static HesabM ReadDaramadMosharekatHagholAmalkari(DataAccessLib.DataContext _db)
        {
            var CodeHesab = _db.CommonInfos.Find((int)SpacialItems.DaramadMosharekatHagholAmalkari)?.Value ?? "";
            return _db.Hesabs.FirstOrDefault(x => x.Code == CodeHesab);
        }
        /// <summary>
        /// Same insert-or-reload pattern, for the expense key.
        /// </summary>
        public static void SetHazinehMosharekatHagholAmalkari(string _CodeHazineh, DataAccessLib.DataContext _db, UserM _CurrentUser)
        {
            var _Object = _db.CommonInfos.Find((int)SpacialItems.HazinehMosharekatHagholAmalkari);
            if (_Object == null)
            {
                _Object = new CommonInfoM() { ID = (int)SpacialItems.HazinehMosharekatHagholAmalkari };
                _db.CommonInfos.Add(_Object);
            }
            else
            {
                _db.Entry(_Object).Reload();
            }
            _Object.Value = _CodeHazineh;
            _db.SaveChanges(_CurrentUser?.ID ?? 0);
        }
        /// <summary>
        /// Returns null when the row is missing or no account has the stored code.
        /// </summary>
        public static HesabM ReadHazinehMosharekatHagholAmalkari(DataAccessLib.DataContext _db)
        {
            var CodeHesab = _db.CommonInfos.Find((int)SpacialItems.HazinehMosharekatHagholAmalkari)?.Value ?? "";
            return _db.Hesabs.FirstOrDefault(x => x.Code == CodeHesab);
        }
        /// <summary>
        /// One settings row carries three values: `Value` holds the account code, `Description`
        /// holds an on/off flag and `MyTozihat` holds a decimal. Unlike the other readers, it uses
        /// a query instead of `Find`, and a missing row yields (false, null, 0) rather than an
        /// exception.
        /// </summary>
        public static Tuple<bool, HesabM, decimal> ReadDefaultHesabHagholAmalkari(DataAccessLib.DataContext _db)
        {
            var CodeHesab = _db.CommonInfos.FirstOrDefault(x => x.ID == (int)SpacialItems.DefaultHesabHagholAmalkari);
            if (CodeHesab == null) return new Tuple<bool, HesabM, decimal>(false, null, 0);
            // A `Description` that is not a recognisable boolean counts as off.
            var _PishfarzActive = bool.TryParse(CodeHesab.Description, out bool _result) ? _result : false;
            // The account is looked up only when the flag is on; when it is off, the tuple's
            // account is null even if a code is stored.
            var _Hesab = _PishfarzActive == true ? _db.Hesabs.FirstOrDefault(x => x.Code == CodeHesab.Value) : null;
            // The decimal is parsed whatever the flag says, using `decimal.TryParse` with the
            // current culture. Example: Description "False" and MyTozihat "12.5" give (false,
            // null, 12.5), while unparseable text gives 0.
            return new Tuple<bool, HesabM, decimal>(_PishfarzActive, _Hesab, decimal.TryParse(CodeHesab.MyTozihat, out decimal _result2) ? _result2 : 0);
        }
    }
}
