/*
 * Creates or updates one HesabM by code and returns 1 on save, 0 when a matching name needs
 * confirmation, and -1 on any other stop. When no insertion position is given, the caller's code
 * is used and its parent is found by dropping the last three characters. Otherwise the code is
 * generated from the first gap among the existing sibling codes. A new account with a nonzero
 * opening amount also gets a balanced two-line SanadM against the account from
 * PublicMethods.FindHesabSarmayehAvalDoreh. Special property rows are rebuilt from the input, and
 * everything is saved through one DataContext in a single SaveChanges call.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data.Entity;
using CommonLib;

namespace LorviTra.BLL.Hesab
{
    public partial class Helper
    {
        /// <summary>
        /// hesab is non-null only when the result is 1. _InsertionPosition selects the mode: empty
        /// means _Code is used as given, and non-empty means the code is generated and _Code is
        /// used only in the duplicate-name check.
        /// </summary>
        public int InsertOrUpdate(string _ConnectionString, string _Code, string _Name, decimal _Sahm, bool _HiddenInSearch,
            string _CodeEghtesadi, decimal _PoorsantAfzayeshi, string _Address, decimal _Mob, decimal _Tel, string _CodeMoaref,
            decimal _SaghfeEtebar, MahiatHesab _MahiatHesab, decimal _Bedehi, decimal _Bestani, string _Tozihat, 
            string _InsertionPosition, bool _ForceInsertDuplicate,
            List<KeyValuePair<HesabPropertyItemM, KeyValuePair<PropertyTypeEnum, int>>> _AllHesabPropertyGUIDs, Models.DynamicHesabRowM _SpacialProperties, 
            UserM _CurrentUser, out string _ErrorMessage, out HesabM hesab)
        {
            var name = _Name;
            var code = _Code;
            var codePrefix = _InsertionPosition;
            var codeMoaref = _CodeMoaref;

            // All lookups and the final SaveChanges share this one context, so the account, its
            // opening SanadM and its property rows are saved or rejected together.
            DataContext dataContext = new DataContext(_ConnectionString, false);

            // The code is only required when no insertion position is given, because otherwise it
            // is generated below.
            if (codePrefix == "" && string.IsNullOrWhiteSpace(code))
            {
                _ErrorMessage = "کوکد حسابداری را وارد کنید.";
                hesab = null;
                return -1;
            }
            if (string.IsNullOrWhiteSpace(name))
            {
                _ErrorMessage = "نام حساب را وارد کنید.";
                hesab = null;
                return -1;
            }

            // The trimmed name is compared with every account except one whose code equals the
            // supplied code, so re-saving an account under its own code is not flagged. Returning
            // 0 with the conflicting codes lets the caller repeat the call with
            // _ForceInsertDuplicate set to true.
            if (!_ForceInsertDuplicate)
            {
                var hesabHasDuplicateName = dataContext.Hesabs.Where(p => p.Name == name.Trim() && p.Code != code).ToList();
                if (hesabHasDuplicateName.Count > 0)
                {
                    _ErrorMessage = "آیا شما با این نام در سایر حساب های موجود در برنامه فاقد کد حسابداری هستید؟" + string.Join("\r\n", hesabHasDuplicateName.Select(p => p.Code).ToList());
                    hesab = null;
                    return 0;
                }
            }

            HesabM parent;
            if (codePrefix == "")
            {
                // The parent code is the input code minus its last three characters, e.g. "101003"
                // gives "101".
                parent = dataContext.Hesabs.Where(p => p.Code == code.Substring(0, code.Length - 3)).FirstOrDefault();
            }
            else
            {
                // If the prefix matches an existing code, the new account becomes its child. If
                // not, the prefix is treated as the start of a top-level code.
                parent = dataContext.Hesabs.Where(p => p.Code == codePrefix).FirstOrDefault();

                List<string> allhesabs;
                if (parent != null)
                {
                    // Sorting by code lets the gap scan below compare each sibling with its
                    // expected position.
                    allhesabs = dataContext.Hesabs.Where(p => p.ParentID == (long?)parent.ID).Select(p => p.Code).OrderBy(p => p).ToList();
                }
                else
                {
                    allhesabs = dataContext.Hesabs.Where(p => p.ParentID == null && p.Code.StartsWith(codePrefix)).Select(p => p.Code).OrderBy(p => p).ToList();
                }

                if (parent == null)
                {
                    // A two-digit suffix allows only 00 to 99, so 100 matching roots fill the
                    // range.
                    if (allhesabs.Count == 100)
                    {
                        _ErrorMessage = "امکان ایجاد کردن کد حساب بیشتر وجود ندارد." + System.Environment.NewLine + "گسترده ای موجود را به گروه های کوچکتر تفکیک کنید.";
                        hesab = null;
                        return -1;
                    }
                    int index;
                    bool complete = false;
                    for (index = 0; index < allhesabs.Count; index++)
                    {
                        // Top-level codes are the prefix plus a two-digit zero-based index; the
                        // first position where the sorted list differs from prefix+index is taken
                        // as the gap, e.g. prefix "1" with codes 100,101,103 yields 102, and with
                        // 100,101,102 the loop ends and 103 is used.
                        code = codePrefix + index.ToString("00");
                        if (allhesabs[index] != code)
                        {
                            complete = true;
                            break;
                        }
                    }
                    // If the loop finds no gap, index ends equal to the count, so the code just
                    // after the last sibling is used. For example, 3 roots give suffix "03".
                    if (!complete)
                        code = codePrefix + index.ToString("00");
                }
                else
                {
                    // A three-digit one-based suffix allows 001 to 999, so 999 children fill the
                    // range.
                    if (allhesabs.Count == 999)
                    {
                        _ErrorMessage = "امکان ایجاد کردن کد حساب بیشتر وجود ندارد." + System.Environment.NewLine + "گسترده ای موجود را به گروه های کوچکتر تفکیک کنید.";
                        hesab = null;
                        return -1;
                    }
                    int index = 0;
                    bool complete = false;
                    for (index = 0; index < allhesabs.Count; index++)
                    {
                        // Child codes are the parent code plus a three-digit one-based index, so
                        // under parent "101" with children 101001,101002 the next is 101003. The
                        // fixed width keeps the ordinal string order of the codes numeric.
                        code = parent.Code + (index + 1).ToString("000");
                        if (allhesabs[index] != code)
                        {
                            complete = true;
                            break;
                        }
                    }
                    if (!complete)
                        code = parent.Code + (index + 1).ToString("000");
                }
                    
            }

            // A parent that already has SanadDetails posted to it cannot take children. This check
            // runs in both modes, before any change is tracked.
            if (parent != null)
            {
                if (dataContext.SanadDetails.Where(p => p.HesabID == parent.ID).Count() > 0)
                {
                    _ErrorMessage = "به حساب کل پدر مورد نظر قبلا سند حسابداری ایجاد کرده اید." + Environment.NewLine + "پس بعد از ایجاد حساب جدید سندی نخواهید داشت.";
                    hesab = null;
                    return -1;
                }
            }

            // Integer division means 17 characters still pass and 18 or more fail. A root code is
            // 3 characters and each level adds 3, so 18 characters would be a sixth level.
            if (code.Length / 3 > 5)
            {
                _ErrorMessage = "امکان ایجاد کردن کد حساب بیشتر وجود ندارد." + System.Environment.NewLine + "گسترده ای موجود را به گروه های کوچکتر تفکیک کنید.";
                hesab = null;
                return -1;
            }

            // Including SpacialProperties loads the existing rows so that RemoveRange below can
            // delete them. When a row with this code exists, the call updates it instead of
            // inserting.
            HesabM temp = dataContext.Hesabs.Include(p => p.SpacialProperties).Where(p => p.Code == code).FirstOrDefault();

            if (temp == null)
            {
                // The new object stays Detached until it is added below, and that state marks it
                // as new.
                temp = new HesabM() { Code = code, HesabChilds = new ObservableCollection<HesabM>(), SpacialProperties = new ObservableCollection<HesabSpacialPropertyM>(), CanEdit = true, CanDelete = true };
            }

            // HiddenInSearch is set even on accounts with CanEdit false, while every other field
            // below needs CanEdit.
            temp.HiddenInSearch = _HiddenInSearch;

            if (temp.CanEdit)
            {
                temp.Parent = parent;
                temp.ParentID = parent?.ID;
                // Without a parent, the group comes from the first digit of the code, e.g. "305"
                // gives 3. A non-digit first character makes int.Parse throw outside the try
                // block.
                temp.GoruhSarfasl = (GoruhSarfasl)((parent != null) ? (int)parent.GoruhSarfasl : int.Parse(code.Substring(0, 1)));
                temp.MahaleErae = parent != null ? parent.MahaleErae : CommonMethods.ToMahaleErae((GoruhSarfasl)int.Parse(code.Substring(0, 1)));
                temp.Name = name.Trim();
                temp.Sahm = _Sahm;
                temp.CodeEghtesadi = _CodeEghtesadi;
                temp.PoorsantAfzayeshi = _PoorsantAfzayeshi;
                temp.Address = _Address;
                // A zero is stored as an empty string. Any other value is stored as the decimal's
                // ToString.
                temp.Mob = _Mob == 0 ? "" : _Mob.ToString();
                temp.Tel = _Tel == 0 ? "" : _Tel.ToString();
                // An unknown referrer code leaves Moaref and MoarefID null without an error.
                temp.Moaref = !string.IsNullOrWhiteSpace(codeMoaref) ? dataContext.Hesabs.Where(p => p.Code == codeMoaref).FirstOrDefault() : null;
                temp.MoarefID = temp.Moaref?.ID;
                temp.SaghfeEtebar = _SaghfeEtebar;
                temp.MahiatHesab = _MahiatHesab;
            }

            // A row found by the query above is tracked, so only a newly built object is Detached.
            // The opening-balance document is created only in that case.
            if (dataContext.Entry(temp).State == System.Data.Entity.EntityState.Detached)
            {
                dataContext.Hesabs.Add(temp);
                // When both amounts are nonzero, _Bedehi wins and _Bestani is ignored. For
                // example, 500 and 200 give Fee 500 with the new account on the debit side.
                if (_Bedehi != 0 || _Bestani != 0)
                {
                    var sanad = new SanadM()
                    {
                        DateShamsi = DateHelper.GetCurrentDateShamsi(),
                        FormType = FormTypeE.SanadDasti,
                        SanadType = TypeMojudiat.Sanad,
                        IsManual = false,
                        IsMovazeneh = true,
                        Details = new ObservableCollection<SanadDetailM>(),
                        Tozihat = "حساب " + temp.ToString() + " جدیدا ایجاد شده است " + (_Bedehi != 0 ? "بدهکار" : "بستانکار") + " می شود." + (string.IsNullOrWhiteSpace(_Tozihat) ? string.Empty : "بابت " + _Tozihat + ".")
                    };

                    // The counter line posts to this account on the opposite side with the same
                    // Fee, which keeps the document balanced as IsMovazeneh claims.
                    var hesabSermayehAvalDoreh = PublicMethods.FindHesabSarmayehAvalDoreh(dataContext);

                    var detail1 = new SanadDetailM()
                    {
                        Fee = (_Bedehi == 0 ? _Bestani : _Bedehi),
                        Hesab = temp,
                        IsBedehkar = (_Bedehi != 0 ? true : false),
                        Tozihat = string.Format("{0} {1}", (string.IsNullOrWhiteSpace(_Tozihat) ? string.Empty : "بابت " + _Tozihat + "."), (_Bedehi != 0 ? "حساب موصوف بدهکار شده است" : "حساب موصوف بستانکار شده است")),
                        Type = TypeMojudiat.None,
                        OrderID = 1
                    };

                    var detail2 = new SanadDetailM()
                    {
                        Fee = (_Bedehi == 0 ? _Bestani : _Bedehi),
                        Hesab = hesabSermayehAvalDoreh,
                        IsBedehkar = (_Bedehi == 0 ? true : false),
                        Tozihat = "حساب " + temp.ToString() + " در سال مالی جاری " + (_Bedehi != 0 ? "بدهکار" : "بستانکار") + " شده است.",
                        Type = TypeMojudiat.None,
                        OrderID = 1
                    };

                    // Whichever account carries the debit is added first and the credit line
                    // second.
                    sanad.Details.Add(detail1.IsBedehkar ? detail1 : detail2); // Order matters
                    sanad.Details.Add(detail1.IsBedehkar ? detail2 : detail1);
                    dataContext.Sanads.Add(sanad);
                }
            }
            else
            {
                // On update, all existing special property rows are deleted and rebuilt from the
                // input, so a property missing from the list is removed.
                dataContext.HesabSpacialProperties.RemoveRange(temp.SpacialProperties);
            }

            // Each item's Value.Key is the property type and Value.Value is n in the member name
            // "property{n}" read from _SpacialProperties. List types fill ListValueID, treating
            // Guid.Empty as null, and Number or String types fill Value. A missing member gives
            // null or an empty string.
            if (_AllHesabPropertyGUIDs != null)
            {
                foreach (var hesabPropertyGUID in _AllHesabPropertyGUIDs)
                {
                    HesabSpacialPropertyM tempSPM = new HesabSpacialPropertyM()
                    {
                        HesabPropertyItemID = hesabPropertyGUID.Key.ID,
                        ListValueID = (hesabPropertyGUID.Value.Key == PropertyTypeEnum.ListOfNumbers) || (hesabPropertyGUID.Value.Key == PropertyTypeEnum.ListOfStrings) ? ((_SpacialProperties.TryGetMember(string.Format("property{0}", hesabPropertyGUID.Value.Value), out object listProperty) == false) ? null : ((listProperty as HesabListPropertyItemM)?.ID == Guid.Empty ? null : (listProperty as HesabListPropertyItemM)?.ID)) : null,
                        Value = (hesabPropertyGUID.Value.Key == PropertyTypeEnum.Number) || (hesabPropertyGUID.Value.Key == PropertyTypeEnum.String) ? ((_SpacialProperties.TryGetMember(string.Format("property{0}", hesabPropertyGUID.Value.Value), out object valueProperty) == false) ? string.Empty : (valueProperty?.ToString() ?? string.Empty)) : string.Empty
                    };

                    // Items with neither a value nor a list selection are skipped, so no empty
                    // property rows are stored.
                    if (tempSPM.Value == string.Empty && tempSPM.ListValueID == null)
                        continue;

                    temp.SpacialProperties.Add(tempSPM);
                }
            }

            try
            {
                // The user's ID goes to SaveChanges, or 0 when there is no current user.
                dataContext.SaveChanges(_CurrentUser?.ID ?? 0);

                // The message reports the final code, which is the generated one when an insertion
                // position was given.
                _ErrorMessage = "حساب " + name.Trim() + " با کد " + code + " ثبت شدند.";
                hesab = temp;
                return 1;
            }
            catch (Exception ex)
            {
                // Pending changes on this context are discarded, and the exception message is
                // returned as the error message.
                dataContext.RejectChanges();
                _ErrorMessage = ex.Message;
                hesab = null;
                return -1;
            }
        }        
    }
}
