using LorviTra.Models;
using LorviTra.Models.ReportModels;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.Kala
{
	public partial class Helper
	{
		/// <summary>
		/// Applies _RepairFormula to the snapshot dated _DateMiladiFactor, once for the warehouse
		/// row and once for the overall row (AnbarID null). Changes are only staged in _db; the
		/// caller must save. Always returns false.
		/// </summary>
		public bool RepairKala_Last_Mojudi_ArzeshRiali_WithoutSave(DataContext _db, string _DateShamsi, DateTime _DateMiladiFactor, long _KalaID, long _AnbarID, Action<MojudiKalaInfoM> _RepairFormula = null)
		{
			// هم تاریخ با فعلی کالا رو پیدا می کنیم
			_db.KalaMojudiInfos.Where(x => x.KalaID == _KalaID && x.AnbarID == _AnbarID && x.DateMiladi == _DateMiladiFactor).Load();
			// Reads from Local after Load so that a row already added in this context but not yet
			// saved is found, and a second row for the same date is not created.
			var _RowToRepair = _db.KalaMojudiInfos.Local.FirstOrDefault(x => x.KalaID == _KalaID && x.AnbarID == _AnbarID && x.DateMiladi == _DateMiladiFactor);
			if (_RowToRepair == null)
			{
				// آخرین تاریخ مجودی قبلی موجود که قبل از تاریخ فعلی می باشد را پیدا می کنیم
				// وگرنه تاریخ ابتدائی مجودی آغاز می شود و جدولی جدید ساخته می شود
				var _DB_Last_Row = _db.KalaMojudiInfos
				.Where(x => x.KalaID == _KalaID && x.AnbarID == _AnbarID && x.DateMiladi < _DateMiladiFactor)
				.OrderByDescending(x => x.DateMiladi)
				.AsNoTracking().FirstOrDefault() ?? new MojudiKalaInfoM() { AnbarID = _AnbarID, KalaID = _KalaID, ArzeshRiali = 0, Mojudi = 0 };
				// اگرموجود نبود یک جدول جدید تاریخ ایجاد می شود
				{
					// The earlier snapshot was read with AsNoTracking, so giving it a new ID and
					// adding it inserts a copy that starts from the previous balance. The source
					// row stays unchanged.
					_RowToRepair = _DB_Last_Row;
					_RowToRepair.ID = Guid.NewGuid();
					_RowToRepair.DateMiladi = _DateMiladiFactor;
					_RowToRepair.DateShamsi = _DateShamsi;
					_db.KalaMojudiInfos.Add(_RowToRepair);
				}
			}
			// The warehouse row keeps IgnoreBrokerSignal false and the overall row sets it true,
			// so only the warehouse-level change is left unflagged.
			_RowToRepair.IgnoreBrokerSignal = false;
			_RepairFormula?.Invoke(_RowToRepair);

			// جدول کاردک کلی کالا نیز به روز رسانی می شود
			_db.KalaMojudiInfos.Where(x => x.KalaID == _KalaID && x.AnbarID == null && x.DateMiladi == _DateMiladiFactor).Load();
			_RowToRepair = _db.KalaMojudiInfos.Local.FirstOrDefault(x => x.KalaID == _KalaID && x.AnbarID == null && x.DateMiladi == _DateMiladiFactor);
			if (_RowToRepair == null)
			{
				// آخرین تاریخ مجودی قبلی موجود که قبل از تاریخ فعلی می باشد را پیدا می کنیم
				// وگرنه تاریخ ابتدائی مجودی آغاز می شود و جدولی جدید ساخته می شود
				var _DB_Last_Row = _db.KalaMojudiInfos
				.Where(x => x.KalaID == _KalaID && x.AnbarID == null && x.DateMiladi < _DateMiladiFactor)
				.OrderByDescending(x => x.DateMiladi)
				.AsNoTracking().FirstOrDefault() ?? new MojudiKalaInfoM() { KalaID = _KalaID, ArzeshRiali = 0, Mojudi = 0 };
				// اگرموجود نبود یک جدول جدید تاریخ ایجاد می شود
				{
					_RowToRepair = _DB_Last_Row;
					_RowToRepair.ID = Guid.NewGuid();
					_RowToRepair.DateMiladi = _DateMiladiFactor;
					_RowToRepair.DateShamsi = _DateShamsi;
					_db.KalaMojudiInfos.Add(_RowToRepair);
				}
			}
			// The overall row is always updated, because every invoice touches at least one
			// warehouse.
			_RowToRepair.IgnoreBrokerSignal = true;
			_RepairFormula?.Invoke(_RowToRepair);
			// کاردک کلی همیشه حتما به روز رسانی می شود
			// چون فاکتور حداقل وارد یک دپو می شود
			return false;
		}


		/// <summary>
		/// برای دریافت جزییات کاردکس کالا برای یک کالای خاص
		/// </summary>
		/// <param name="_SumVorudGhabli">حجم ورودی قبل از تاریخ درخواست</param>
		/// <param name="_SumKhorujGhabli">حجم خروجی قبل از تاریخ درخواست</param>
		/// <param name="_Condition">شرط ادامه حلقه چرخه روی نتایج</param>
		public IEnumerable<KardeksKalaDetailM> GetKardeksDetailOfKala(DataContext _db, KalaM _Kala, IEnumerable<long> _AnbarIDs, KardeksKalaComplexColumnInfoM _SumVorudGhabli, KardeksKalaComplexColumnInfoM _SumKhorujGhabli, out long _TotalRowCounts, Func<KardeksKalaDetailM, bool> _Condition, Func<KardeksKalaDetailM, bool>
			_PreCondition = null)
		{
			// اگر شرط پایانی چرخه موجود باشد پس نیازمند محدویت نتایج هستیم
			// در غیر این صورت می توان محدودیت سطر های برگشتی را دریافت نکرد

			// لیست فاکتورهائی که کالای مورد نظر را پشتیبانی می کنند 
			var _ResultsList = GetKalaVorudAndKhorujWithoutCalc(_db, new List<long>() { _Kala.ID }, _AnbarIDs
				, null, true, true, true, true, true, true, true, true, true, true, "", "", SortDirectionE.Ascending, _PreCondition).ToList();
			// This counts every movement row, including rows past the _Condition cut-off.
			_TotalRowCounts = _ResultsList.LongCount();
			// The opening average fee is the net prior value divided by the net prior quantity.
			// For example, (1000 - 400) / (10 - 4) = 100. A net quantity of zero gives a fee of 0
			// instead of a division by zero.
			KardeksKalaComplexColumnInfoM _Mojudi = new KardeksKalaComplexColumnInfoM()
			{
				Qty = _SumVorudGhabli.Qty - _SumKhorujGhabli.Qty,
				Fee = (_SumVorudGhabli.Qty - _SumKhorujGhabli.Qty) == 0 ? 0 : (_SumVorudGhabli.Total - _SumKhorujGhabli.Total) / (_SumVorudGhabli.Qty - _SumKhorujGhabli.Qty)
			};
			decimal _TotalMojudiRiali;

			// با تمام ردیف فاکتور های مورد نظر کار داریم چون نیاز است برای موجودی دریافت فاکتور مورد نظر

			// چون نیاز است برای محاسبه میانگین موجودی نهایی، به تمام موجودی حجم و مبلغ قرار دادی نیاز داریم
			foreach (var item in (_Condition == null ? _ResultsList : _ResultsList.Take(_ResultsList.FindLastIndex(x => _Condition(x)) + 1)))
			{
				_TotalMojudiRiali = _Mojudi.Total; // فقط جهت خلاصه نویسی در عبارت بعدی

				// اگر ورود باشد با فی میانگین موجودی
				if (item.IsVorud)
				{
					// جهت اینکه مبلغ با تمام ارقام اعشاری محاسبه شود
					// چون کسر و نمایش تا ۳ رقم اعشاری وجود دارد
					_Mojudi.Fee = _Mojudi.Qty <= 0 ? item.Vorud.Fee : (_TotalMojudiRiali + item.Vorud.Total) / (_Mojudi.Qty + item.Vorud.Qty);
					_Mojudi.Qty += item.Vorud.Qty;
				}
				else
				{
					//محاسبه مبلغ خروجی با فی میانگین موجودی سطر فعلی
					item.Khoruj.Fee = _Mojudi.Fee;
					_Mojudi.Qty -= item.Khoruj.Qty;
				}
				item.Mojudi = new KardeksKalaComplexColumnInfoM() { Qty = _Mojudi.Qty, Fee = _Mojudi.Fee };
			}

			// فقط نتایجی که مورد نظر ما می باشد
			if (_Condition != null)
				return _ResultsList.Skip(_ResultsList.FindIndex(x => (x.IsVorud ? x.Vorud.Qty : x.Khoruj.Qty) >= 0)).Take(_ResultsList.FindLastIndex(x => _Condition(x)) - _ResultsList.FindIndex(x => (x.IsVorud ? x.Vorud.Qty : x.Khoruj.Qty) >= 0) + 1).ToList();

			return _ResultsList;
		}


		/// <summary>
		/// Returns the fee of the earliest purchase line, ordered by invoice date, then invoice id,
		/// then line id. If the item has no purchases, it returns 0.
		/// </summary>
		public decimal GetAvalinKharid(DataContext _db, KalaM _Kala)
		{
			return _db.BuyDetails.Where(x => x.KalaID == _Kala.ID)
				.OrderBy(x => x.FactorTitle.DateShamsi)
				.ThenBy(x => x.FactorTitleID).ThenBy(x => x.ID).FirstOrDefault()?.Fee ?? 0;
		}

		/// <summary>
		/// Uses the same ordering reversed to give the latest purchase fee, or 0 if there are no
		/// purchases.
		/// </summary>
		public decimal GetAkharinKharid(DataContext _db, KalaM _Kala)
		{
			return _db.BuyDetails.Where(x => x.KalaID == _Kala.ID).
				OrderByDescending(x => x.FactorTitle.DateShamsi)
				.ThenByDescending(x => x.FactorTitleID).ThenByDescending(x => x.ID).FirstOrDefault()?.Fee ?? 0;
		}
	}
}
