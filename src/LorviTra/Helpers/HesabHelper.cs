/*
 * Builds a rendered Stimulsoft ledger (kardeks) report for one account. GetPrintReport opens one
 * DataContext and reads the account's entries by date range, by page window or in full, as
 * filterTypeIndex selects. It then computes a running balance on every printed row, picks the
 * report template path and collects the header variables. After the context is closed, it loads
 * the template, registers the rows and variables, and renders the report.
 */
using LorviTra.BLL.Hesab;
using LorviTra.Models;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.IO;
using System.Linq;
using LorviTra;
using Stimulsoft.Report;
using System.Windows.Controls;

namespace LorviTra.Helpers
{
    public class HesabHelper
    {
        public StiReport GetPrintReport(long hesabID, bool inDetailForush, bool inDetailKharid, bool inDetailPoorsantForush, bool inDetailBargashtForush, bool inDetailBargashtKharid, bool inDetailPoorsantBargashtAzForush, bool inDetailDaryaft, bool inDetailPardakht, bool inDetailSanadDasti, bool inDetailAnbargardani, bool inDetailKosuratBarnameh, string fromDate, string toDate, int fromPage, int toPage, int filterTypeIndex,bool includeMandehAzGhabl , string _ConnectionString, DataAccessLib.Models.UserM user)
        {
            // A blank date falls back to today's Shamsi date, so the later string comparisons
            // always get a value in the same format as the stored dates.
            if (String.IsNullOrWhiteSpace(fromDate))
            {
                fromDate = DateHelper.GetCurrentDateShamsi();
            }
            // Filter 1 prints a single page, so the page window collapses to fromPage.
            if (filterTypeIndex == 1) {
                toPage = fromPage;
            }
            if (String.IsNullOrWhiteSpace(toDate))
            {
                toDate = DateHelper.GetCurrentDateShamsi();
            }
            // Turns page numbers into an offset and a count; for example, fromPage 3 and toPage 4
            // give an offset of 80 and a count of 80.
            const int itemCountInPage = 40;
            string repPath;
            List<KardeksDetailForPrintM> allKardeksDetailOfHesabForPrint;
            decimal totalBedehkarInPeriod, totalBestankarInPeriod;
            long mandeAzGhablKardexCount;
            Dictionary<string, object> vars = new Dictionary<string, object>();

            using (var context = new DataContext(_ConnectionString,false))
            {
                var helper = new LorviTra.BLL.Hesab.Helper();
                var curHesab = context.Hesabs.Find(hesabID);

                // Filter 4 keeps entries whose Date string lies between fromDate and toDate, both
                // ends included, by ordinal-style CompareTo on the strings.
                if (filterTypeIndex == 4)
                {
                    allKardeksDetailOfHesabForPrint = helper.GetKardeksDetailOfHesab(context, curHesab, out totalBedehkarInPeriod,
                        out totalBestankarInPeriod, out mandeAzGhablKardexCount, n => n.Date.CompareTo(fromDate) >= 0 && n.Date.CompareTo(toDate) <= 0,
                        inDetailPoorsantForush, inDetailPoorsantBargashtAzForush, inDetailKharid, inDetailForush, inDetailDaryaft, inDetailPardakht,
                        inDetailSanadDasti, inDetailBargashtForush, inDetailBargashtKharid, inDetailAnbargardani,
                        inDetailKosuratBarnameh).Select(r => r.ToKardeksDetailForPrint()).ToList();
                }
                else
                {
                    // Filters 0 and 3 call the helper with offset 0 and count -1 instead of a page
                    // window; every other filter value uses the computed page window.
                    var allKardeksDetailOfHesab = ((filterTypeIndex == 0 || filterTypeIndex == 3) ? 
                        helper.GetKardeksDetailOfHesab(context, curHesab, out totalBedehkarInPeriod, out totalBestankarInPeriod, out mandeAzGhablKardexCount, 0, -1,
                        inDetailPoorsantForush, inDetailPoorsantBargashtAzForush, inDetailKharid, inDetailForush, inDetailDaryaft, inDetailPardakht,
                        inDetailSanadDasti, inDetailBargashtForush, inDetailBargashtKharid, inDetailAnbargardani, inDetailKosuratBarnameh).ToList()
                        : helper.GetKardeksDetailOfHesab(context, curHesab, out totalBedehkarInPeriod, out totalBestankarInPeriod, out mandeAzGhablKardexCount,
                        (fromPage - 1) * itemCountInPage, (toPage - fromPage + 1) * itemCountInPage,
                        inDetailPoorsantForush, inDetailPoorsantBargashtAzForush, inDetailKharid, inDetailForush, inDetailDaryaft, inDetailPardakht,
                        inDetailSanadDasti, inDetailBargashtForush, inDetailBargashtKharid, inDetailAnbargardani, inDetailKosuratBarnameh).ToList());
                    allKardeksDetailOfHesabForPrint = allKardeksDetailOfHesab.Select(r => r.ToKardeksDetailForPrint()).ToList();
                }



                // The running balance starts from the helper's period totals (credit minus debit),
                // except under filter 3, which starts at zero. Albaghi stores its absolute value
                // and Tashkhis its sign: 2 for positive, 1 for negative, 0 for zero. Example:
                // start 100, then a debit row of 150 gives -50, so Albaghi 50 and Tashkhis 1.
                decimal totalAlbaghi = (filterTypeIndex == 3) ? 0 : totalBestankarInPeriod - totalBedehkarInPeriod;
                foreach (var r in allKardeksDetailOfHesabForPrint)
                {
                    totalAlbaghi += r.IsBedehkar ?
                        -(r.Bedehkar) : r.Bestankar;
                    r.Albaghi = Math.Abs(totalAlbaghi);
                    r.Tashkhis = (byte)(totalAlbaghi > 0 ? 2 : (totalAlbaghi < 0 ? 1 : 0));
                }
                if (filterTypeIndex == 3) {
                    // Filter 3 finds the last row where the balance returned to zero, sums the
                    // debits and credits up to and including it as the period totals, and drops
                    // those rows. Example: balances 30, 0, 20 keep only the third row. With no
                    // zero row, IndexOf gives -1, so Take(0) sums to 0 and Skip(0) keeps every
                    // row.
                    totalBedehkarInPeriod = allKardeksDetailOfHesabForPrint.Take(allKardeksDetailOfHesabForPrint.IndexOf(allKardeksDetailOfHesabForPrint.LastOrDefault(p => p.Albaghi == 0)) + 1).Where(p => p.IsBedehkar).Select(p1 => p1.Bedehkar).DefaultIfEmpty(0).Sum();
                    totalBestankarInPeriod = allKardeksDetailOfHesabForPrint.Take(allKardeksDetailOfHesabForPrint.IndexOf(allKardeksDetailOfHesabForPrint.LastOrDefault(p => p.Albaghi == 0)) + 1).Where(p => !p.IsBedehkar).Select(p1 => p1.Bestankar).DefaultIfEmpty(0).Sum();
                    allKardeksDetailOfHesabForPrint = allKardeksDetailOfHesabForPrint.Skip(allKardeksDetailOfHesabForPrint.IndexOf(allKardeksDetailOfHesabForPrint.LastOrDefault(p => p.Albaghi == 0)) + 1).ToList();
                }

                // Only these five flags switch to the detailed template; the other detail flags
                // don't affect the template choice.
                var inDetail = (inDetailKharid || inDetailForush
                            || inDetailBargashtForush || inDetailBargashtKharid
                            || inDetailAnbargardani);
                var defRepPath = inDetail ? PublicMethods.ReadKardeksHesabInDetails(context, user) : PublicMethods.ReadKardeksHesab(context, user);
                // A stored setting with Key 1 supplies the template path in Value; any other key
                // uses the bundled .mrt file under the application base directory.
                repPath = defRepPath.Key != 1 ? AppDomain.CurrentDomain.BaseDirectory + (inDetail ? @"ReportFile\HesabReportInDetails.mrt" : @"ReportFile\HesabReport.mrt") : defRepPath.Value;

                PublicMethods.GetCommonReportVariables(_ConnectionString, user, ref vars);
                // Parent is not lazy-loaded: the chain is read before the name is built.
                for (var h = curHesab; h.ParentID != null; h = h.Parent)
                    context.Entry(h).Reference(x => x.Parent).Load();
                vars.Add("HesabName", curHesab.GetHesabNameWithParentsNames());
                vars.Add("NameHesab", curHesab.Name);
                vars.Add("CodeHesab", curHesab.Code);
                vars.Add("TelHesab", curHesab.Tel);
                vars.Add("MobHesab", curHesab.Mob);
                vars.Add("AddressHesab", curHesab.Address);
                // When includeMandehAzGhabl is false, both sums are sent as 0.
                vars.Add("SumAlbaghi", (includeMandehAzGhabl ? totalBestankarInPeriod : 0));
                vars.Add("SumBedehkar", (includeMandehAzGhabl ? totalBedehkarInPeriod : 0));
            }

            // Progress is kept off a separate thread, so rendering completes on the calling
            // thread.
            var report = new StiReport()
            {
                UseProgressInThread = false
            };
            // If the template file doesn't exist, only ReportFile is set and nothing is loaded
            // into the report.
            if (File.Exists(repPath))
            {
                report.Load(repPath);
            }
            else
            {
                report.ReportFile = repPath;
            }

            // Clears earlier business objects so that only this row list is bound, under the name
            // the template refers to.
            report.BusinessObjectsStore.Clear();
            report.RegBusinessObject("KardexDetailForPrinitList", allKardeksDetailOfHesabForPrint);
            if (vars != null)
            {
                foreach (var item in vars)
                {
                    // Existing variables with the same name are removed first, so the computed
                    // values replace the template's defaults instead of colliding with them.
                    if (report.Dictionary.Variables.Contains(item.Key))
                    {
                        report.Dictionary.Variables.Remove(item.Key);
                    }
                    report.Dictionary.Variables.Add(item.Key, item.Value);
                }
            }
            // The report is rendered here, before it is returned to the caller.
            report.Render(false);
            return report;
        }
    }
}
