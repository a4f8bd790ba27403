/*
 * Computes price statistics for one item from its purchase and sale detail rows: latest purchase
 * cost, lowest, highest and quantity-weighted average purchase fee, and first, latest, lowest and
 * highest sale fee. Each method runs its own query on the given context, filtered by the item's
 * ID. First and latest are chosen by invoice date, then invoice header ID, then row ID. When no
 * rows match, every method returns 0.
 */
using System.Linq;
using DataAccessLib.Models;
using DataAccessLib;
using System.Data.Entity;

namespace LorviTra.BLL.Kala
{
    public partial class Helper
    {
        public decimal GetAkharinKharidKhales(DataContext _db,KalaM _Kala)
        {
            decimal do_return = 0;
            // Descending on all three keys, so ties on one date go to the most recently keyed
            // invoice and row.
            var FactorKharidDetailM = _db.BuyDetails.Where(kala => kala.KalaID == _Kala.ID).OrderByDescending(kala => kala.FactorTitle.DateShamsi).ThenByDescending(kala => kala.FactorTitleID).ThenByDescending(kala => kala.ID).FirstOrDefault();
            if(FactorKharidDetailM is FactorKharidDetailM)
            {
                // Returns FeeKardeksKala rather than the Fee field that the other purchase methods
                // use.
                do_return =(decimal) FactorKharidDetailM.FeeKardeksKala;
            }
            return do_return;
        }

        public decimal GetKamtarinKharid(DataContext _db, KalaM _Kala)
        {
            // DefaultIfEmpty(0) makes Min yield 0, not throw, for an item with no purchases.
            return _db.BuyDetails.Where(kala => kala.KalaID == _Kala.ID).Select(kala => kala.Fee).DefaultIfEmpty(0).Min();
        }

        public decimal GetBishtarinKharid(DataContext _db, KalaM _Kala)
        {
            return _db.BuyDetails.Where(kala => kala.KalaID == _Kala.ID).Select(kala => kala.Fee).DefaultIfEmpty(0).Max();
        }

        public decimal GetMianginKharid(DataContext _db, KalaM _Kala)
        {
            // Weighted by quantity: rows (fee 100, qty 2) and (fee 130, qty 1) give (200 + 130) /
            // 3 = 110. With no rows this is 0 / 1 = 0.
            return _db.BuyDetails.Where(kala => kala.KalaID == _Kala.ID).Select(kala => kala.Fee*kala.Qty).DefaultIfEmpty(0).Sum() / _db.BuyDetails.Where(kala => kala.KalaID == _Kala.ID).Select(kala => kala.Qty).DefaultIfEmpty(1).Sum();
        }

        public decimal GetAvalinForush(DataContext _db, KalaM _Kala)
        {
            decimal do_return = 0;
            // Ascending on the same three keys, so the oldest sale row comes first.
            var FactorForushDetailM = _db.SaleDetails.Where(kala => kala.KalaID == _Kala.ID).OrderBy(kala => kala.FactorTitle.DateShamsi).ThenBy(kala => kala.FactorTitleID).ThenBy(kala => kala.ID).FirstOrDefault();
            if (FactorForushDetailM is FactorForushDetailM)
            {
                do_return = FactorForushDetailM.Fee;
            }
            return do_return;
        }

        public decimal GetAkharinForush(DataContext _db, KalaM _Kala)
        {
            decimal do_return = 0;
            var FactorForushDetailM = _db.SaleDetails.Where(kala => kala.KalaID == _Kala.ID).OrderByDescending(kala => kala.FactorTitle.DateShamsi).ThenByDescending(kala => kala.FactorTitleID).ThenByDescending(kala => kala.ID).FirstOrDefault();
            if (FactorForushDetailM is FactorForushDetailM)
            {
                do_return = FactorForushDetailM.Fee;
            }
            return do_return;
        }
        public decimal GetKamtarinForush(DataContext _db, KalaM _Kala)
        {
            return _db.SaleDetails.Where(kala => kala.KalaID == _Kala.ID).Select(kala => kala.Fee).DefaultIfEmpty(0).Min();
        }

        public decimal GetBishtarinForush(DataContext _db, KalaM _Kala)
        {
            return _db.SaleDetails.Where(kala => kala.KalaID == _Kala.ID).Select(kala => kala.Fee).DefaultIfEmpty(0).Max();
        }
    }
}
