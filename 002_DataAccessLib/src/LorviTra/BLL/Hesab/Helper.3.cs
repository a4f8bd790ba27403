using DataAccessLib;
using DataAccessLib.Models;
using LorviTra.Models;
using System.ComponentModel;
using System.Linq;

namespace LorviTra.BLL.Hesab

{
    public partial class Helper
    {
		/// <summary>
		/// تاریخچه فروش یا خرید با حساب مشخص می کند
		/// </summary>
		/// <param name="_SumBedehiGhabl">جمع مانده بدهکار قبل از تعداد رکورد مورد نظر</param>
		/// <param name="_SumBestaniGhabli">جمع مانده بستانکار قبل از تعداد رکورد مورد نظر</param>
		/// <param name="_IsPoorsantForushInDetails">آیا پرسنت فروش در خروجی قرار بگیرد</param>
		/// <param name="_IsPoorsantBargashtAzForushInDetails">آیا پرسنت برگشت از فروش در خروجی قرار بگیرد</param>
		/// <param name="_TotalRowCounts">تعداد کل رکورد ها با سایر شرط ها ذخیره می شود</param>
		/// <param name="_SkipCount">عدم در نظر گرفتن تعدادی رکورد از ابتدا. در صورت منفی بودن مقدار پارامتر بر اساس اولین رکورد بطور خودکار صفحه بندی محاسبه می شود</param>
		/// <param name="_TopRecords">تعداد  رکوردی که باید بعد از عدم در نظر گیفتن تعدادی رکورد مشخص شود</param>
		/// <param name="__BeduneMovaghat">قطعی</param>
		/// <param name="__BeduneEftetahieh">بدون سند افتتاحیه</param>
		public System.Collections.Generic.List<LorviTra.Models.KardeksDetailM> GetKardeksDetailOfHesab(DataAccessLib.DataContext _db, DataAccessLib.Models.HesabM hesab, out decimal _SumBedehiGhabl, out decimal _SumBestaniGhabli, out long _TotalRowCounts, int _SkipCount = 0, int _TopRecords = -1, bool _IsPoorsantForushInDetails = false, bool _IsPoorsantBargashtAzForushInDetails = false, bool _IsBuyInDetails = false, bool _IsSaleInDetails = false, bool _IsDaryaftInDetails = false, bool _IsPardakhtInDetails = false, bool _IsManualSanadInDetails = false, bool _IsBargashtAzForushInDetails = false, bool _IsBargashtAzKharidInDetails = false, bool _IsAnbarGardaniInDetails = false, bool _IsKosuratBarnamehInDetails = false, bool __BeduneEftetahieh = false, bool __BeduneMovaghat = false, bool __BeduneEkhtetamieh = false, BackgroundWorker bw = null)
		{
			System.Func<LorviTra.Models.KardeksDetailM, bool> SanadFilter = null;
			// The filter is built only when at least one exclusion flag is set; otherwise null is
			// passed on. A row with no Sanad_ID never matches any branch.
			if (__BeduneEkhtetamieh || __BeduneEftetahieh || __BeduneMovaghat)
				SanadFilter = i => (__BeduneEkhtetamieh && i.Sanad_ID.HasValue && i.Sanad.NoeSanad == 94) || (__BeduneMovaghat && i.Sanad_ID.HasValue && i.Sanad.HaveErja == false) || (__BeduneEftetahieh && i.Sanad_ID.HasValue && i.Sanad.NoeSanad == 90);
			// The whole result is materialised here so it can be counted and then sliced more than
			// once.
			var DetailedKardex = GetKardeksDetailOfHesab(_db, new System.Collections.Generic.List<long> { hesab.ID }, _IsPoorsantForushInDetails, _IsPoorsantBargashtAzForushInDetails, _IsBuyInDetails, _IsSaleInDetails, _IsDaryaftInDetails, _IsPardakhtInDetails, _IsManualSanadInDetails, _IsBargashtAzForushInDetails, _IsBargashtAzKharidInDetails, _IsAnbarGardaniInDetails, _IsKosuratBarnamehInDetails, ListSortDirection.Ascending, out _SumBedehiGhabl, out _SumBestaniGhabli, "", "", SanadFilter).ToList();
			_TotalRowCounts = DetailedKardex.LongCount();

			if (_SkipCount < 0)
				_SkipCount = (int) System.Math.Abs(_TotalRowCounts / _TopRecords) * _TopRecords;
			// On cancellation the result is an empty list with zero balances, while
			// _TotalRowCounts keeps the full count.
			if (bw?.CancellationPending == true)
			{
				_SumBedehiGhabl = _SumBestaniGhabli = 0;
				return DetailedKardex.Take(0).ToList();
			}
			// The first page has nothing carried over, so both balances are reset.
			if (_SkipCount == 0)				
				_SumBestaniGhabli = _SumBedehiGhabl = 0;
			else
			{		
				// Steps back one page at a time while the start lies at or past the end. For
				// example, with 40 rows, 20 per page and a skip of 40, the start becomes 20.
				while (_SkipCount >= _TotalRowCounts) // when over range page number
				    _SkipCount -= _TopRecords;
				// Cancellation is checked again after the page adjustment, before the summing work
				// starts.
				if (bw?.CancellationPending == true)
				{
					_SumBedehiGhabl = _SumBestaniGhabli = 0;
					return DetailedKardex.Take(0).ToList();
				}
				// Rows before the page whose running SumBedehiGhabl is positive are added up as
				// the carried debit.
				_SumBedehiGhabl = DetailedKardex.Take(_SkipCount)
					.Where(R => R.SumBedehiGhabl > 0)
					.Select(R => R.SumBedehiGhabl)
					.DefaultIfEmpty(0).Sum();
				// Rows whose running value is zero or negative go to the carried credit, which
				// keeps its negative sign.
				_SumBestaniGhabli = DetailedKardex.Take(_SkipCount)
					.Where(R => R.SumBedehiGhabl <= 0)
					.Select(R => R.SumBedehiGhabl)
					.DefaultIfEmpty(0).Sum();
			}
			/*۲- حذف تعدادی رکورد بدون محاسبه قبلی و رکورد هایی که نیاز  نداریم*/
			if (_TopRecords == -1)
				return DetailedKardex.Skip(_SkipCount).ToList();
			return DetailedKardex.Skip(_SkipCount).Take(_TopRecords).ToList();
		}

		/// <summary>
		/// تاریخچه فروش یا خرید با حساب مشخص می کند
		/// </summary>
		/// <param name="_Condition">شرط کلی رکورد مربوط به کاردکس</param>
		public System.Collections.Generic.IEnumerable<LorviTra.Models.KardeksDetailM> GetKardeksDetailOfHesab(DataAccessLib.DataContext _db, DataAccessLib.Models.HesabM hesab, out decimal _SumBedehiGhabl, out decimal _SumBestaniGhabli, out long _TotalRowCounts, System.Func<LorviTra.Models.KardeksDetailM, bool> _Condition, bool _IsPoorsantForushInDetails = false, bool _IsPoorsantBargashtAzForushInDetails = false, bool _IsBuyInDetails = false, bool _IsSaleInDetails = false, bool _IsDaryaftInDetails = false, bool _IsPardakhtInDetails = false, bool _IsManualSanadInDetails = false, bool _IsBargashtAzForushInDetails = false, bool _IsBargashtAzKharidInDetails = false, bool _IsAnbarGardaniInDetails = false, bool _IsKosuratBarnamehInDetails = false)
		{
			// The balances this call returns are overwritten below from the rows that come before
			// the first match.
			System.Collections.Generic.List<LorviTra.Models.KardeksDetailM> DetailedKardex = GetKardeksDetailOfHesab(_db, new System.Collections.Generic.List<long> { hesab.ID }, _IsPoorsantForushInDetails, _IsPoorsantBargashtAzForushInDetails, _IsBuyInDetails, _IsSaleInDetails, _IsDaryaftInDetails, _IsPardakhtInDetails, _IsManualSanadInDetails, _IsBargashtAzForushInDetails, _IsBargashtAzKharidInDetails, _IsAnbarGardaniInDetails, _IsKosuratBarnamehInDetails, ListSortDirection.Ascending, out _SumBedehiGhabl, out _SumBestaniGhabli, "", "", (System.Func<LorviTra.Models.KardeksDetailM, bool>)null).ToList();
			_TotalRowCounts = DetailedKardex.LongCount();
			// FindIndex gives -1 when no row matches, and Take(-1) yields nothing, so both
			// carried-over sums come out as 0 in that case.
			_SumBedehiGhabl = DetailedKardex.Take(DetailedKardex.FindIndex(i => _Condition(i)))
				.Where(R => R.SumBedehiGhabl > 0)
				.Select(R => R.SumBedehiGhabl).DefaultIfEmpty(0).Sum();
			_SumBestaniGhabli = DetailedKardex.Take(DetailedKardex.FindIndex(i => _Condition(i)))
				.Where(R => R.SumBedehiGhabl <= 0)
				.Select(R => R.SumBedehiGhabl).DefaultIfEmpty(0).Sum();
			// The Where is deferred, so _Condition runs again only when the caller enumerates the
			// result.
			return DetailedKardex.Where(_Condition);
		}
	}
}
