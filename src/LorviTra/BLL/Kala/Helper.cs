/*
 * Checks whether a goods record (KalaM) or a goods group can be removed by querying the
 * DataContext for rows that still refer to it. CanDeleteKala looks for the item's ID in eight
 * detail tables and builds a numbered, newline-separated message listing up to five referencing
 * title IDs per table. An empty message means deletion is allowed. CanDeleteGroupKala allows
 * deletion only when no Kalas row and no child GroupKalas row point at the group.
 */
using System;
using System.Linq;
using System.Windows;
using DataAccessLib;
using DataAccessLib.Models;

namespace LorviTra.BLL.Kala
{
    public partial class Helper
    {
        public bool CanDeleteKala(KalaM kala, DataContext _db, out string _Message)
        {
            // _Message starts empty so that the final comparison with "" reports whether any table
            // added a line.
            _Message = "";
            // number is incremented only when a line is written, so lines stay consecutive
            // whichever tables matched.
            int number = 1;

            // Each query takes at most six rows: five are shown, and the sixth only signals that
            // more exist. The queries run in a different order than the message lines below.
            var TitleIDForAnbar = _db.AnbarGardaniDetails.Where(i => i.KalaID == kala.ID).Take(6).Select(i => i.AnbarGardaniTitleID).ToList();
            var TitleIDForBargashtForoush = _db.BargashtAzForushDetails.Where(i => i.KalaID == kala.ID).Take(6).Select(i => i.BargashtAzForushTitleID).ToList();
            var TitleIDForBargashtKharid = _db.BargashtAzKharidDetails.Where(i => i.KalaID == kala.ID).Take(6).Select(i => i.BargashtAzKharidTitleID).ToList();
            var TitleIDForFactorForoush = _db.SaleDetails.Where(i => i.KalaID == kala.ID).Take(6).Select(i => i.FactorTitleID).ToList();
            var TitleIDForJabejaei = _db.JabejaiDetails.Where(i => i.KalaID == kala.ID).Take(6).Select(i => i.JabejaiTitleID).ToList();
            var TitleIDForKharidFactor = _db.BuyDetails.Where(i => i.KalaID == kala.ID).Take(6).Select(i => i.FactorTitleID).ToList();
            var TitleIDForTolid = _db.TolidDetails.Where(i => i.KalaID == kala.ID).Take(6).Select(i => i.TolidTitleID).ToList();
            var TitleIDForPishFactorForoush = _db.PishFactorForushDetails.Where(i => i.KalaID == kala.ID).Take(6).Select(i => i.FactorTitleID).ToList();

            // Example: with 7 referencing buy rows, the query returns 6, the line shows the first
            // 5 IDs joined by commas, and "..." is appended because 6 > 5. There is no Distinct,
            // so a title with several rows for this item repeats.
            if (TitleIDForKharidFactor.Count > 0)
                _Message += string.Format("{0}. در {1} فاکتور خرید استفاده شده است{2}\n", number++, string.Join(",", TitleIDForKharidFactor.Take(5)), TitleIDForKharidFactor.Count > 5 ? "..." : "");

            if (TitleIDForFactorForoush.Count > 0)
                _Message += string.Format("{0}. در {1} فاکتور فروش استفاده شده است{2}\n", number++, string.Join(",", TitleIDForFactorForoush.Take(5)), TitleIDForFactorForoush.Count > 5 ? "..." : "");

            if (TitleIDForBargashtKharid.Count > 0)
                _Message += string.Format("{0}. در {1} فاکتور برگشت از خرید استفاده شده است{2}\n", number++, string.Join(",", TitleIDForBargashtKharid.Take(5)), TitleIDForBargashtKharid.Count > 5 ? "..." : "");

            if (TitleIDForBargashtForoush.Count > 0)
                _Message += string.Format("{0}. در {1} فاکتور برگشت از فروش استفاده شده است{2}\n", number++, string.Join(",", TitleIDForBargashtForoush.Take(5)), TitleIDForBargashtForoush.Count > 5 ? "..." : "");

            if (TitleIDForAnbar.Count > 0)
                _Message += string.Format("{0}. در {1} حواله انبار استفاده شده است{2}\n", number++, string.Join(",", TitleIDForAnbar.Take(5)), TitleIDForAnbar.Count > 5 ? "..." : "");

            if (TitleIDForJabejaei.Count > 0)
                _Message += string.Format("{0}. در {1} جابجایی استفاده شده است{2}\n", number++, string.Join(",", TitleIDForJabejaei.Take(5)), TitleIDForJabejaei.Count > 5 ? "..." : "");

            if (TitleIDForTolid.Count > 0)
                _Message += string.Format("{0}. در {1} فرمول تولید استفاده شده است{2}\n", number++, string.Join(",", TitleIDForTolid.Take(5)), TitleIDForTolid.Count > 5 ? "..." : "");

            if (TitleIDForPishFactorForoush.Count > 0)
                _Message += string.Format("{0}. در {1} پیش فاکتور فروش استفاده شده است{2}\n", number++, string.Join(",", TitleIDForPishFactorForoush.Take(5)), TitleIDForPishFactorForoush.Count > 5 ? "..." : "");

            // Returns true only if no table matched; otherwise the caller reads _Message for the
            // reasons.
            return _Message == "";
        }

        public bool CanDeleteGroupKala(long _GroupKalaID, DataContext _db)
        {
            // Items directly in the group block deletion first; subgroups are counted only when
            // there are none.
            var _TedadKala = _db.Kalas.Where(i => i.GroupID == _GroupKalaID).Count();
            if (_TedadKala <= 0)
            {
                var _TedadSubGroup = _db.GroupKalas.Where(i => i.ParentID == _GroupKalaID).Count();
                // Only direct children are counted here.
                return _TedadSubGroup <= 0;
            }
            return false;
        }
    }

}
