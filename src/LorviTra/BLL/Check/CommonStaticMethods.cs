/*
 * Looks up accounts in the data context that are linked to bank accounts or have fixed codes, and
 * computes totals and due dates over cheques. The CheckM overloads turn each cheque into a
 * PairedValue of due date and Fee, then call the PairedValue overloads, which hold the logic.
 * CalcRas gives a fee-weighted average due date, and CalcInNaghdMode reduces the fee total by a
 * per-day rate. The overloads that take the string first only reorder arguments.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;

namespace LorviTra.BLL.Check
{
	public static class CommonStaticMethods
	{
		/// <summary>
		/// Returns each account that has a linked bank account and a parent with this code; when
		/// none match, the array is empty.
		/// </summary>
		public static HesabM[] FindHesabhayeAsnadePardakhtaniBankha(DataContext _db)
		{
			return (from w in _db.Hesabs.Include((HesabM w) => w.RelatedHesabBanki)
			where w.RelatedHesabBanki != null && w.Parent != null && w.Parent.Code == "2030101"
			select w).ToArray<HesabM>();
		}

		public static HesabM[] FindHesabhayeMoeinBankha(DataContext _db)
		{
			// Also loads the bank: the cheque state checks match these accounts by bank name.
			return (from w in _db.Hesabs.Include((HesabM w) => w.RelatedHesabBanki.Bank)
			where w.RelatedHesabBanki != null && w.Parent != null && w.Parent.Code == "2030201"
			select w).ToArray<HesabM>();
		}

		public static HesabM[] FindHesabhayeDarJaryaneVosuleBankha(DataContext _db)
		{
			return (from w in _db.Hesabs.Include((HesabM w) => w.RelatedHesabBanki.Bank)
			where w.RelatedHesabBanki != null && w.Parent != null && w.Parent.Code == "2030401"
			select w).ToArray<HesabM>();
		}

		/// <summary>
		/// First throws when no account has this code, so the account must exist; the next method
		/// behaves the same way.
		/// </summary>
		public static HesabM FindHesabAsnadeDaryaftiMoshtery(DataContext _db)
		{
			return (from w in _db.Hesabs.Include((HesabM w) => w.RelatedHesabBanki)
			where w.Code == "1030203"
			select w).First<HesabM>();
		}

		public static HesabM FindHesabAsnadeBargashtiMoshtery(DataContext _db)
		{
			return (from w in _db.Hesabs.Include((HesabM w) => w.RelatedHesabBanki)
			where w.Code == "1040103"
			select w).First<HesabM>();
		}

		/// <summary>
		/// The code is the one used by FindHesabAsnadeBargashtiMoshtery; Hesab must be non-null on
		/// the detail.
		/// </summary>
		public static bool IsBargasht(this SanadDetailM _LastAction)
		{
			return _LastAction.Hesab.Code == "1040103" && _LastAction.IsBedehkar;
		}

		public static string CalcRas(this string _DateShamsiMabna, IEnumerable<CheckM> _Checks)
		{
			return _Checks.CalcRas(_DateShamsiMabna);
		}

		public static string CalcRas(this IEnumerable<CheckM> _Checks, string _DateShamsiMabna)
		{
			return (from p in _Checks
			select new PairedValue<string, decimal>
			{
				Value1 = p.TarikhSarResid,
				Value2 = p.Fee
			}).CalcRas(_DateShamsiMabna);
		}

		public static string CalcRas(this IEnumerable<PairedValue<string, decimal>> _SarResidha, string _DateShamsiMabna)
		{
			// A blank or invalid base date, or a null or empty sequence, returns the base date
			// unchanged.
			if (!string.IsNullOrWhiteSpace(_DateShamsiMabna) && _DateShamsiMabna.IsValidShamsiDate() && _SarResidha != null && _SarResidha.Count<PairedValue<string, decimal>>() > 0)
			{
				// Keeps only items due after the base date (positive day difference) that have a
				// positive fee, so the fee sum used as the divisor below is never zero.
				var validItems = (from s in _SarResidha
				select new { SarResid = s.Value1, Fee = s.Value2, FaselehAzMabna = s.Value1.DateDiffInDayNumber(_DateShamsiMabna) }).Where(w => w.FaselehAzMabna > 0 && w.Fee > 0m).ToList();
				if (validItems.Count > 0)
				{
					// Fee-weighted mean of the days: 10 days for 100 and 40 days for 300 gives
					// (1000 + 12000) / 400 = 32.5 days added to the base date.
					decimal DaysToAdd = validItems.Select(s => (decimal)s.FaselehAzMabna * s.Fee).DefaultIfEmpty<decimal>().Sum() / validItems.Select(s => s.Fee).DefaultIfEmpty(1m).Sum();
					return _DateShamsiMabna.AddDaysToDate(DaysToAdd);
				}
				return _DateShamsiMabna;
			}
			return _DateShamsiMabna;
		}

		public static decimal CalcInNaghdMode(this string _DateShamsiMabna, IEnumerable<CheckM> _Checks, decimal Karmozd)
		{
			return (from p in _Checks
			select new PairedValue<string, decimal>
			{
				Value1 = p.TarikhSarResid,
				Value2 = p.Fee
			}).CalcInNaghdMode(_DateShamsiMabna, Karmozd);
		}

		public static decimal CalcInNaghdMode(this IEnumerable<CheckM> _Checks, string _DateShamsiMabna, decimal Karmozd)
		{
			return _DateShamsiMabna.CalcInNaghdMode(_Checks, Karmozd);
		}

		public static decimal CalcInNaghdMode(this IEnumerable<PairedValue<string, decimal>> _SarResidha, string _DateShamsiMabna, decimal karmozd)
		{
			if (!string.IsNullOrWhiteSpace(_DateShamsiMabna) && _DateShamsiMabna.IsValidShamsiDate() && _SarResidha != null && _SarResidha.Count<PairedValue<string, decimal>>() > 0)
			{
				// Unlike CalcRas, items with a zero fee are kept; only the day difference decides
				// which items get discounted.
				var validItems = (from s in _SarResidha
				select new { SarResid = s.Value1, Fee = s.Value2, FaselehAzMabna = s.Value1.DateDiffInDayNumber(_DateShamsiMabna) }).Where(w => w.FaselehAzMabna > 0).ToList();
				decimal result;
				if (validItems.Count > 0)
				{
					// Every item's fee counts toward the total, but only items due later lose days
					// × karmozd × fee / 3000: 1,000,000 due in 30 days with karmozd 2 loses
					// 20,000, giving 980,000.
					result = (from s in _SarResidha
					select s.Value2).DefaultIfEmpty(0m).Sum() - (from s in validItems
					select (decimal)s.FaselehAzMabna * karmozd * s.Fee / 3000m).DefaultIfEmpty(0m).Sum();
				}
				else if (_SarResidha == null)
				{
					result = 0m;
				}
				else
				{
					result = (from s in _SarResidha
					select s.Value2).DefaultIfEmpty(0m).Sum();
				}
				return result;
			}
			// With an invalid date or empty input no discount applies, so the result is the plain
			// fee total, or 0 for a null sequence.
			decimal result2;
			if (_SarResidha == null)
			{
				result2 = 0m;
			}
			else
			{
				result2 = (from s in _SarResidha
				select s.Value2).DefaultIfEmpty(0m).Sum();
			}
			return result2;
		}

		/// <summary>
		/// Sums Fee over all cheques; an empty sequence gives 0.
		/// </summary>
		public static decimal CalcTotalFee(this IEnumerable<CheckM> _Checks)
		{
			return (from p in _Checks
			select p.Fee).DefaultIfEmpty(0m).Sum();
		}

		public static decimal CalcTotalFee(this IEnumerable<PairedValue<string, decimal>> _SarResidha)
		{
			return (from p in _SarResidha
			select p.Value2).DefaultIfEmpty(0m).Sum();
		}
    }
}
