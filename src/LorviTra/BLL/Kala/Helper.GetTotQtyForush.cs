/*
 * Totals how much of one item has been sold, across regular sale lines and ForushKhatiKalaDetails
 * lines, optionally netting out returns. It returns a pair whose Key is the summed QtyBasteBandi
 * and whose Value is the summed Qty.
 */
using System.Collections.Generic;
using System.Linq;
using DataAccessLib.Models;

namespace LorviTra.BLL.Kala
{
	public partial class Helper
	{
		/// <summary>
		/// editableFactorID is left out of only one table: ForushKhatiKalaDetails when isKhati is
		/// true, SaleDetails otherwise.
		/// </summary>
		public KeyValuePair<decimal, decimal> GetTotQtyForush(DataAccessLib.DataContext _db, KalaM _Kala, bool isKhati, long editableFactorID = -1L, BarnamehDetailM barnamehDetailM = null, bool includeBargasht = false)
		{
			if (barnamehDetailM == null)
			{
				var val = from x in _db.SaleDetails
					where x.KalaID == _Kala.ID && (isKhati || x.FactorTitleID != editableFactorID)
					select new
					{
						x.Qty,
						x.QtyBasteBandi
					};
				// Lines whose title has IsBaygani set are never counted.
				var val2 = from x in _db.ForushKhatiKalaDetails
					where !x.ForushKhatiKalaTitle.IsBaygani && x.ForushKhatiKalaTitle.KalaID == _Kala.ID && (!isKhati || x.ForushKhatiKalaTitleID != editableFactorID)
					select new
					{
						x.Qty,
						x.QtyBasteBandi
					};
				if (includeBargasht)
				{
					// Return lines are negated and appended to the SaleDetails sequence, so the
					// sums subtract them.
					val = val.Concat(from x in _db.BargashtAzForushDetails
						where x.KalaID == _Kala.ID
						select new
						{
							Qty = -x.Qty,
							QtyBasteBandi = -x.QtyBasteBandi
						});
				}
				// DefaultIfEmpty(0) makes an empty set sum to 0. For example, sales of 10,
				// ForushKhatiKalaDetails of 5 and a return of 3 give a Value of 12.
				decimal item = val.Select(x => x.QtyBasteBandi).DefaultIfEmpty(0m).Sum();
				return new KeyValuePair<decimal, decimal>(item + val2.Select(x => x.QtyBasteBandi).DefaultIfEmpty(0m).Sum(), val.Select(x => x.Qty).DefaultIfEmpty(0m).Sum() + val2.Select(x => x.Qty).DefaultIfEmpty(0m).Sum());
			}
			// Each table is limited to rows tied to barnamehDetailM.ID through its own link
			// column.
			var val3 = from x in _db.SaleDetails
				where x.KalaID == _Kala.ID && (isKhati || x.FactorTitleID != editableFactorID) && x.RelatedBarnamehDetailID == (long?)barnamehDetailM.ID
				select new
				{
					x.Qty,
					x.QtyBasteBandi
				};
			var val4 = from x in _db.ForushKhatiKalaDetails
				where !x.ForushKhatiKalaTitle.IsBaygani && x.ForushKhatiKalaTitle.KalaID == _Kala.ID && (!isKhati || x.ForushKhatiKalaTitleID != editableFactorID) && x.ForushKhatiKalaTitle.BarnamehDetailID == (long?)barnamehDetailM.ID
				select new
				{
					x.Qty,
					x.QtyBasteBandi
				};
			if (includeBargasht)
			{
				val3 = val3.Concat(from x in _db.BargashtAzForushDetails
					where x.KalaID == _Kala.ID && x.RelatedBarnamehDetailID == (long?)barnamehDetailM.ID
					select new
					{
						Qty = -x.Qty,
						QtyBasteBandi = -x.QtyBasteBandi
					});
			}
			decimal item2 = val3.Select(x => x.QtyBasteBandi).DefaultIfEmpty(0m).Sum();
			return new KeyValuePair<decimal, decimal>(item2 + val4.Select(x => x.QtyBasteBandi).DefaultIfEmpty(0m).Sum(), val3.Select(x => x.Qty).DefaultIfEmpty(0m).Sum() + val4.Select(x => x.Qty).DefaultIfEmpty(0m).Sum());
		}
	}
}
