/*
 * Totals one item's outgoing rows by taking the combined incoming and outgoing rows from
 * GetKalaVorudAndKhorujWithoutCalc and keeping those whose IsVorud is false. Both methods make the
 * identical call with the same flags, so quantity and amount totals come from the same filtered
 * rows.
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
        /// <summary>
        /// Reads _Kala.ID, so _Kala must not be null; the store list and date strings are passed on
        /// unchanged.
        /// </summary>
        public decimal GetTotQtyKhoruj(DataContext _db, KalaM _Kala, IEnumerable<long> _AnbarIDs = null, string _FromDate = "", string _ToDate = "")
        {
            // DefaultIfEmpty(0) makes the sum 0 when nothing is outgoing; rows with quantities 3
            // and 2 give 5.
            return GetKalaVorudAndKhorujWithoutCalc(_db, new System.Collections.Generic.List<long> { _Kala.ID }, _AnbarIDs, null, false, true, true, false, true, true, true, true, true, true, _FromDate, _ToDate, SortDirectionE.Ascending, null).Where(g1 => g1.IsVorud == false)
                                                  .Select(g1 => g1.Khoruj.Qty).DefaultIfEmpty(0).Sum();
        }
        /// <summary>
        /// Rows with fee 10 and quantity 3 and fee 4 and quantity 2 total 30 + 8 = 38.
        /// </summary>
        public decimal GetTotFeeKhoruj(DataContext _db, KalaM _Kala, IEnumerable<long> _AnbarIDs = null, string _FromDate = "", string _ToDate = "")
        {
            // This adds each outgoing row's amount, its quantity times its fee.
            return GetKalaVorudAndKhorujWithoutCalc(_db, new System.Collections.Generic.List<long> { _Kala.ID }, _AnbarIDs, null, false, true, true, false, true, true, true, true, true, true, _FromDate, _ToDate, SortDirectionE.Ascending, null).Where(g1 => g1.IsVorud == false)
                                                                      .Select(g1 => g1.Khoruj.Fee * g1.Khoruj.Qty).DefaultIfEmpty(0).Sum();
        }
    }
}
