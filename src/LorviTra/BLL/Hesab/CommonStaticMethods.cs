/*
 * Helpers over HesabM accounts and a DataContext. They build an account's name path by walking
 * Parent links, map three enums to fixed display labels, and match or look up accounts by fixed
 * codes. They also build per-account property lists. Both GetHesabSpacialProperties overloads
 * start from GetHesabsSpacialProperties: one merges the loaded items with a single account's
 * stored values, the other fills them from each item's defaults. Nothing is cached, so each call
 * runs its queries again.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace LorviTra.BLL.Hesab
{
    public static class CommonStaticMethods
    {
        /// <summary>
        /// Follows Parent links until one is null, collecting names from the given account upward.
        /// For example, C with parent B, whose parent is A, gives "A &gt; B &gt; C". Reassigning
        /// the parameter does not change the caller's reference.
        /// </summary>
        public static string GetHesabNameWithParentsNames(this HesabM Hesab, string Separator = " > ")
        {

            List<string> HesabNames = new List<string>();
            HesabNames.Add(Hesab.Name);

            while ((Hesab = Hesab.Parent) != null)
            {
                HesabNames.Add(Hesab.Name);
            }
            // The chain is reversed before joining, so the top account comes first. A single
            // account with no parent yields just its own name, with no separator.
            HesabNames.Reverse();
            return String.Join(Separator, HesabNames);
        }



        /// <summary>
        /// Each named member gets a fixed label; any other value, such as an integer cast to the
        /// enum, falls to the default label.
        /// </summary>
        public static string GetGoruhSarfaslString(this GoruhSarfasl _GoruhSarfasl)
        {
            switch (_GoruhSarfasl)
            {
                case GoruhSarfasl.DaraiJari:
                    return "گروه سرفصل دارایی جاری";
                case GoruhSarfasl.DaraiSabet:
                    return "گروه سرفصل دارایی ثابت";
                case GoruhSarfasl.BedehiJari:
                    return "گروه سرفصل بدهی جاری";
                case GoruhSarfasl.BedehiBolandModatVaZakhayer:
                    return "گروه سرفصل بدهی بلند مدت و ذخایر";
                case GoruhSarfasl.SarmayehVaHoghughSahebanSaham:

                    return "گروه سرفصل سرمایه و حقوق صاحبان سهام";
                case GoruhSarfasl.Daramad:
                    return "گروه سرفصل درامد";
                case GoruhSarfasl.GheymatTamamShode:
                    return "گروه سرفصل قیمت تمام شده";
                case GoruhSarfasl.Hazineh:
                    return "گروه سرفصل هزینه";
                case GoruhSarfasl.Entezami:
                    return "گروه سرفصل انتظامی";
                default:
                    return "گروه سرفصل تعیین نشده";
            }
        }
        /// <summary>
        /// None has its own label, distinct from the default one returned for unnamed values.
        /// </summary>
        public static string GetMahaleEraeString(this MahaleErae _MahaleErae)
        {
            switch (_MahaleErae)
            {
                case MahaleErae.Sud_o_Zian:
                    return "حساب سود و زیان اجرا شود";
                case MahaleErae.Taraznameh:
                    return "حساب تراز نامه اجرا شود";
                case MahaleErae.Taraznameh_Sud_o_Zian:
                    return "حساب های تراز و سود و زیان اجرا شوند";
                case MahaleErae.Surat_Gardesh_Vojuh_Naghd:
                    return "در صورت گردش وجوه نقد اجرا شود";
                case MahaleErae.Surat_Hesab_Sud_Anbashte:
                    return "در صورت حساب سود انباشته اجرا شود";

                case MahaleErae.None:
                    return "حساب پشتیبان";
                default:
                    return "اجرای حساب تعیین نشده";
            }
        }
        /// <summary>
        /// Values not listed here, including an undefined cast, return the default label.
        /// </summary>
        public static string GetMahiatHesabString(this MahiatHesab _MahiatHesab)
        {
            switch (_MahiatHesab)
            {
                case MahiatHesab.Bedehkar_Bestankar:
                    return "بدهکار و بستانکار دارد";
                case MahiatHesab.BeduneMandehBestankar:
                    return "بدون مانده و همیشه بستانکار است";
                case MahiatHesab.BeduneMandehBedehkar:
                    return "بدون مانده و همیشه بدهکار است";
                case MahiatHesab.Bedehkar:
                    return "همیشه بدهکار است";
                case MahiatHesab.Bestankar:
                    return "همیشه بستانکار است";

                default:
                    return "نوع حساب تعیین نشده";
            }
        }

        /// <summary>
        /// Matching uses exact string equality on Code, so a padded or differently written code
        /// does not match. Each Is method shares its code with a Find method below, so the two must
        /// change together.
        /// </summary>
        public static bool IsHesabHazinehHoghughBazaryab(this HesabM _Hesab)
        {
            return _Hesab.Code == "491017";
        }
        public static bool IsHesabHazinehHaml(this HesabM _Hesab)
        {
            return _Hesab.Code == "491018";
        }
        public static bool IsHesabDaramadHaml(this HesabM _Hesab)
        {
            return _Hesab.Code == "491019";
        }

        /// <summary>
        /// Returns null when no account has this code; if several do, the result is whichever row
        /// the query returns first.
        /// </summary>
        public static HesabM FindHesabHazinehHoghughBazaryab(this DataContext _db)
        {
            return _db.Hesabs.FirstOrDefault(A => A.Code == "491017");
        }

        public static HesabM FindHesabHazinehHaml(this DataContext _db)
        {
            return _db.Hesabs.FirstOrDefault(A => A.Code == "491018");
        }

        public static HesabM FindHesabDaramadHaml(this DataContext _db)
        {
            return _db.Hesabs.FirstOrDefault(A => A.Code == "491019");
        }


        /// <summary>
        /// Runs two queries: every property item, and the stored values for this account. It then
        /// left-joins them in memory. An item without a stored value still appears, with an empty
        /// string and Guid.Empty in place of its missing Value and ListValueID. An item with two
        /// stored rows appears twice. _Hesab must be non-null because its ID is read.
        /// </summary>
        public static List<HesabSpacialPropertyM> GetHesabSpacialProperties(HesabM _Hesab,DataContext _db)
        {
            var SubProperties = GetHesabsSpacialProperties(_db);

            var HesabSpacialPropertiesList = _db.HesabSpacialProperties.Where(A => A.HesabID == _Hesab.ID).ToList();
            return (from c in SubProperties
                    join o in HesabSpacialPropertiesList on c.ID equals o.HesabPropertyItemID into j
                    from p in j.DefaultIfEmpty()
                    select new { r1 = c, r3 = p })
                .OrderBy(a => a.r1.OrderIndex).Select(a => new HesabSpacialPropertyM()
                {
                    Hesab = _Hesab,
                    HesabPropertyItem = a.r1,
                    HesabPropertyItemID = a.r1.ID,
                    ListValue = a?.r3?.ListValue,
                    ListValueID = a?.r3?.ListValueID ?? Guid.Empty,
                    Value = a?.r3?.Value ?? String.Empty,
                }).ToList();


        }

        /// <summary>
        /// Include loads each item's Items in the same query, so callers can read them without
        /// further loading.
        /// </summary>
        public static List<DataAccessLib.Models.HesabPropertyItemM> GetHesabsSpacialProperties(DataContext _db)
        {
            return _db.HesabPropertyItems.Include(x => x.Items).OrderBy(x => x.OrderIndex).ToList();
        }

        /// <summary>
        /// Builds one entry per property item from its Default fields and leaves Hesab unset, so
        /// the list is not tied to any stored account.
        /// </summary>
        public static List<HesabSpacialPropertyM> GetHesabSpacialProperties (DataContext _db)
        {
            return GetHesabsSpacialProperties(_db).OrderBy(x => x.OrderIndex).Select(x => new HesabSpacialPropertyM() { HesabPropertyItem = x, HesabPropertyItemID = x.ID,ListValue=x.DefaultListValue,ListValueID=x.DefaultListValueID,Value=x.DefaultValue }).ToList();
        }
    }


}
