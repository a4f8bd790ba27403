/*
 * Builds a goods-ledger row list for deposit goods without any running balance. Incoming rows come
 * from receipt details and outgoing rows from remittance details that point back to a receipt
 * detail. Both sets are filtered the same way (account, warehouse, goods, receipt number, Shamsi
 * date range) and loaded into memory. They are then concatenated, optionally narrowed by a caller
 * predicate, sorted by title, and numbered.
 */
using LorviTra.Models;
using LorviTra.Models.ReportModels;
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace LorviTra.BLL.Kala
{
    public partial class Helper{
        /// <summary>
        /// Zero for _ShomarehResid, a null or empty ID list, or a null or empty date string each
        /// mean "no restriction" on that field. _IncludeBarnameh and _IncludeForush switch off the
        /// incoming or outgoing half entirely, leaving that half's list empty.
        /// </summary>
        public List<KardeksKalaDetailM> GetKalaAmaniVorudAndKhorujWithoutCalc(DataContext _db, decimal _ShomarehResid,
            List<long> _KalaIDs, IEnumerable<long> _AnbarIDs, IEnumerable<long> _HesabIDs,
            bool _IncludeBarnameh, bool _IncludeForush, List<VaziatHavalehAnbarEnum> vaziats = null, string FromDate = "",
            string ToDate = "", SortDirectionE _SortDir = SortDirectionE.Ascending,
            Func<KardeksKalaDetailM, bool> _PreCondition = null)
        {
            // Null lists become empty ones so the Count() == 0 tests inside the queries read them
            // as "no filter" instead of failing.
            if (_HesabIDs == null)
            {
                _HesabIDs = new List<long>();
            }

            if (_AnbarIDs == null)
            {
                _AnbarIDs = new List<long>();
            }

            if (_KalaIDs == null)
            {
                _KalaIDs = new List<long>();
            }

            // Splits the receipt number into its two parts using the invariant '.' separator. For
            // 12.5 this gives part one 12 and part two 5. A whole number 12 has no fraction, so
            // part two is 0. Decimal keeps its scale, so 12.50 yields 50, not 5. These parts are
            // only compared when _ShomarehResid is nonzero.
            string[] shomarehResidArray = _ShomarehResid.ToString(CultureInfo.InvariantCulture).Split('.');
            int shomaresareidDaftar = int.Parse(shomarehResidArray[0]);
            int shomarehSanad = int.Parse(shomarehResidArray.Length > 1 ? shomarehResidArray[1] : "0");
            // Resolved once here and copied into every row of both halves.
            string codeMessage = GlobalMessageM.MessageNameE.GHAB1.ToMessageFull();

            // Incoming rows skip receipts whose title is Deleted. When _IncludeBarnameh is false
            // the filter is always false, so the query returns nothing. Dates are compared as
            // strings, so FromDate and ToDate must use the same format as DateShamsi for the range
            // to be meaningful.
            var fvorudAmani = _db.ResidAnbar_AmaniKhadamatiDetails.Where(o =>
                    (int)o.ResidAnbar_AmaniKhadamatiTitle.Vaziat != (int)VaziatResidAnbarEnum.Deleted 
                    )
                .Include(o => o.Kala)
                .Include(o => o.BasteBandi)
                .Include(o => o.VahedTarkibi)
                .Include(o => o.Kala.Vahed)
                .Include(o => o.Anbar)
                .Where(o =>
                    (_HesabIDs.Count() == 0 ||
                     _HesabIDs.Contains(o.ResidAnbar_AmaniKhadamatiTitle.HesabID)) &&
                    _IncludeBarnameh &&
                    (_ShomarehResid == 0 ||
                     (o.ResidAnbar_AmaniKhadamatiTitle.SanadID_1 == shomaresareidDaftar &&
                      o.ResidAnbar_AmaniKhadamatiTitle.SanadID_2 == shomarehSanad)) &&
                    (_KalaIDs.Count() == 0 || _KalaIDs.Contains(o.KalaID)) &&
                    (_AnbarIDs.Count() == 0 || _AnbarIDs.Contains(o.AnbarID.Value)) &&
                    (FromDate == null || FromDate == string.Empty || o.ResidAnbar_AmaniKhadamatiTitle.DateShamsi.CompareTo(FromDate) >= 0) &&
                    (ToDate == null || ToDate == string.Empty ||
                     o.ResidAnbar_AmaniKhadamatiTitle.DateShamsi.CompareTo(ToDate) <= 0))
                .Select(o => new KardeksKalaDetailM
                {
                    ShomarehBarnameh=o.ResidAnbar_AmaniKhadamatiTitle.ID,
                    BarnamehID= o.ResidAnbar_AmaniKhadamatiTitle.SanadID,
                    QtyBasteBandi=o.QtyBasteBandi,
                    BasteBandi=o.BasteBandi,
                    Bazaryab=o.ResidAnbar_AmaniKhadamatiTitle.Bazaryab,
                    Moaref=o.ResidAnbar_AmaniKhadamatiTitle.Hesab.Moaref,
                    DarsadPoorsant=o.DarsadPoorsant,
                    FeePoorsant=o.FeePoorsant,
                    PoorsantAfzayeshi=o.ResidAnbar_AmaniKhadamatiTitle.Bazaryab.PoorsantAfzayeshi,
                    Kala=o.Kala,
                    Anbar=o.Anbar,
                    Vahed=o.Kala.Vahed,
                    TarafHesab=o.ResidAnbar_AmaniKhadamatiTitle.Hesab,
                    ID=o.ResidAnbar_AmaniKhadamatiTitleID,
                    FactorID= o.ResidAnbar_AmaniKhadamatiTitle.SanadID,
                    FactorID_1=o.ResidAnbar_AmaniKhadamatiTitle.SanadID_1,
                    FactorID_2=o.ResidAnbar_AmaniKhadamatiTitle.SanadID_2,
                    Date=o.ResidAnbar_AmaniKhadamatiTitle.DateShamsi,
                    Vorud=new KardeksKalaComplexColumnInfoM
                    {
                        Qty=o.Qty,
                        Fee=0,
                        QtyBasteBandi=o.QtyBasteBandi,
                        BasteBandi=((o.BasteBandi==null)?"":o.BasteBandi.Name),
                        Vahed= ((o.VahedTarkibi == null) ?  o.Kala.Vahed.Name : (o.VahedTarkibi.Name)) 

                    },
                    Khoruj=new KardeksKalaComplexColumnInfoM
                    {
                        Qty=0,
                        Fee=0,
                        QtyBasteBandi=0,
                        BasteBandi="",
                        Vahed=""
                    },
                    FeeKhales=(o.Qty==0 || o.Tot2==0)?0:((o.Tot2 - (((o.ResidAnbar_AmaniKhadamatiTitle.DarsadTakhfif / 100) * o.Tot2)) + ((o.ResidAnbar_AmaniKhadamatiTitle.DarsadKarayehHaml / 100) * o.Tot2))/o.Qty),
                    FeeNaKhales=(o.Qty==0)?0:(o.Tot1/o.Qty),
                    Code= codeMessage,
                    IsVorud=true,
                    OrderID = o.ID,
                    CreateUtcDateTime = o.ResidAnbar_AmaniKhadamatiTitle.CreateUtcDateTime,
                    TypeRec = TypeMojudiat.SafiBarnameh,
                    Tozihat = o.ResidAnbar_AmaniKhadamatiTitle.Tozihat,
                    Sharh = o.Tozihat,
                    MyTozihat = o.ResidAnbar_AmaniKhadamatiTitle.MyTozihat
                }).ToList();
            // Outgoing rows skip Deleted remittances. They also keep only details linked to a
            // receipt detail, since that link supplies the receipt number and title fields below.
            var amaniKhorujQuery = _db.HavalehAnbar_AmaniKhadamatiDetails.Where(o => (int)o.HavalehAnbar_AmaniKhadamatiTitle.Vaziat != (int)VaziatHavalehAnbarEnum.Deleted
                    &&o.RelatedResidAnbar_AmaniKhadamatiDetail!=null);
            // A null vaziats accepts every non-deleted status, while an empty list matches no
            // rows. This status filter applies only to the outgoing half.
            if (vaziats != null)
                amaniKhorujQuery = amaniKhorujQuery.Where(o => vaziats.Contains(o.HavalehAnbar_AmaniKhadamatiTitle.Vaziat));
            // The receipt-number filter here tests the linked receipt's title rather than the
            // remittance's own numbers. Filtering by one receipt therefore returns its incoming
            // rows together with every remittance drawn from it. Each outgoing row carries Khoruj
            // quantity and fee with zeroed Vorud columns, the mirror of the incoming rows. Its
            // Khoruj.Fee is Tot2 divided by Qty, for example 500 over 4 gives 125. Its FeeKhales
            // subtracts only the discount percentage, with no freight term as on the incoming
            // side. A zero Qty or Tot2 yields 0 instead of dividing.
            var AmaniKhorooj = amaniKhorujQuery
                .Include(o => o.Kala)
                .Include(o => o.BasteBandi)
                .Include(o => o.VahedTarkibi)
                .Include(o => o.Kala.Vahed)
                .Include(o => o.Anbar)
                .Where(o => (_HesabIDs.Count() == 0 ||
                             _HesabIDs.Contains(o.HavalehAnbar_AmaniKhadamatiTitle.HesabID)) &&
                            _IncludeForush &&
                            (_ShomarehResid == 0 ||
                             (o.RelatedResidAnbar_AmaniKhadamatiDetail.ResidAnbar_AmaniKhadamatiTitle.SanadID_1 == shomaresareidDaftar &&
                              o.RelatedResidAnbar_AmaniKhadamatiDetail.ResidAnbar_AmaniKhadamatiTitle.SanadID_2 == shomarehSanad)) &&
                            (_KalaIDs.Count() == 0 || _KalaIDs.Contains(o.KalaID)) &&
                            (_AnbarIDs.Count() == 0 || _AnbarIDs.Contains(o.AnbarID.Value)) &&
                            (FromDate == null || FromDate == string.Empty ||
                             o.HavalehAnbar_AmaniKhadamatiTitle.DateShamsi.CompareTo(FromDate) >= 0) &&
                            (ToDate == null || ToDate == string.Empty ||
                             o.HavalehAnbar_AmaniKhadamatiTitle.DateShamsi.CompareTo(ToDate) <= 0))
                .Select(o => new KardeksKalaDetailM
                {
                    ShomarehBarnameh = o.RelatedResidAnbar_AmaniKhadamatiDetail.ResidAnbar_AmaniKhadamatiTitle.ID,
                    BarnamehID = o.RelatedResidAnbar_AmaniKhadamatiDetail.ResidAnbar_AmaniKhadamatiTitle.SanadID,
                    QtyBasteBandi = o.QtyBasteBandi,
                    BasteBandi = o.BasteBandi,
                    Bazaryab = o.HavalehAnbar_AmaniKhadamatiTitle.Bazaryab,
                    PlakMashin = o.HavalehAnbar_AmaniKhadamatiTitle.Mashin.ShomarehPlakFull ?? "",
                    Moaref = o.HavalehAnbar_AmaniKhadamatiTitle.Hesab.Moaref,
                    DarsadPoorsant = o.DarsadPoorsant,
                    FeePoorsant = o.FeePoorsant,
                    PoorsantAfzayeshi = o.HavalehAnbar_AmaniKhadamatiTitle.Bazaryab.PoorsantAfzayeshi,
                    Kala = o.Kala,
                    Anbar = o.Anbar,
                    Vahed = o.Kala.Vahed,
                    TarafHesab = o.HavalehAnbar_AmaniKhadamatiTitle.Hesab,
                    ID = o.HavalehAnbar_AmaniKhadamatiTitleID,
                    FactorID = o.HavalehAnbar_AmaniKhadamatiTitle.SanadID,
                    FactorID_1 = o.HavalehAnbar_AmaniKhadamatiTitle.SanadID_1,
                    FactorID_2 = o.HavalehAnbar_AmaniKhadamatiTitle.SanadID_2,
                    Date = o.HavalehAnbar_AmaniKhadamatiTitle.DateShamsi,
                    Vorud = new KardeksKalaComplexColumnInfoM
                    {
                        Qty = 0,
                        Fee = 0,
                        QtyBasteBandi = 0,
                        BasteBandi = "",
                        Vahed = ""
                    },
                    Khoruj = new KardeksKalaComplexColumnInfoM
                    {
                        Qty = o.Qty,
                        Fee = (o.Qty == 0) ? 0 : (o.Tot2 / o.Qty),
                        QtyBasteBandi = o.QtyBasteBandi,
                        BasteBandi = o.BasteBandi == null ? "" : o.BasteBandi.Name,
                        Vahed = ((o.VahedTarkibi == null) ? o.Kala.Vahed.Name : (o.VahedTarkibi.Name))
                    },
                    FeeKhales = (o.Qty==0 || o.Tot2==0)?0: (o.Tot2 - (((o.HavalehAnbar_AmaniKhadamatiTitle.DarsadTakhfif / 100) * o.Tot2))) / o.Qty,
                    FeeNaKhales = (o.Qty == 0) ? 0 : (o.Tot1 / o.Qty),
                    Code = codeMessage,
                    IsVorud = false,
                    OrderID=o.ID,
                    CreateUtcDateTime = o.HavalehAnbar_AmaniKhadamatiTitle.CreateUtcDateTime,
                    TypeRec = TypeMojudiat.FactorForush,
                    Tozihat = o.HavalehAnbar_AmaniKhadamatiTitle.Tozihat,
                    Sharh = o.Tozihat,
                    MyTozihat = o.HavalehAnbar_AmaniKhadamatiTitle.MyTozihat
                }).ToList();

            // Both lists are already materialized, so the merge, predicate and sort below all run
            // in memory.
            var amanVorod = fvorudAmani.Concat(AmaniKhorooj).ToList();

            // Because the predicate runs after loading, it can test any property of the built
            // rows, including navigation objects such as Kala or TarafHesab.
            if (_PreCondition != null)
            {
                amanVorod = amanVorod.Where(_PreCondition).ToList();
            }

            // Both directions always sort by title ID, then BarnamehID, ascending. Only the later
            // keys flip, so "Descending" reverses order only among rows of the same title and
            // bill. In ascending order a false IsVorud sorts first, so within equal earlier keys
            // outgoing rows come before incoming ones. Descending order swaps this.
            amanVorod = _SortDir == SortDirectionE.Descending
                ? amanVorod.OrderBy(o => o.ID).ThenBy(o => o.BarnamehID).ThenByDescending(o => o.FactorID).ThenByDescending(o => o.CreateUtcDateTime)
                    .ThenByDescending(o => o.IsVorud).ThenByDescending(o => o.OrderID).ThenByDescending(o => o.ShomarehBarnameh).ToList()
                : amanVorod.OrderBy(o => o.ID).ThenBy(o => o.BarnamehID).ThenBy(o => o.FactorID).ThenBy(o => o.CreateUtcDateTime)
                    .ThenBy(o => o.IsVorud).ThenBy(o => o.OrderID).ThenBy(o => o.ShomarehBarnameh).ToList();

            // Row numbers start at 1 and are assigned after filtering and sorting, so they follow
            // display order without gaps.
            int radif = 0;
            amanVorod.ForEach(_row =>
            {
                _row.Radif = ++radif;
            });
         

            // The caller receives the sorted, numbered rows. An empty list results when both flags
            // are false or nothing matches.
            return amanVorod;
        }
    }
}
