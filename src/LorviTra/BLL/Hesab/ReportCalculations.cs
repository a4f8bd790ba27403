/*
 * Builds ledger-style report blocks from accounting rows. Each overload turns a DateTime range
 * into the fiscal year IDs that are both found and accessible, then emits an opening-balance block
 * followed by a closing-balance block for each such year. The opening balance comes from CalcSanad
 * sums over the days before startDate. The detail rows and closing totals come from rows whose
 * date strings fall within dateAz..dateTa. The first overload reports rows with no account and the
 * second reports rows for a list of account IDs; both return null when no year is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLib.Models;
using LorviTra.Models;
using System.Data.Entity;

namespace LorviTra.BLL.Hesab
{
    public class ReportCalculations
    {
        /// <summary>
        /// Report for rows that carry no account, meaning HesabID or HesabBestankarID is null.
        /// dateAz and dateTa filter rows by string comparison, startDate sets the opening-balance
        /// cutoff and the first block's date, and endDate sets the last block's date. The show
        /// flags hide closing, opening and profit-and-loss closing sanads from the detail list
        /// only, not from any total.
        /// </summary>
        public static List<block_fi> Fish(DataAccessLib.DataContext _db,
            string dateAz,
            string dateTa,
            bool showEkhtetamieh,
            bool showEftetahieh,
            bool showSudoZian,
            DateTime startDate,
            DateTime endDate)
        {
            // Collects the year ID of startDate and of each date a whole number of years after it,
            // up to endDate; dates that map to no year are skipped.
            List<long> yearIDs=new List<long>();
            for (DateTime runDate=startDate;runDate<=endDate;runDate=runDate.AddYears(1))
            {
                long? yearID=runDate.GetYearFromDate(db: _db);
                if (yearID != null)
                    yearIDs.Add(yearID.Value);
            }
            // The loop only reaches endDate itself when it lies a whole number of years after
            // startDate; e.g. start 2022-06-01 and end 2023-02-01 visit only 2022-06-01, so
            // endDate's year is added here unless already present.
            long? endYearID = endDate.GetYearFromDate(db: _db);
            if (endYearID != null && !yearIDs.Contains(endYearID.Value))
                yearIDs.Add(endYearID.Value);
            // Years not returned by Did_GetAccessibleYearIDs are dropped; if none remain the
            // method returns null rather than an empty list, so callers must check for null.
            IEnumerable<long> accessibleYearIDs = _db.Did_GetAccessibleYearIDs().Select(t => t.ID).ToList();
            yearIDs = yearIDs.Where(i => accessibleYearIDs.Contains(i)).ToList();
            if (yearIDs.Count > 0)
            {
                List<block_fi> blocks = new List<block_fi>();
                // All five sources are loaded once across every selected year and split per year
                // in memory later. Dates are compared as strings with both bounds inclusive, which
                // matches chronological order only when dateAz, dateTa and the stored dates share
                // one zero-padded, fixed-width format.
                List<SanadDetailM> _sanadDetails = _db.SanadDetails.Where(t => yearIDs.Contains(t.YearID) && t.SanadHead.Date.CompareTo(dateAz) >= 0 && t.SanadHead.Date.CompareTo(dateTa) <= 0 && t.HesabID == null).ToList();
                List<PishFactorForushM> _pishFactorForushs = _db.PishFactorForushs.Where(t => yearIDs.Contains(t.YearID) && t.SanadDate1.CompareTo(dateAz) >= 0 && t.SanadDate1.CompareTo(dateTa) <= 0 && t.HesabID == null).ToList();
               
                // Each source uses its own date column (SanadHead.Date, SanadDate1,
                // DarkhastkardehDate or Date), and KosuratBarnameh rows are matched on
                // HesabBestankarID instead of HesabID.
                List<PishFactorKharidM> _pishFactorKarids = _db.PishFactorKharids.Where(t => yearIDs.Contains(t.YearID) && t.DarkhastkardehDate.CompareTo(dateAz) >= 0 && t.DarkhastkardehDate.CompareTo(dateTa) <= 0 && t.HesabID == null).ToList();
                List<KosuratBarnamehM> _kosuratBarnamehs = _db.KosuratBarnamehs.Where(t => yearIDs.Contains(t.YearID) && t.Date.CompareTo(dateAz) >= 0 && t.Date.CompareTo(dateTa) <= 0 && t.HesabBestankarID == null).ToList();

                List<AmerAndPoorsantM> _amerAndPoorsants = _db.AmerAndPoorsants.Where(t => (yearIDs.Contains(t.YearID)) && t.Date.CompareTo(dateAz) >= 0 && t.Date.CompareTo(dateTa) <= 0 && t.HesabID == null).ToList();
                // One CalcSanad on the same context serves the opening-balance sums of every year.
                LorviTra.BLL.Sanad.CalcSanad calc = new Sanad.CalcSanad(_db);

                // Each year adds exactly two blocks, opening then closing, so the result holds two
                // blocks per selected year in the order the Years query yields them.
                foreach (YearM r_year in _db.Years.Where(t => yearIDs.Contains(t.ID)))
                {
                    
                    #region محاسبات مربوط به تاریخ شروع
                    decimal mandehFirstBedehkar = 0;
                    decimal mandehFirstBestankar = 0;
                    DateTime tempEndDate;
                    DateTime tempStartDate;
                    // The opening period starts at the year's MinDate when that date is on or
                    // before startDate and the year's Onvan equals the Shamsi year of startDate
                    // written in two formats joined by a hyphen. Otherwise it starts on 1 January
                    // of the Gregorian year of the day before startDate. In both cases it ends the
                    // day before startDate.
                    if (r_year.MinDate.GetEnglishDateTime() <= startDate && r_year.Onvan == StaticMethods._DateTimeToShamsiString(startDate, "yyyy") + "-" + StaticMethods._DateTimeToShamsiString(startDate, "yy"))
                    {
                        tempEndDate = startDate.AddDays(-1);
                        tempStartDate = r_year.MinDate.GetEnglishDateTime();
                    }
                    else
                    {
                        tempEndDate = startDate.AddDays(-1);
                        // AddDays(1 - DayOfYear) steps back to 1 January: for tempEndDate
                        // 2023-03-20, DayOfYear is 79, so AddDays(-78) gives 2023-01-01. If
                        // startDate is 1 January, the period is the whole previous Gregorian year.
                        tempStartDate = tempEndDate.AddDays(1 - tempEndDate.DayOfYear);
                    }

                    // Every CalcSanad helper gets true and a null account ID; sanad and
                    // AmerAndPoorsant rows are split into debit and credit by IsBedehkar.
                    mandehFirstBedehkar += calc._sanadsBetween(tempStartDate, tempEndDate, true, null).Where(t => t.IsBedehkar).Sum(t => t.Fee);
                    mandehFirstBedehkar += calc._pishFactorForushBetween(tempStartDate, tempEndDate, true, null).Sum(t => t.Fee);
                    mandehFirstBedehkar += calc._kosuratBarnamehBetween(tempStartDate, tempEndDate, true, null).Sum(t => t.Fee);
                    mandehFirstBedehkar += calc._pishFactorKharidBetween(tempStartDate, tempEndDate, true, null).Sum(t => t.Fee);
                    mandehFirstBedehkar += calc._amerAndPoorsantBetween(tempStartDate, tempEndDate, true, null).Where(t => t.IsBedehkar).Sum(t => t.Fee);

                    mandehFirstBestankar += calc._sanadsBetween(tempStartDate, tempEndDate, true, null).Where(t => !t.IsBedehkar).Sum(t => t.Fee);
                    mandehFirstBestankar += calc._pishFactorForushBetween(tempStartDate, tempEndDate, true, null).Sum(t => t.Fee);
                    mandehFirstBestankar += calc._kosuratBarnamehBetween(tempStartDate, tempEndDate, true, null).Sum(t => t.Fee);
                    mandehFirstBestankar += calc._pishFactorKharidBetween(tempStartDate, tempEndDate, true, null).Sum(t => t.Fee);
                    mandehFirstBestankar += calc._amerAndPoorsantBetween(tempStartDate, tempEndDate, true, null).Where(t => !t.IsBedehkar).Sum(t => t.Fee);
                    #endregion

                    // Synthetic opening row where the larger side wins and Fee is the absolute
                    // difference. E.g. debit 500 and credit 300 give IsBedehkar true and Fee 200,
                    // while debit 100 and credit 400 give false and 300; a tie shows as debit with
                    // Fee 0. OrderID 0 sorts it ahead of any row with a positive OrderID.
                    block_fi firstBlock = new block_fi()
                    {
                        block1 = new SanadDetailM
                        {
                            ID = 0,
                            OrderID = 0,
                            SanadHead = new SanadHeadM
                            {
                                Date = startDate.GetPersianDate()
                            },
                            Sharh = StaticMethods.GetSanadStatusText(TypeMojudiat.FirstOrLastOfYear),
                            IsBedehkar = mandehFirstBedehkar >= mandehFirstBestankar ? true : false,
                            Fee = mandehFirstBedehkar >= mandehFirstBestankar ? mandehFirstBedehkar - mandehFirstBestankar : mandehFirstBestankar - mandehFirstBedehkar,
                            ManualCode = null,
                            YearID = r_year.ID,
                        },
                        block2 = new List<SanadDetailM>()
                    };
                    // This year's detail rows come from the preloaded list, not from a new query,
                    // and are attached to the opening block.
                    List<SanadDetailM> list1 = _sanadDetails.Where(t => t.YearID == r_year.ID).ToList();
                    firstBlock.block2 = new List<SanadDetailM>();
                    foreach (SanadDetailM s1 in list1)
                    {
                        // A row is left out when its head type is a closing, opening or
                        // profit-and-loss closing sanad and the matching show flag is false; the
                        // empty branch is the skip.
                        if ((showEkhtetamieh == false && StaticMethods.CalcSanadHesabdariHeadType(s1.SanadHead.SanadHesabdariHeadType) == TypeMojudiat.SanadEkhtetamief)
                                || (showEftetahieh == false && StaticMethods.CalcSanadHesabdariHeadType(s1.SanadHead.SanadHesabdariHeadType) == TypeMojudiat.SanadEftetahief)
                                || (showSudoZian == false && StaticMethods.CalcSanadHesabdariHeadType(s1.SanadHead.SanadHesabdariHeadType) == TypeMojudiat.BastanHesabSudoZianiPayanDoreh))
                        {

                        }
                        else
                        {
                            firstBlock.block2.Add(s1);
                        }
                    }
                    blocks.Add(firstBlock);


                    #region محاسبات مربوط به تاریخ پایان
                    // Closing totals use only this year's rows within dateAz..dateTa and do not
                    // start from the opening balance above; every sanad row counts, including rows
                    // hidden from the detail list by the show flags.
                    decimal mandehLastBedehkar = 0;
                    decimal mandehLastBestankar = 0;

                    mandehLastBedehkar += _sanadDetails.Where(t => t.YearID == r_year.ID && t.IsBedehkar).Sum(t => t.Fee);
                    mandehLastBedehkar += _kosuratBarnamehs.Where(t => t.YearID == r_year.ID).Sum(t => t.Fee);
                    // A sales pre-invoice is split: Fee minus AmerMohasebateArzeshAflazodeh goes
                    // to debit and AmerMohasebateArzeshAflazodeh goes to credit, so Fee 1000 with
                    // 90 gives 910 debit and 90 credit.
                    mandehLastBedehkar += _pishFactorForushs.Where(t => t.YearID == r_year.ID).Sum(t => t.Fee - t.AmerMohasebateArzeshAflazodeh);
                    mandehLastBedehkar += _pishFactorKarids.Where(t => t.YearID == r_year.ID).Sum(t => t.Fee);
                    mandehLastBestankar += _sanadDetails.Where(t => t.YearID == r_year.ID && !t.IsBedehkar).Sum(t => t.Fee);
                    mandehLastBestankar += _kosuratBarnamehs.Where(t => t.YearID == r_year.ID).Sum(t => t.Fee);
                    mandehLastBestankar += _pishFactorForushs.Where(t => t.YearID == r_year.ID).Sum(t => t.AmerMohasebateArzeshAflazodeh);
                    // Each AmerAndPoorsant row goes to one side only, chosen by IsBedehkar.
                    foreach (var item in _amerAndPoorsants.Where(t => t.YearID == r_year.ID))
                    {
                        if (item.IsBedehkar)
                        {
                            mandehLastBedehkar += item.Fee;
                        }
                        else
                        {
                            mandehLastBestankar += item.Fee;
                        }
                    }
                    #endregion
                    // Synthetic closing row dated endDate, using the same larger-side rule as the
                    // opening row; OrderID long.MaxValue sorts it after every other row.
                    block_fi lastBlock = new block_fi()
                    {
                        block1 = new SanadDetailM
                        {
                            ID = 0,
                            OrderID = long.MaxValue,
                            SanadHead = new SanadHeadM
                            {
                                Date = endDate.GetPersianDate()
                            },
                            Sharh = StaticMethods.GetSanadStatusText(TypeMojudiat.FirstOrLastOfYear),
                            IsBedehkar = mandehLastBedehkar >= mandehLastBestankar ? true : false,
                            Fee = mandehLastBedehkar >= mandehLastBestankar ? mandehLastBedehkar - mandehLastBestankar : mandehLastBestankar - mandehLastBedehkar,
                            ManualCode = null,
                            YearID = r_year.ID
                        },
                        block2 = new List<SanadDetailM>()
                    };
                    blocks.Add(lastBlock);

                }
                return blocks;
            }
            return null;
        }


        /// <summary>
        /// Same report restricted to rows whose account ID is in hesabIDs. Here the sources are
        /// queried per year, the detail list is not filtered by head type, and the closing totals
        /// leave out sanad rows whose head type is ANBAR_AVAL_MOGHAT or EFTETAH.
        /// </summary>
        public static List<block_fi> Fish(DataAccessLib.DataContext _db,
            List<long> hesabIDs,
            string dateAz,
            string dateTa,
            DateTime startDate,
            DateTime endDate)
        {
            // Year selection repeats the first overload: whole-year steps from startDate, plus
            // endDate's year, limited to accessible years.
            List<long> yearIDs = new List<long>();
            for (DateTime runDate = startDate; runDate <= endDate; runDate = runDate.AddYears(1))
            {
                long? yearID = runDate.GetYearFromDate(db: _db);
                if (yearID != null)
                    yearIDs.Add(yearID.Value);
            }
            long? endYearID = endDate.GetYearFromDate(db: _db);
            if (endYearID != null && !yearIDs.Contains(endYearID.Value))
                yearIDs.Add(endYearID.Value);
            IEnumerable<long> accessibleYearIDs = _db.Did_GetAccessibleYearIDs().Select(t => t.ID).ToList();
            yearIDs = yearIDs.Where(i => accessibleYearIDs.Contains(i)).ToList();
            if (yearIDs.Count > 0)
            {
                List<block_fi> blocks = new List<block_fi>();

                foreach (YearM yr in _db.Years.Where(t => yearIDs.Contains(t.ID)))
                {

                    // Rows are loaded per year inside the loop and match any account listed in
                    // hesabIDs; KosuratBarnameh again uses HesabBestankarID.
                    List<SanadDetailM> _sanadDetails = _db.SanadDetails.Where(t => t.YearID == yr.ID && t.SanadHead.Date.CompareTo(dateAz) >= 0 && t.SanadHead.Date.CompareTo(dateTa) <= 0 && hesabIDs.Contains(t.HesabID.Value)).ToList();
                    List<PishFactorForushM> _pishFactorForushs = _db.PishFactorForushs.Where(t => t.YearID == yr.ID && t.SanadDate1.CompareTo(dateAz) >= 0 && t.SanadDate1.CompareTo(dateTa) <= 0 && hesabIDs.Contains(t.HesabID.Value)).ToList();

                    List<PishFactorKharidM> _pishFactorKarids = _db.PishFactorKharids.Where(t => t.YearID == yr.ID && t.DarkhastkardehDate.CompareTo(dateAz) >= 0 && t.DarkhastkardehDate.CompareTo(dateTa) <= 0 && hesabIDs.Contains(t.HesabID.Value)).ToList();
                    List<KosuratBarnamehM> _kosuratBarnamehs = _db.KosuratBarnamehs.Where(t => t.YearID == yr.ID && t.Date.CompareTo(dateAz) >= 0 && t.Date.CompareTo(dateTa) <= 0 && hesabIDs.Contains(t.HesabBestankarID.Value)).ToList();

                    List<AmerAndPoorsantM> _amerAndPoorsants = _db.AmerAndPoorsants.Where(t => t.YearID == yr.ID && t.Date.CompareTo(dateAz) >= 0 && t.Date.CompareTo(dateTa) <= 0 && hesabIDs.Contains(t.HesabID.Value)).ToList();
                    LorviTra.BLL.Sanad.CalcSanad calc = new Sanad.CalcSanad(_db);


                    #region محاسبات مربوط به تاریخ شروع
                    decimal mandehFirstBedehkar = 0;
                    decimal mandehFirstBestankar = 0;
                    DateTime tempEndDate;
                    DateTime tempStartDate;
                    // Opening-period bounds follow the same rule as in the first overload.
                    if (yr.MinDate.GetEnglishDateTime() <= startDate && yr.Onvan == StaticMethods._DateTimeToShamsiString(startDate, "yyyy") + "-" + StaticMethods._DateTimeToShamsiString(startDate, "yy"))
                    {
                        tempEndDate = startDate.AddDays(-1);
                        tempStartDate = yr.MinDate.GetEnglishDateTime();
                    }
                    else
                    {
                        tempEndDate = startDate.AddDays(-1);
                        tempStartDate = tempEndDate.AddDays(1 - tempEndDate.DayOfYear);
                    }

                    // Only the first entry of hesabIDs is passed to CalcSanad, and indexing an
                    // empty hesabIDs list throws ArgumentOutOfRangeException once any year is
                    // selected.
                    mandehFirstBedehkar += calc._sanadsBetween(tempStartDate, tempEndDate, true, hesabIDs[0]).Where(t => t.IsBedehkar).Sum(t => t.Fee);
                    mandehFirstBedehkar += calc._pishFactorForushBetween(tempStartDate, tempEndDate, true, hesabIDs[0]).Sum(t => t.Fee);
                    mandehFirstBedehkar += calc._kosuratBarnamehBetween(tempStartDate, tempEndDate, true, hesabIDs[0]).Sum(t => t.Fee);
                    mandehFirstBedehkar += calc._pishFactorKharidBetween(tempStartDate, tempEndDate, true, hesabIDs[0]).Sum(t => t.Fee);
                    mandehFirstBedehkar += calc._amerAndPoorsantBetween(tempStartDate, tempEndDate, true, hesabIDs[0]).Where(t => t.IsBedehkar).Sum(t => t.Fee);

                    mandehFirstBestankar += calc._sanadsBetween(tempStartDate, tempEndDate, true, hesabIDs[0]).Where(t => !t.IsBedehkar).Sum(t => t.Fee);
                    mandehFirstBestankar += calc._pishFactorForushBetween(tempStartDate, tempEndDate, true, hesabIDs[0]).Sum(t => t.Fee);
                    mandehFirstBestankar += calc._kosuratBarnamehBetween(tempStartDate, tempEndDate, true, hesabIDs[0]).Sum(t => t.Fee);
                    mandehFirstBestankar += calc._pishFactorKharidBetween(tempStartDate, tempEndDate, true, hesabIDs[0]).Sum(t => t.Fee);
                    mandehFirstBestankar += calc._amerAndPoorsantBetween(tempStartDate, tempEndDate, true, hesabIDs[0]).Where(t => !t.IsBedehkar).Sum(t => t.Fee);
                    #endregion


                    #region محاسبات مربوط به تاریخ پایان
                    decimal mandehLastBedehkar = 0;
                    decimal mandehLastBestankar = 0;

                    // Closing totals skip sanad rows under ANBAR_AVAL_MOGHAT or EFTETAH heads,
                    // split AmerAndPoorsant rows by IsBedehkar, and split sales pre-invoices as in
                    // the first overload.
                    mandehLastBedehkar += _sanadDetails.Where(t => t.YearID == yr.ID && t.IsBedehkar && t.SanadHead.SanadHesabdariHeadType != SanadHesabdariHeadType.ANBAR_AVAL_MOGHAT && t.SanadHead.SanadHesabdariHeadType != SanadHesabdariHeadType.EFTETAH).Sum(t => t.Fee);
                    mandehLastBedehkar += _kosuratBarnamehs.Where(t => t.YearID == yr.ID).Sum(t => t.Fee);
                    mandehLastBedehkar += _pishFactorForushs.Where(t => t.YearID == yr.ID).Sum(t => t.Fee - t.AmerMohasebateArzeshAflazodeh);
                    mandehLastBedehkar += _pishFactorKarids.Where(t => t.YearID == yr.ID).Sum(t => t.Fee);
                    mandehLastBedehkar += _amerAndPoorsants.Where(t => t.YearID == yr.ID && t.IsBedehkar).Sum(t => t.Fee);

                    mandehLastBestankar += _sanadDetails.Where(t => t.YearID == yr.ID && !t.IsBedehkar && t.SanadHead.SanadHesabdariHeadType != SanadHesabdariHeadType.ANBAR_AVAL_MOGHAT && t.SanadHead.SanadHesabdariHeadType != SanadHesabdariHeadType.EFTETAH).Sum(t => t.Fee);
                    mandehLastBestankar += _kosuratBarnamehs.Where(t => t.YearID == yr.ID).Sum(t => t.Fee);
                    mandehLastBestankar += _pishFactorForushs.Where(t => t.YearID == yr.ID).Sum(t => t.AmerMohasebateArzeshAflazodeh);
                    mandehLastBestankar += _amerAndPoorsants.Where(t => t.YearID == yr.ID && t.IsBedehkar == false).Sum(t => t.Fee);
                    #endregion
                    // The opening and closing rows use the same larger-side rule and OrderID
                    // values as in the first overload.
                    block_fi firstBlock = new block_fi()
                    {
                        block1 = new SanadDetailM
                        {
                            ID = 0,
                            OrderID = 0,
                            SanadHead = new SanadHeadM
                            {
                                Date = startDate.GetPersianDate()
                            },
                            Sharh = StaticMethods.GetSanadStatusText(TypeMojudiat.FirstOrLastOfYear),
                            IsBedehkar = mandehFirstBedehkar >= mandehFirstBestankar ? true : false,
                            Fee = mandehFirstBedehkar >= mandehFirstBestankar ? mandehFirstBedehkar - mandehFirstBestankar : mandehFirstBestankar - mandehFirstBedehkar,
                            ManualCode = null,
                            YearID = yr.ID,
                        },
                        block2 = new List<SanadDetailM>()
                    };
                    // Every loaded sanad row for this year goes into the detail list, including
                    // the EFTETAH and ANBAR_AVAL_MOGHAT rows left out of the closing totals.
                    firstBlock.block2 = new List<SanadDetailM>();
                    foreach (SanadDetailM s1 in _sanadDetails)
                    {
                        firstBlock.block2.Add(s1);
                    }
                    blocks.Add(firstBlock);
                    block_fi lastBlock = new block_fi()
                    {
                        block1 = new SanadDetailM
                        {
                            ID = 0,
                            OrderID = long.MaxValue,
                            SanadHead = new SanadHeadM
                            {
                                Date = endDate.GetPersianDate()
                            },
                            Sharh = StaticMethods.GetSanadStatusText(TypeMojudiat.FirstOrLastOfYear),
                            IsBedehkar = mandehLastBedehkar >= mandehLastBestankar ? true : false,
                            Fee = mandehLastBedehkar >= mandehLastBestankar ? mandehLastBedehkar - mandehLastBestankar : mandehLastBestankar - mandehLastBedehkar,
                            ManualCode = null,
                            YearID = yr.ID
                        },
                        block2 = new List<SanadDetailM>()
                    };
                    blocks.Add(lastBlock);

                }
                return blocks;
            }
            return null;
        }
    }
}
