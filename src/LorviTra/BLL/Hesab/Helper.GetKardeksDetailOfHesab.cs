using DataAccessLib;
using DataAccessLib.Models;
using LorviTra.Models;
using System.ComponentModel;
using System.Linq;
using System.Data.Entity;
using DataAccessLib.Interfaces;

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
			// passed on. The base overload leaves out the rows it matches; a row with no Sanad never
			// matches any branch.
			if (__BeduneEkhtetamieh || __BeduneEftetahieh || __BeduneMovaghat)
				SanadFilter = i => (__BeduneEkhtetamieh && i.Sanad != null && i.Sanad.SanadType == TypeMojudiat.SanadEkhtetamief) || (__BeduneMovaghat && i.Sanad != null && i.Sanad.IsValid == false) || (__BeduneEftetahieh && i.Sanad != null && i.Sanad.SanadType == TypeMojudiat.SanadEftetahief);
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
				while (_TopRecords > 0 && _SkipCount >= _TotalRowCounts) // when over range page number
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
				// Rows whose running value is zero or negative go to the carried credit, as a
				// positive amount like the carried debit.
				_SumBestaniGhabli = DetailedKardex.Take(_SkipCount)
					.Where(R => R.SumBedehiGhabl <= 0)
					.Select(R => -R.SumBedehiGhabl)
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
				.Select(R => -R.SumBedehiGhabl).DefaultIfEmpty(0).Sum();
			// The Where is deferred, so _Condition runs again only when the caller enumerates the
			// result.
			return DetailedKardex.Where(_Condition);
		}

		/// <summary>
		/// کاردکس حساب ها: the lines the given accounts were posted with, oldest first (or newest
		/// first when descending). The account's lines of one voucher on one side make one row;
		/// when the flag of the document's type is set, each line is its own row, and the goods
		/// lines of an invoice, return or stock count follow it as rows with no amount.
		/// </summary>
		/// <param name="_SumBedehiGhabl">جمع بدهکار ردیف های قبل از تاریخ شروع</param>
		/// <param name="_SumBestaniGhabli">جمع بستانکار ردیف های قبل از تاریخ شروع</param>
		/// <param name="_FromDate">تاریخ شروع شمسی؛ خالی یعنی از ابتدا</param>
		/// <param name="_ToDate">تاریخ پایان شمسی؛ خالی یعنی تا انتها</param>
		/// <param name="_SanadFilter">ردیف هایی که این شرط را دارند حذف می شوند</param>
		public System.Collections.Generic.List<LorviTra.Models.KardeksDetailM> GetKardeksDetailOfHesab(DataAccessLib.DataContext _db, System.Collections.Generic.List<long> _HesabIDs, bool _IsPoorsantForushInDetails, bool _IsPoorsantBargashtAzForushInDetails, bool _IsBuyInDetails, bool _IsSaleInDetails, bool _IsDaryaftInDetails, bool _IsPardakhtInDetails, bool _IsManualSanadInDetails, bool _IsBargashtAzForushInDetails, bool _IsBargashtAzKharidInDetails, bool _IsAnbarGardaniInDetails, bool _IsKosuratBarnamehInDetails, ListSortDirection _SortDirection, out decimal _SumBedehiGhabl, out decimal _SumBestaniGhabli, string _FromDate, string _ToDate, System.Func<LorviTra.Models.KardeksDetailM, bool> _SanadFilter = null)
		{
			var details = _db.SanadDetails.Include(d => d.SanadTitle).Include(d => d.Hesab)
				.Include(d => d.FactorForush).Include(d => d.FactorKharid).Include(d => d.BargashtAzForush).Include(d => d.BargashtAzKharid)
				.Where(d => _HesabIDs.Contains(d.HesabID)).ToList();
			System.Func<SanadDetailM, bool> inDetails = d =>
				d.Type == TypeMojudiat.PoorsantForush ? _IsPoorsantForushInDetails
				: d.Type == TypeMojudiat.PoorsantBargashtAzForush ? _IsPoorsantBargashtAzForushInDetails
				: d.FactorForushID != null ? _IsSaleInDetails
				: d.FactorKharidID != null ? _IsBuyInDetails
				: d.BargashtAzForushID != null ? _IsBargashtAzForushInDetails
				: d.BargashtAzKharidID != null ? _IsBargashtAzKharidInDetails
				: d.AnbarGardaniID != null ? _IsAnbarGardaniInDetails
				: d.BarnamehID != null ? _IsKosuratBarnamehInDetails
				: d.SanadTitle.FormType == FormTypeE.Daryaft ? _IsDaryaftInDetails
				: d.SanadTitle.FormType == FormTypeE.Pardakht ? _IsPardakhtInDetails
				: d.SanadTitle.IsManual && _IsManualSanadInDetails;
			var rows = details
				.GroupBy(d => new { d.SanadTitleID, d.HesabID, d.IsBedehkar, LineID = inDetails(d) ? d.ID : 0 })
				.Select(g =>
				{
					var d = g.First();
					decimal fee = g.Sum(x => x.Fee);
					IFactorTitle doc = (IFactorTitle)d.FactorForush ?? (IFactorTitle)d.FactorKharid ?? (IFactorTitle)d.BargashtAzForush ?? d.BargashtAzKharid;
					return new LorviTra.Models.KardeksDetailM
					{
						ID = d.ID, SanadID = d.SanadTitleID, ShomarehSanad = d.SanadTitle.SanadID, Code = doc?.Serial.ToString() ?? d.SanadTitle.SanadID,
						Date = d.SanadTitle.DateShamsi, Sharh = d.FullSharh, Tozihat = d.Tozihat, TypeRec = d.Type, SanadTitleType = d.SanadTitle.SanadType,
						FormType = d.SanadTitle.FormType, Hesab = d.Hesab, OrderID = d.OrderID, ColorIndex = d.ColorIndex, Sanad = d.SanadTitle, IsBedehkar = d.IsBedehkar,
						Bedehkar = d.IsBedehkar ? fee : 0, Bestankar = d.IsBedehkar ? 0 : fee, SumBedehiGhabl = d.IsBedehkar ? fee : -fee
					};
				})
				.Where(r => _SanadFilter == null || !_SanadFilter(r))
				.OrderBy(r => r.Date).ThenBy(r => r.SanadID).ThenBy(r => r.OrderID).ToList();

			var before = rows.Where(r => !string.IsNullOrEmpty(_FromDate) && r.Date.CompareTo(_FromDate) < 0).ToList();
			_SumBedehiGhabl = before.Sum(r => r.Bedehkar);
			_SumBestaniGhabli = before.Sum(r => r.Bestankar);

			var result = new System.Collections.Generic.List<LorviTra.Models.KardeksDetailM>();
			foreach (var r in rows.Except(before).Where(r => string.IsNullOrEmpty(_ToDate) || r.Date.CompareTo(_ToDate) <= 0))
			{
				result.Add(r);
				var d = details.First(x => x.ID == r.ID);
				if (!inDetails(d))
					continue;
				// The goods lines only describe the document: they carry no amount, so the
				// running balance does not change on them.
				var lines = d.FactorForushID != null ? LoadLines(_db.SaleDetails.Where(a => a.FactorTitleID == d.FactorForushID))
					: d.FactorKharidID != null ? LoadLines(_db.BuyDetails.Where(a => a.FactorTitleID == d.FactorKharidID))
					: d.BargashtAzForushID != null ? LoadLines(_db.BargashtAzForushDetails.Where(a => a.BargashtAzForushTitleID == d.BargashtAzForushID))
					: d.BargashtAzKharidID != null ? LoadLines(_db.BargashtAzKharidDetails.Where(a => a.BargashtAzKharidTitleID == d.BargashtAzKharidID))
					: d.AnbarGardaniID != null ? LoadLines(_db.AnbarGardaniDetails.Where(a => a.AnbarGardaniTitleID == d.AnbarGardaniID))
					: new System.Collections.Generic.List<BaseFactorDetailM>();
				result.AddRange(lines.OrderBy(l => l.OrderIndex).Select(l => new LorviTra.Models.KardeksDetailM
				{
					ID = l.ID, SanadID = r.SanadID, ShomarehSanad = r.ShomarehSanad, Code = r.Code, Date = r.Date, Sharh = l.Kala?.Name, Tozihat = l.Tozihat,
					TypeRec = r.TypeRec, SanadTitleType = r.SanadTitleType, FormType = r.FormType, Hesab = r.Hesab, Sanad = r.Sanad, IsBedehkar = r.IsBedehkar,
					Kala = l.Kala, Vahed = l.Kala?.Vahed, VahedTarkibi = l.VahedTarkibi, Qty = l.Qty, Fee = l.Fee, ActualFee = l.FeeKardeksKala, OrderID = l.OrderIndex,
					QtyBasteBandi = l.QtyBasteBandi, BasteBandi = l.BasteBandi, DarsadTakhfif = l.DarsadTakhfif, DarsadMaliat = l.DarsadMaliat, DarsadAvarez = l.DarsadAvarez,
					DarsadPoorsant = l.DarsadPoorsant, FeeTakhfif = l.FeeTakhfif, FeeMaliat = l.FeeMaliat, FeeAvarez = l.FeeAvarez, FeePoorsant = l.FeePoorsant
				}));
			}
			if (_SortDirection == ListSortDirection.Descending)
				result.Reverse();
			for (int i = 0; i < result.Count; i++)
				result[i].Radif = i + 1;
			return result;
		}

		/// <summary>
		/// مانده حساب: debit minus credit of the account's rows up to _ToDate (from _FromDate when
		/// given), so a debit balance is positive. With _BeforeSanad only the vouchers whose ID is
		/// below _SanadID count, which gives the balance before that voucher.
		/// </summary>
		/// <param name="_Condition">ردیف هایی که این شرط را دارند هم حذف می شوند</param>
		public decimal CalcMandehHesab(long _HesabID, System.Func<LorviTra.Models.KardeksDetailM, bool> _Condition, DataAccessLib.DataContext _db, string _FromDate, string _ToDate, bool _BeforeSanad, long _SanadID, bool __BeduneEftetahieh, bool __BeduneMovaghat, bool __BeduneEkhtetamieh)
		{
			System.Func<LorviTra.Models.KardeksDetailM, bool> SanadFilter = i => (_Condition != null && _Condition(i))
				|| (_BeforeSanad && i.SanadID >= _SanadID)
				|| (__BeduneEkhtetamieh && i.Sanad != null && i.Sanad.SanadType == TypeMojudiat.SanadEkhtetamief)
				|| (__BeduneMovaghat && i.Sanad != null && i.Sanad.IsValid == false)
				|| (__BeduneEftetahieh && i.Sanad != null && i.Sanad.SanadType == TypeMojudiat.SanadEftetahief);
			var rows = GetKardeksDetailOfHesab(_db, new System.Collections.Generic.List<long> { _HesabID }, false, false, false, false, false, false, false, false, false, false, false, ListSortDirection.Ascending, out decimal bedehiGhabl, out decimal bestaniGhabli, _FromDate, _ToDate, SanadFilter);
			return rows.Sum(r => r.Bedehkar - r.Bestankar);
		}

		private static System.Collections.Generic.List<BaseFactorDetailM> LoadLines<T>(IQueryable<T> _Lines) where T : BaseFactorDetailM
			=> _Lines.Include(a => a.Kala.Vahed).Include(a => a.VahedTarkibi).Include(a => a.BasteBandi).ToList<BaseFactorDetailM>();
	}
}
