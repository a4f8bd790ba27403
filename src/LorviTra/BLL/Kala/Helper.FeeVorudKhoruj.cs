/*
 * Computes single price figures for one item from three sources. It takes quantity-weighted sums
 * and averages over the SaleDetails and BuyDetails rows. From the rows that
 * GetKalaVorudAndKhorujWithoutCalc returns for that item, it takes first, last, smallest, largest
 * and weighted-average fees. Each kardex-based method asks that builder for the item's ID alone
 * with the same fixed arguments, keeps only rows whose Vorud or Khoruj quantity is nonzero, and
 * reduces them to one decimal. No state is shared; every method queries the given DataContext
 * afresh and returns 0 when no matching row exists.
 */
using LorviTra.Models;
using LorviTra.Models.ReportModels;
using DataAccessLib;
using DataAccessLib.Models;
using System.Collections.Generic;
using System.Linq;

namespace LorviTra.BLL.Kala
{
    public partial class Helper
    {
        #region روش 1

        /// <summary>
        /// Returns the quantity-weighted average sale fee of the item: the sum of Fee times Qty
        /// over its SaleDetails rows divided by the sum of their Qty. For rows (Fee 10, Qty 2) and
        /// (Fee 20, Qty 1), that is 40 / 3, about 13.33.
        /// </summary>
        public decimal GetMianginForush(DataContext _db, KalaM _Kala)
        {
            decimal TotMablaghForush = _db.SaleDetails.Where(x => x.KalaID == _Kala.ID).Select(x => (decimal?)(x.Fee * x.Qty)).DefaultIfEmpty(0).Sum() ?? 0;
            // The quantity falls back to 1 when the item has no sale rows, so the division then
            // gives 0 / 1 = 0.
            decimal TotTedadForush = _db.SaleDetails.Where(x => x.KalaID == _Kala.ID).Select(x => (decimal?)(x.Qty)).DefaultIfEmpty(1).Sum() ?? 0;

            return TotMablaghForush / TotTedadForush;
        }

        #endregion روش 1

        #region روش 2

        /// <summary>
        /// Returns the Vorud fee of the first row, in the ascending order of the kardex builder,
        /// whose Vorud quantity is nonzero. Rows with a zero Vorud quantity are skipped, and 0 is
        /// returned when no row qualifies.
        /// </summary>
        public decimal GetAvalinVorud(DataContext _db, KalaM _Kala)
        {
            var _Kardex = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Ascending).
                Where(x => x.Vorud.Qty != 0).
                Select(x => new KardeksKalaComplexColumnInfoM
                {
                    Fee = ((decimal?)x.Vorud.Fee) ?? 0m,
                }).FirstOrDefault();


            return _Kardex?.Fee ?? 0m;
        }

        #endregion روش 2

        #region روش 3

        /// <summary>
        /// Works like GetAvalinVorud, but the builder is sorted descending, so FirstOrDefault picks
        /// the qualifying row that comes last in ascending order.
        /// </summary>
        public decimal GetAkharinVorud(DataContext _db, KalaM _Kala)
        {
            var _Kardex = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Descending).
                Where(x => x.Vorud.Qty != 0).
                Select(x => new KardeksKalaComplexColumnInfoM
                {
                    Fee = ((decimal?)x.Vorud.Fee) ?? 0m,
                }).FirstOrDefault();


            return _Kardex?.Fee ?? 0m;
        }

        #endregion روش 3

        #region روش 4

        /// <summary>
        /// Smallest Vorud fee among rows with a nonzero Vorud quantity. DefaultIfEmpty adds a
        /// single 0 only when no row qualifies, so the result is then 0; it never pulls down the
        /// minimum of real rows.
        /// </summary>
        public decimal GetKamtarinVorud(DataContext _db, KalaM _Kala)
        {
            var _Kardex = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Ascending).
                Where(x => x.Vorud.Qty != 0).
                Select(x => x.Vorud.Fee).
                DefaultIfEmpty().
                Min();

            return _Kardex;
        }

        #endregion روش 4

        #region روش 5

        /// <summary>
        /// Largest Vorud fee among rows with a nonzero Vorud quantity, or 0 when none qualify. The
        /// ascending sort has no effect on the maximum.
        /// </summary>
        public decimal GetBishtarinVorud(DataContext _db, KalaM _Kala)
        {
            var _Kardex = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Ascending).
                Where(x => x.Vorud.Qty != 0).
                Select(x => x.Vorud.Fee).
                DefaultIfEmpty().
                Max();

            return _Kardex;
        }

        #endregion روش 5

        #region روش 6

        public decimal GetMianginVorud(DataContext _db, KalaM _Kala)
        {
            // Sum of fee times quantity over the qualifying rows; the builder runs once here and
            // again for the quantity below. For rows (Fee 5, Qty 4) and (Fee 8, Qty 1), this is 28
            // and the quantity is 5, giving 5.6.
            decimal TotMablaghVorud = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Ascending).
                Where(x => x.Vorud.Qty != 0).
                Select(x => (decimal?)(x.Vorud.Fee * x.Vorud.Qty)).
                DefaultIfEmpty().
                Sum() ?? 0;

            decimal TotTedadVorud = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Ascending).
                Where(x => x.Vorud.Qty != 0).
                Select(x => (decimal?)(x.Vorud.Qty)).
                DefaultIfEmpty(1).
                Sum() ?? 1;

            // With no incoming rows, the sum is 0 and the count falls back to 1, so the result is
            // 0. Otherwise it is the sum of the row amounts divided by the total incoming quantity.
            return TotMablaghVorud / TotTedadVorud;
        }

        #endregion روش 6

        #region روش 7

        /// <summary>
        /// Mirrors GetAvalinVorud on the Khoruj side: it returns the Khoruj fee of the first row in
        /// ascending order with a nonzero Khoruj quantity, or 0.
        /// </summary>
        public decimal GetAvalinKhoruj(DataContext _db, KalaM _Kala)
        {
            var _Kardex = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Ascending).
                Where(x => x.Khoruj.Qty != 0).
                Select(x => new KardeksKalaComplexColumnInfoM
                {
                    Fee = ((decimal?)x.Khoruj.Fee) ?? 0m,
                }).FirstOrDefault();


            return _Kardex?.Fee ?? 0m;
        }

        #endregion روش 7

        #region روش 8

        /// <summary>
        /// Khoruj fee of the first row from the descending builder with a nonzero Khoruj quantity,
        /// that is, the last such row in ascending order; 0 when none qualifies.
        /// </summary>
        public decimal GetAkharinKhoruj(DataContext _db, KalaM _Kala)
        {
            var _Kardex = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Descending).
                Where(x => x.Khoruj.Qty != 0).
                Select(x => new KardeksKalaComplexColumnInfoM
                {
                    Fee = ((decimal?)x.Khoruj.Fee) ?? 0m,
                }).FirstOrDefault();


            return _Kardex?.Fee ?? 0m;
        }

        #endregion روش 8

        #region روش 9

        /// <summary>
        /// Smallest Khoruj fee among rows with a nonzero Khoruj quantity, or 0 when no row
        /// qualifies.
        /// </summary>
        public decimal GetKamtarinKhoruj(DataContext _db, KalaM _Kala)
        {
            var _Kardex = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Ascending).
                Where(x => x.Khoruj.Qty != 0).
                Select(x => x.Khoruj.Fee).
                DefaultIfEmpty().
                Min();

            return _Kardex;
        }

        #endregion روش 9

        #region روش 10

        /// <summary>
        /// Largest Khoruj fee among rows with a nonzero Khoruj quantity, or 0 when no row
        /// qualifies.
        /// </summary>
        public decimal GetBishtarinKhoruj(DataContext _db, KalaM _Kala)
        {
            var _Kardex = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Ascending).
                Where(x => x.Khoruj.Qty != 0).
                Select(x => x.Khoruj.Fee).
                DefaultIfEmpty().
                Max();

            return _Kardex;
        }

        #endregion روش 10

        #region روش 11

        /// <summary>
        /// Quantity-weighted average Khoruj fee, computed the same way as GetMianginVorud. Here the
        /// locals named TotMablaghVorud and TotTedadVorud hold the Khoruj amount and quantity.
        /// </summary>
        public decimal GetMianginKhoruj(DataContext _db, KalaM _Kala)
        {
            decimal TotMablaghVorud = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Ascending).
                Where(x => x.Khoruj.Qty != 0).
                Select(x => (decimal?)(x.Khoruj.Fee * x.Khoruj.Qty)).
                DefaultIfEmpty().
                Sum() ?? 0;

            // Falls back to 1 when no row has a nonzero Khoruj quantity, so the method then
            // returns 0 / 1 = 0.
            decimal TotTedadVorud = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long> { _Kala.ID }, null, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Ascending).
                Where(x => x.Khoruj.Qty != 0).
                Select(x => (decimal?)(x.Khoruj.Qty)).
                DefaultIfEmpty(1).
                Sum() ?? 1;

            return TotMablaghVorud / TotTedadVorud;
        }

        #endregion روش 11

        #region میانگین خرید

        /// <summary>
        /// Total bought quantity of the item across its BuyDetails rows, or 0 when it has none.
        /// </summary>
        public decimal GetTotQtyKharid(DataContext _db, KalaM _Kala)
        {
            return _db.BuyDetails.Where(x => x.KalaID == _Kala.ID).Select(x => x.Qty).DefaultIfEmpty(0).Sum();
        }

        /// <summary>
        /// Total bought amount, the sum of Qty times Fee per BuyDetails row, or 0 with no rows.
        /// Divided by GetTotQtyKharid, it gives the quantity-weighted buy fee; for example, rows
        /// (Qty 3, Fee 10) and (Qty 1, Fee 14) give 44 / 4 = 11.
        /// </summary>
        public decimal GetTotFeeKharid(DataContext _db, KalaM _Kala)
        {
            return _db.BuyDetails.Where(x => x.KalaID == _Kala.ID).Select(x => (x.Qty * x.Fee)).DefaultIfEmpty(0).Sum();
        }

        #endregion میانگین خرید
    }
}
