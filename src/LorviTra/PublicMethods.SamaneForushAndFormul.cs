/*
 * Reads and writes per-user settings rows in UsersSettings for the tax-system sales invoice: a fee
 * index, a serial numbering mode with its start value, and two print folder paths. Each setter
 * looks up the row by user and key, creates it if it is missing, reloads it if it exists, then
 * saves it. GetCommonReportVariables fills a shared dictionary of report variables from company
 * data stored in the database. The CalcNameOfFormul methods and CalcKalaNameOfFormul build a
 * display name by replacing bracketed placeholders in a formula string with field values or
 * property values. CheckTalretixSite checks whether a fixed HTTPS address answers with status 200.
 */
using LorviTra.Models;
using CommonLib;
using CommonLib.Models;
using DataAccessLib;
using DataAccessLib.Models;
using Stimulsoft.Report.Dictionary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;

namespace LorviTra
{
    public static partial class PublicMethods
    {
        /// <summary>
        /// Returns the stored fee index for the user, or 0 when no row exists for that user and
        /// key.
        /// </summary>
        public static int ReadDefaultSamaneForushFeeIndex(DataContext _db, int userID)
        {
            var cmn = _db.UsersSettings.FirstOrDefault(p => p.UserID == userID && p.Key == (int)UserSettingsKeyEnum.SamaneForushForoshDetails);
            if (cmn == null) return 0;
            int v;
            // TryParse leaves v at 0 when Value is null, empty or not an integer, so a corrupt
            // setting reads as 0 rather than throwing.
            int.TryParse(cmn?.Value ?? string.Empty, out v);
            return v;
        }

        /// <summary>
        /// Upserts the fee index for userID. _CurrentUserID is passed only to SaveChanges, so the
        /// row can belong to a user other than the one saving it.
        /// </summary>
        public static void SetDefaultSamaneForushFeeIndex(int _value, int userID, DataContext _db, int _CurrentUserID)
        {
            var cmn = _db.UsersSettings.FirstOrDefault(p => p.UserID == userID && p.Key == (int)UserSettingsKeyEnum.SamaneForushForoshDetails);
            if (cmn == null)
            {
                cmn = new UserSettingM
                {
                    Key = (int)UserSettingsKeyEnum.SamaneForushForoshDetails,
                    Description = "فهرست درج آئیتم های فروش در فاکتور سامانه مودیان",
                    ID = Guid.NewGuid(),
                    UserID = userID
                };
                _db.UsersSettings.Add(cmn);
            }
            else
                _db.Entry(cmn).Reload();
            cmn.Value = _value.ToString();
            // One SaveChanges call covers both paths: an insert for a new row or an update for a
            // reloaded one.
            _db.SaveChanges(_CurrentUserID);
        }
        /// <summary>
        /// Returns (mode, start value) for invoice numbering. A missing row gives (0, 100), and a
        /// row whose Value does not parse gives (Index, 0).
        /// </summary>
        public static Tuple<int, int> ReadDefaultSamaneForushSerialMode(DataContext _db, int userID)
        {
            var cmn = _db.UsersSettings.FirstOrDefault(p => p.UserID == userID && p.Key == (int)UserSettingsKeyEnum.SamaneForushInvoiceModAndValue);
            if (cmn == null) return new Tuple<int, int>(0, 100);
            int value;
            int.TryParse(cmn?.Value ?? string.Empty, out value);
            // The mode lives in the row's Index column and the start value in Value, matching how
            // SetDefaultSamaneForushSerialMode stores them.
            return new Tuple<int, int>(cmn.Index, value); ;
        }

        /// <summary>
        /// Stores the numbering mode and start value together on one settings row, so a reader
        /// always gets a matching pair.
        /// </summary>
        public static void SetDefaultSamaneForushSerialMode(int _mode, int _startValue, int userID, DataContext _db, int _CurrentUserID)
        {
            var cmn = _db.UsersSettings.FirstOrDefault(p => p.UserID == userID && p.Key == (int)UserSettingsKeyEnum.SamaneForushInvoiceModAndValue);
            if (cmn == null)
            {
                cmn = new UserSettingM
                {
                    Key = (int)UserSettingsKeyEnum.SamaneForushInvoiceModAndValue,
                    Description = "مشخص می کند که شماره فاکتوری که به سامانه مودیان ارسال می شود به چه صورت باشد. افزاینده یا ثابت",
                    ID = Guid.NewGuid(),
                    UserID = userID
                };
                _db.UsersSettings.Add(cmn);
            }
            else
                _db.Entry(cmn).Reload();
            // Index holds the mode and Value holds the start value as text. For example, mode 1
            // with start 500 stores Index=1 and Value="500".
            cmn.Index = _mode;
            cmn.Value = _startValue.ToString();
            _db.SaveChanges(_CurrentUserID);
        }

        /// <summary>
        /// Returns the saved folder path, or an empty string when there is no row or the Value is
        /// null.
        /// </summary>
        public static string ReadOlguyeChapSamaneFactorForush(DataContext _db, int _CurrentUserID)
        {
            return _db.UsersSettings.FirstOrDefault(p => p.UserID == _CurrentUserID && p.Key == (int)UserSettingsKeyEnum.FolderPathSamandehiForushFactor)?.Value ?? string.Empty;
        }

        /// <summary>
        /// Saves the folder path for the current user, creating the settings row on first use. The
        /// path is stored as given, with no check on it.
        /// </summary>
        public static void SetOlguyeChapSamaneFactorForush(string path, DataContext _db, int _CurrentUserID)
        {
            var cmn = _db.UsersSettings.FirstOrDefault(p => p.UserID == _CurrentUserID && p.Key == (int)UserSettingsKeyEnum.FolderPathSamandehiForushFactor);
            if (cmn == null)
            {
                cmn = new UserSettingM
                {
                    Key = (int)UserSettingsKeyEnum.FolderPathSamandehiForushFactor,
                    Description = "پوشه فاکتور فروش سی اس وی برای چاپ سامانه مودیان",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUserID
                };
                _db.UsersSettings.Add(cmn);
            }
            else
                _db.Entry(cmn).Reload();
            cmn.Value = path;
            _db.SaveChanges(_CurrentUserID);
        }

        public static string ReadOlguyeChapSamaneHavalehForush(DataContext _db, int _CurrentUserID)
        {
            return _db.UsersSettings.FirstOrDefault(p => p.UserID == _CurrentUserID && p.Key == (int)UserSettingsKeyEnum.FolderPathSamandehiHavalehForush)?.Value ?? string.Empty;
        }

        /// <summary>
        /// Same upsert as SetOlguyeChapSamaneFactorForush, but under the
        /// FolderPathSamandehiHavalehForush key, so the two paths are stored separately.
        /// </summary>
        public static void SetOlguyeChapSamaneHavalehForush(string path, DataContext _db, int _CurrentUserID)
        {
            var cmn = _db.UsersSettings.FirstOrDefault(p => p.UserID == _CurrentUserID && p.Key == (int)UserSettingsKeyEnum.FolderPathSamandehiHavalehForush);
            if (cmn == null)
            {
                cmn = new UserSettingM
                {
                    Key = (int)UserSettingsKeyEnum.FolderPathSamandehiHavalehForush,
                    Description = "پوشه فاکتور فروش سی اس وی برای چاپ سامانه مودیان",
                    ID = Guid.NewGuid(),
                    UserID = _CurrentUserID
                };
                _db.UsersSettings.Add(cmn);
            }
            else
                _db.Entry(cmn).Reload();
            cmn.Value = path;
            _db.SaveChanges(_CurrentUserID);
        }


        /// <summary>
        /// Fills variables with the company name, economic code, print header and footer, current
        /// date, current user, a set of fixed defaults and the company logo when one is stored. The
        /// dictionary is passed by ref so a null argument can be replaced with a new one.
        /// </summary>
        public static void GetCommonReportVariables(string _ConnectionString, UserM _CurrentUser, ref Dictionary<string, object> variables)
        {
            if (variables == null)
                variables = new Dictionary<string, object>();

            // The StiVariable only holds the logo's name and image until they are copied into the
            // dictionary at the end.
            var logo = new StiVariable("CompanyLogo", typeof(Image));

            // The context opened here is used only for the reads below and is disposed when the
            // method returns.
            using (var _db = new DataContext(_ConnectionString, false))
            {
                #region card

                Image object1 = null;
                var cLogo = PublicMethods.ReadCustomerCompanyLogo(_db);
                // Both a null and a zero-length byte array count as having no logo, so object1
                // stays null.
                if (cLogo != null && cLogo.Length > 0)
                    object1 = Image.FromStream(new MemoryStream(cLogo));

                logo.ValueObject = object1;

                #endregion
                // Each key is removed before it is added because Dictionary.Add throws on a
                // duplicate key, so calling this again on the same dictionary overwrites the
                // entries.
                if (variables.ContainsKey("NameFactor"))
                    variables.Remove("NameFactor");
                variables.Add("NameFactor", PublicMethods.ReadCustomerCompanyName(_db));

                if (variables.ContainsKey("EshterakFactor"))
                    variables.Remove("EshterakFactor");
                variables.Add("EshterakFactor", PublicMethods.ReadCustomerCompanyCodeEghtesadi(_db));

                if (variables.ContainsKey("TextHeaderPrintFactor"))
                    variables.Remove("TextHeaderPrintFactor");
                variables.Add("TextHeaderPrintFactor", PublicMethods.ReadPrintHeader(_db));

                if (variables.ContainsKey("TextFooterPrintFactor"))
                    variables.Remove("TextFooterPrintFactor");
                variables.Add("TextFooterPrintFactor", PublicMethods.ReadPrintFooter(_db));

                if (variables.ContainsKey("IsShow_Sheba_NameBank_InPrint"))
                    variables.Remove("IsShow_Sheba_NameBank_InPrint");
                // These keys are always reset to fixed values such as "0" or "", which replaces
                // any value the caller put in the dictionary earlier.
                variables.Add("IsShow_Sheba_NameBank_InPrint", "0");


                if (variables.ContainsKey("Footer3"))
                    variables.Remove("Footer3");
                variables.Add("Footer3", "");

                if (variables.ContainsKey("ShomareFactor"))
                    variables.Remove("ShomareFactor");
                variables.Add("ShomareFactor", "");

                if (variables.ContainsKey("Soratlabel_Fee"))
                    variables.Remove("Soratlabel_Fee");
                variables.Add("Soratlabel_Fee", "");

                if (variables.ContainsKey("Soratlabel_Factor"))
                    variables.Remove("Soratlabel_Factor");
                variables.Add("Soratlabel_Factor", "");

                if (variables.ContainsKey("CurrentDate"))
                    variables.Remove("CurrentDate");
                variables.Add("CurrentDate", DateHelper.GetCurrentDateShamsi());

                if (variables.ContainsKey("CurrentUser"))
                    variables.Remove("CurrentUser");
                
                // A null current user gives an empty string rather than a null entry.
                variables.Add("CurrentUser", _CurrentUser?.ToString() ?? string.Empty);

                // The logo key is always removed but is added back only when an image was loaded,
                // so a stale logo from an earlier call disappears when none is stored now.
                if (variables.ContainsKey(logo.Name))
                    variables.Remove(logo.Name);

                if (logo.ValueObject != null)
                    variables.Add(logo.Name, logo.ValueObject);
            }
        }

        /// <summary>
        /// Builds one placeholder per entry in _prop_names and replaces each one in
        /// _FormulTolidName with a value from _dynamicKala, then returns the new string.
        /// </summary>
        public static string CalcNameOfFormul(List<KeyValuePair<PropertyTypeEnum, int>> _prop_names, DynamicKalaRowM _dynamicKala, string _FormulTolidName)
        {
            var _check = 1;
            // Keys 1 to 5 become "[F1]" to "[F5]". Any other key becomes "[S" +
            // TBConst.ReadPropertyType(key) + "]". For example, key 3 gives "[F3]".
            var command = _prop_names.Select(p =>
            "[" +
                (((short)p.Key >= 1 && (short)p.Key <= 5) ? "F" : "S")
                + (((short)p.Key >= 1 && (short)p.Key <= 5) ? ((int)p.Key).ToString() : TBConst.ReadPropertyType((PropertyTypeEnum)p.Key).ToString()) +
            "]").ToList();

            command.ForEach((q) =>
            {
                // _Value starts at 0 but only the F cases read it. Each F case overwrites it with
                // the row's nullable field, which may be null.
                int? _Value = 0;
                string _NameKala = "";
                int _Code = 0;
                switch (q)
                {
                    case "[F1]":
                        _Value = _dynamicKala.F1;
                        break;

                    case "[F2]":
                        _Value = _dynamicKala.F2;
                        break;

                    case "[F3]":
                        _Value = _dynamicKala.F3;
                        break;

                    case "[F4]":
                        _Value = _dynamicKala.F4;
                        break;

                    case "[F5]":
                        _Value = _dynamicKala.F5;
                        break;

                    default:
                        // Finds the special property whose ValueType id builds the same "[S..]"
                        // text as the placeholder.
                        DataAccessLib.Models.KalaSpacialPropertyM _sp = _dynamicKala.KalaPropertyValues.FirstOrDefault(p => ("[S" + (int)p.KalaPropertyItem.ValueType + "]") == q)
                            ?? _dynamicKala.KalaPropertyValues.FirstOrDefault(p => ("[S" + (int)p.KalaPropertyItem.ValueType + "]" + _check) == q);
                        // Returning from the lambda skips the replacement for this placeholder
                        // only, so it stays in the text and the loop moves on.
                        if (_sp == null)
                            return;
                        _Code = _sp.ListValue?.OrderIndex ?? 0;
                        // A list-backed property gives its list item's text, otherwise the
                        // property's own free-text Value is used.
                        _NameKala = _sp.ListValue?.Value ?? _sp.Value;
                        break;
                }
                // F-placeholders with a value set are replaced with that F1..F5 value; an unset
                // one still becomes "(0)". For a special value with Code 4 and Name "Red",
                // "[S12]" becomes "(4)Red".
                _FormulTolidName = _FormulTolidName.Replace(q, q.StartsWith("[F") && _Value.HasValue ? _Value.ToString() : "(" + _Code + ")" + _NameKala);
            });
            // Placeholders that do not appear in the formula leave it unchanged, since Replace
            // finds nothing.
            return _FormulTolidName;
        }

        /// <summary>
        /// Same placeholder substitution as the product overload, but special values come from
        /// HesabPropertyValues. F-placeholders again take the row's field value when it is set.
        /// </summary>
        public static string CalcNameOfFormul(List<KeyValuePair<PropertyTypeEnum, int>> _prop_names, DynamicHesabRowM _dynamicHesab, string _FormulTolidName)
        {
            var _check = 1;
            var command = _prop_names.Select(p =>
            "[" +
                (((short)p.Key >= 1 && (short)p.Key <= 5) ? "F" : "S")
                + (((short)p.Key >= 1 && (short)p.Key <= 5) ? ((int)p.Key).ToString() : TBConst.ReadPropertyType((PropertyTypeEnum)p.Key).ToString()) +
            "]").ToList();
            command.ForEach((q) =>
            {
                int? _Value = 0;
                string _NameKala = "";
                int _Code = 0;
                switch (q)
                {

                    case "[F1]":
                        _Value = _dynamicHesab.F1;
                        break;

                    case "[F2]":
                        _Value = _dynamicHesab.F2;
                        break;

                    case "[F3]":
                        _Value = _dynamicHesab.F3;
                        break;

                    case "[F4]":
                        _Value = _dynamicHesab.F4;
                        break;

                    case "[F5]":
                        _Value = _dynamicHesab.F5;
                        break;

                    default:
                        DataAccessLib.Models.HesabSpacialPropertyM _sp = _dynamicHesab.HesabPropertyValues.FirstOrDefault(p => ("[S" + (int)p.HesabPropertyItem.ValueType + "]") == q)
                            ?? _dynamicHesab.HesabPropertyValues.FirstOrDefault(p => ("[S" + (int)p.HesabPropertyItem.ValueType + "]" + _check) == q);
                        // A missing account property leaves its placeholder in place, as in the
                        // product overload.
                        if (_sp == null)
                            return;
                        _Code = _sp.ListValue?.OrderIndex ?? 0;
                        _NameKala = _sp.ListValue?.Value ?? _sp.Value;
                        break;
                }
                _FormulTolidName = _FormulTolidName.Replace(q, q.StartsWith("[F") && _Value.HasValue ? _Value.ToString() : "(" + _Code + ")" + _NameKala);
            });
            return _FormulTolidName;
        }

        /// <summary>
        /// Unlike the overloads above, it takes no F fields. Its placeholders come only from
        /// _props, so it can replace special properties alone.
        /// </summary>
        public static string CalcKalaNameOfFormul(List<DataAccessLib.Models.KalaSpacialPropertyM> _props, string _FormulTolidNameKala)
        {
            var _check = 1;
            // Placeholders come from each property's value type, such as "[S2]", and the match
            // accepts either "[S"+id+"]" or the same text followed by "1". When no property has a
            // matching id, that placeholder is left in the text unchanged.
            _props.Select(p => "[S" + (int)p.KalaPropertyItem.ValueType + "]").ToList().ForEach((q) =>
          {
              var _sp = _props.FirstOrDefault(p => ("[S" + (int)p.KalaPropertyItem.ValueType + "]") == q)
                  ?? _props.FirstOrDefault(p => ("[S" + (int)p.KalaPropertyItem.ValueType + "]" + _check) == q);

              if (_sp == null)
                  return;

              // A property whose list item has OrderIndex 2 and Value "Large" turns "[S7]" into
              // "(2)Large". With no list item it becomes "(0)" plus the property's free-text
              // Value.
              _FormulTolidNameKala = _FormulTolidNameKala.Replace(q, "(" + (_sp.ListValue?.OrderIndex ?? 0) + ")" + (_sp.ListValue?.Value ?? _sp.Value));
          });
            return _FormulTolidNameKala;


        }


        /// <summary>
        /// Sends one GET request and returns true only when the server answers with status 200.
        /// Every other outcome returns false.
        /// </summary>
        public static bool CheckTalretixSite()
        {
            var webRequest = (HttpWebRequest)WebRequest.Create("https://online.talretix.net");
            webRequest.KeepAlive = false;
            // Timeout is in milliseconds, so the caller waits at most about 10 seconds before the
            // request fails.
            webRequest.Timeout = 10000;

            HttpWebResponse webResponse = null;

            try
            {
                // GetResponse throws WebException for error statuses such as 404 or 500 and for
                // network or timeout failures, so these all end up in the catch block.
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                // Only exactly 200 counts as reachable. Another success code such as 204 still
                // gives false.
                var status = webResponse.StatusCode == HttpStatusCode.OK;

                webResponse.Dispose();
                return status;
            }
            catch (Exception)
            {
                // webResponse is non-null here only if the exception was raised after the response
                // was assigned, so the null check avoids a second exception.
                webResponse?.Dispose();
            }

            // Reached only from the catch block, so any exception is reported as false instead of
            // being passed to the caller.
            return false;
        }
    }
}
