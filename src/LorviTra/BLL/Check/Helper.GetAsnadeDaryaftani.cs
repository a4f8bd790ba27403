/*
 * Builds deferred queries that find cheques by the state of their latest voucher line. Each method
 * joins cheques to their voucher lines and can drop lines dated after a Shamsi date string. It
 * then keeps one line per cheque, the latest by date, then voucher ID, then line ID, and filters
 * on that line. If no cheque set is passed, cheques whose owner account has IsMySelf set are left
 * out.
 */
using LorviTra.Models;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Data.Entity;
using System.Linq;
using LinqKit;

namespace LorviTra.BLL.Check
{
	public partial class Helper : IDisposable
	{
		/// <summary>
		/// Keeps cheques whose latest line is a credit (not IsBedehkar), optionally to account
		/// _HesabID. Dates compare as strings, so "1402/05/01" passes a cutoff of "1402/05/09" only
		/// while all dates share one fixed-width format.
		/// </summary>
		public IQueryable<CheckViewM4> GetAsnadeDaryaftani(DataContext _db, long _HesabID = -1, IQueryable<CheckM> _Checks = null, string _DateShamsi = null, System.Linq.Expressions.Expression<Func<CheckM, bool>> Checks_Predicate = null)
		{
			// A default always-true predicate lets the Where calls below run unchanged.
			if (Checks_Predicate == null)
				Checks_Predicate = PredicateBuilder.True<CheckM>();

			#region SanadCheckQuery
			// Filtering by _HesabID after the grouping checks only the latest line, so a cheque
			// whose latest line moved it to another account is dropped.
			var SanadCheckQuery = (_Checks != null ? _Checks.Where(Checks_Predicate) : _db.Checks.Where(Checks_Predicate).Where(t => !t.SahebHesab.IsMySelf))
				.Join(_db.SanadDetails,
					c => c.ID,
					sd => sd.Check.ID,
					(c, sd) => new
					{
						r_check = c,
						r_sanadDetail = sd,
					})
				.Where(t =>
					_DateShamsi == null || t.r_sanadDetail.SanadTitle.DateShamsi.CompareTo(_DateShamsi) <= 0)
				.Select(t =>
					new
					{
						r_check = t.r_check,
						r_sanadDetail = t.r_sanadDetail,
					})
				.GroupBy(t => t.r_check)
				.Select(g => g
					.OrderByDescending(t => t.r_sanadDetail.SanadTitle.DateShamsi)
					.ThenByDescending(t => t.r_sanadDetail.SanadTitleID)
					.ThenByDescending(t => t.r_sanadDetail.ID)
					.FirstOrDefault())
				.Where(t =>
					!t.r_sanadDetail.IsBedehkar &&
					(_HesabID == -1 || t.r_sanadDetail.HesabID == _HesabID)
				);
			#endregion
			// Every row gets TypeID 1 and starts unselected.
			return SanadCheckQuery
				.Select(t =>
					new CheckViewM4
					{
						Check = t.r_check,
						DateDaryaft = t.r_sanadDetail.SanadTitle.DateShamsi,
						TarafHesab = t.r_sanadDetail.Hesab,
						SahebHesab = t.r_check.SahebHesab,
						Bank = t.r_check.SahebHesab.Bank,
						SanadDetail = t.r_sanadDetail,
						IsSelected = false,
						TypeID = 1,
					});
		}

		/// <summary>
		/// Builds a deferred query of received cheques that bounced: their latest voucher line is a
		/// debit to the returned-cheques account. _HesabID of -1 means no account filter; a null
		/// _DateShamsi means no date cutoff.
		/// </summary>
		public IQueryable<CheckViewM4> GetAsnadeBargashtiMoshteri(DataContext _db, IQueryable<CheckM> _Checks = null, long _HesabID = -1, string _DateShamsi = null, System.Linq.Expressions.Expression<Func<CheckM, bool>> Checks_Predicate = null)
		{
			if (Checks_Predicate == null)
				Checks_Predicate = PredicateBuilder.True<CheckM>();
			// The account ID is read once, before the query, so the query compares against a plain
			// value.
			long bargashtiID = CommonStaticMethods.FindHesabAsnadeBargashtiMoshtery(_db).ID;

			// With _HesabID set to anything but -1 or bargashtiID, the two account checks can
			// never both hold and the result is empty.
			return (_Checks != null ? _Checks.Where(Checks_Predicate) : _db.Checks.Where(Checks_Predicate).Where(t => !t.SahebHesab.IsMySelf))
				.Join(_db.SanadDetails, c => c.ID, sd => sd.Check.ID, (c, sd) => new { r_check = c, r_sanadDetail = sd })
				.Where(t => _DateShamsi == null || t.r_sanadDetail.SanadTitle.DateShamsi.CompareTo(_DateShamsi) <= 0)
				.GroupBy(t => t.r_check)
				.Select(g => g
					.OrderByDescending(t => t.r_sanadDetail.SanadTitle.DateShamsi)
					.ThenByDescending(t => t.r_sanadDetail.SanadTitleID)
					.ThenByDescending(t => t.r_sanadDetail.ID)
					.FirstOrDefault())
				.Where(t => t.r_sanadDetail.IsBedehkar && t.r_sanadDetail.HesabID == bargashtiID &&
					(_HesabID == -1 || t.r_sanadDetail.HesabID == _HesabID))
				.Select(t => new CheckViewM4
				{
					Check = t.r_check,
					DateDaryaft = t.r_sanadDetail.SanadTitle.DateShamsi,
					TarafHesab = t.r_sanadDetail.Hesab,
					SahebHesab = t.r_check.SahebHesab,
					Bank = t.r_check.SahebHesab.Bank,
					SanadDetail = t.r_sanadDetail,
					IsSelected = false,
					TypeID = 1,
				});
		}
	}
}
