/*
 * Sums quantity times fee over all sale detail rows whose KalaID equals the given item's ID.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System.Linq;

namespace LorviTra.BLL.Kala
{
    public partial class Helper
    {
        public decimal GetTotFeeForush(DataContext _db, KalaM _Kala)
        {
            // DefaultIfEmpty(0) gives a total of 0 when no sale rows match.
            return (
              from sale in _db.SaleDetails
              where sale.KalaID == _Kala.ID
              select sale.Qty * sale.Fee    //جمع  فروش ها با قیمت
           ).DefaultIfEmpty(0).Sum();
        }
    }
}
