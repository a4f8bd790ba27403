/*
 * Holds decimal quantity columns on the GozareshKala_RPT_M report row: two consumption statistics,
 * then production, transfers to and from other warehouses, and sales pro-forma quantities, both
 * the [کل] set and the archived set. Each column is a plain get/set property over its own private
 * field. Each property's attributes set its display index, Persian title and group, filter number,
 * width and precision rule. They also carry header and footer templates as strings. The class
 * computes nothing itself, so the band totals depend on those strings naming the properties
 * exactly.
 */
using LorviTra.Attributes;

namespace LorviTra.Models.ReportModels
{
    public partial class GozareshKala_RPT_M : Base_RPT_M
    {
        /// <summary>
        /// Backing fields, one per property below, declared in an order unrelated to the display
        /// indexes; as decimals they start at 0m, so a column nobody sets reads as zero, not as
        /// missing.
        /// </summary>
        private decimal _QtyBishtarinTolid;
        private decimal _QtyMianginTolid;
        private decimal _QtyEnteghalAzAnbar;
        private decimal _QtyAvalinEnteghalAzAnbar;
        private decimal _QtyAkharinEnteghalAzAnbar;
        private decimal _QtyKamtarinEnteghalAzAnbar;
        private decimal _QtyBishtarinEnteghalAzAnbar;
        private decimal _QtyMianginEnteghalAzAnbar;
        private decimal _QtyEnteghalBeAnbar;
        private decimal _QtyBishtarinMasraf;
        private decimal _QtyAvalinEnteghalBeAnbar;
        private decimal _QtyAkharinEnteghalBeAnbar;
        private decimal _QtyKamtarinEnteghalBeAnbar;
        private decimal _QtyBishtarinEnteghalBeAnbar;
        private decimal _QtyMianginEnteghalBeAnbar;
        private decimal _QtyPishFactorForush;
        private decimal _QtyAvalinPishFactorForush;
        private decimal _QtyAkharinPishFactorForush;
        private decimal _QtyKamtarinPishFactorForush;
        private decimal _QtyBishtarinPishFactorForush;
        private decimal _QtyMianginPishFactorForush;
        private decimal _QtyPishFactorForush_Baygani;
        private decimal _QtyMianginMasraf;
        private decimal _QtyAvalinPishFactorForush_Baygani;
        private decimal _QtyTolid;
        private decimal _QtyAvalinTolid;
        private decimal _QtyAkharinTolid;
        private decimal _QtyKamtarinTolid;
		/// <summary>
		/// Title is "بیشترین" (most). HeaderBandValue subtracts cSum(...) from cSumRunning(...) for
		/// the same member, while FooterBandValue shows cSumRunning alone, so the header is the
		/// footer value minus the cSum term: with cSumRunning 150 and cSum 40 the header shows 110.
		/// Both format with "f" plus Max({0},Data.Precision), so a maximum of 2 builds "f2" and
		/// 12.5 prints as "12.50". The member name sits inside the strings, so renaming the
		/// property means editing all three occurrences.
		/// </summary>
		[ShowIndex(124)]
		[Title("بیشترین", GroupIndex = 110)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinMasraf)-cSum({0}, Data.QtyBishtarinMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(50)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyBishtarinMasraf { get { return _QtyBishtarinMasraf; } set { _QtyBishtarinMasraf = value; } }



		/// <summary>
		/// Title is "میانگین" (average); it shares ShowIndex 124 and GroupIndex 110 with the column
		/// above, and its Filterable number 51 follows on from 50. Neither of these two group-110
		/// columns declares a GroupHeaderName.
		/// </summary>
		[ShowIndex(124)]
		[Title("میانگین", GroupIndex = 110)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyMianginMasraf)-cSum({0}, Data.QtyMianginMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(51)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyMianginMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyMianginMasraf { get { return _QtyMianginMasraf; } set { _QtyMianginMasraf = value; } }



		/// <summary>
		/// Opens group 111 with the heading "مقدار تولید در کارگاه" (production quantity in the
		/// workshop); only this first column of the group carries GroupHeaderName, while all six
		/// share ShowIndex 125. Filterable numbers run 52 to 57 across the group, one per column in
		/// declaration order.
		/// </summary>
		[ShowIndex(125)]
		[Title("کل", GroupIndex = 111, GroupHeaderName = "مقدار تولید در کارگاه")]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyTolid)-cSum({0}, Data.QtyTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(52)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyTolid { get { return _QtyTolid; } set { _QtyTolid = value; } }



		/// <summary>
		/// Title is "اولین" (first). Precistion(false, 0, "Precision") names the same Precision
		/// member the templates read as Data.Precision. The digit count comes from the largest
		/// value Max returns, so one row with Precision 3 among rows with 0 builds "f3" for the
		/// whole band, and 7 prints as "7.000".
		/// </summary>
		[ShowIndex(125)]
		[Title("اولین", GroupIndex = 111)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinTolid)-cSum({0}, Data.QtyAvalinTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(53)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyAvalinTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyAvalinTolid { get { return _QtyAvalinTolid; } set { _QtyAvalinTolid = value; } }



		/// <summary>
		/// Title is "آخرین" (last). When the cSum term equals cSumRunning, for example 40 and 40,
		/// the header template yields 0, formatted as "0.00" under precision 2.
		/// </summary>
		[ShowIndex(125)]
		[Title("آخرین", GroupIndex = 111)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinTolid)-cSum({0}, Data.QtyAkharinTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(54)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyAkharinTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyAkharinTolid { get { return _QtyAkharinTolid; } set { _QtyAkharinTolid = value; } }



		/// <summary>
		/// Title is "کمترین" (least); the setter stores any decimal, including a negative one, with
		/// no range check, so whatever value is set flows unchanged into the running sums.
		/// </summary>
		[ShowIndex(125)]
		[Title("کمترین", GroupIndex = 111)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinTolid)-cSum({0}, Data.QtyKamtarinTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(55)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyKamtarinTolid { get { return _QtyKamtarinTolid; } set { _QtyKamtarinTolid = value; } }



		/// <summary>
		/// Title is "بیشترین" (most); like every column here it is only stored, so its relation to
		/// the other production columns is not enforced by this class.
		/// </summary>
		[ShowIndex(125)]
		[Title("بیشترین", GroupIndex = 111)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinTolid)-cSum({0}, Data.QtyBishtarinTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(56)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyBishtarinTolid { get { return _QtyBishtarinTolid; } set { _QtyBishtarinTolid = value; } }



		/// <summary>
		/// Title is "میانگین" (average); it is kept as given, not derived from QtyTolid or any
		/// count, so the average, total, least and most columns agree only if the code that fills
		/// them makes them agree.
		/// </summary>
		[ShowIndex(125)]
		[Title("میانگین", GroupIndex = 111)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyMianginTolid)-cSum({0}, Data.QtyMianginTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(57)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyMianginTolid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyMianginTolid { get { return _QtyMianginTolid; } set { _QtyMianginTolid = value; } }



		/// <summary>
		/// Opens group 112 with the heading "مقدار انتقال به سایر انبارها" (transfers to other
		/// warehouses); this is the heading shown for this AzAnbar column. Its six columns share
		/// ShowIndex 126 and take Filterable 58 to 63.
		/// </summary>
		[ShowIndex(126)]
		[Title("کل", GroupIndex = 112, GroupHeaderName = "مقدار انتقال به سایر انبارها")]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyEnteghalAzAnbar)-cSum({0}, Data.QtyEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(58)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyEnteghalAzAnbar { get { return _QtyEnteghalAzAnbar; } set { _QtyEnteghalAzAnbar = value; } }



		/// <summary>
		/// Title is "اولین" (first) in group 112; its templates follow the same running-minus-cSum
		/// header and running-only footer pattern, bound to QtyAvalinEnteghalAzAnbar.
		/// </summary>
		[ShowIndex(126)]
		[Title("اولین", GroupIndex = 112)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinEnteghalAzAnbar)-cSum({0}, Data.QtyAvalinEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(59)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyAvalinEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyAvalinEnteghalAzAnbar { get { return _QtyAvalinEnteghalAzAnbar; } set { _QtyAvalinEnteghalAzAnbar = value; } }



		/// <summary>
		/// Title is "آخرین" (last) in group 112; DefaultWidth 70 matches every other column in this
		/// part of the class.
		/// </summary>
		[ShowIndex(126)]
		[Title("آخرین", GroupIndex = 112)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinEnteghalAzAnbar)-cSum({0}, Data.QtyAkharinEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(60)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyAkharinEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyAkharinEnteghalAzAnbar { get { return _QtyAkharinEnteghalAzAnbar; } set { _QtyAkharinEnteghalAzAnbar = value; } }



		/// <summary>
		/// Title is "کمترین" (least) in group 112; Filterable 61 keeps the consecutive run, so
		/// inserting a column here means renumbering the ones after it to keep the sequence.
		/// </summary>
		[ShowIndex(126)]
		[Title("کمترین", GroupIndex = 112)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinEnteghalAzAnbar)-cSum({0}, Data.QtyKamtarinEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(61)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyKamtarinEnteghalAzAnbar { get { return _QtyKamtarinEnteghalAzAnbar; } set { _QtyKamtarinEnteghalAzAnbar = value; } }



		/// <summary>
		/// Title is "بیشترین" (most) in group 112; the footer prints the cSumRunning value alone,
		/// without subtracting anything.
		/// </summary>
		[ShowIndex(126)]
		[Title("بیشترین", GroupIndex = 112)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinEnteghalAzAnbar)-cSum({0}, Data.QtyBishtarinEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(62)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyBishtarinEnteghalAzAnbar { get { return _QtyBishtarinEnteghalAzAnbar; } set { _QtyBishtarinEnteghalAzAnbar = value; } }



		/// <summary>
		/// Title is "میانگین" (average), the last column of group 112; with Filterable 63 it closes
		/// the 58 to 63 run.
		/// </summary>
		[ShowIndex(126)]
		[Title("میانگین", GroupIndex = 112)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyMianginEnteghalAzAnbar)-cSum({0}, Data.QtyMianginEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(63)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyMianginEnteghalAzAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyMianginEnteghalAzAnbar { get { return _QtyMianginEnteghalAzAnbar; } set { _QtyMianginEnteghalAzAnbar = value; } }



		/// <summary>
		/// Opens group 113 with the heading "مقدار انتقال از سایر انبارها" (transfers from other
		/// warehouses); this is the heading shown for this BeAnbar column. Its six columns share
		/// ShowIndex 127 and take Filterable 64 to 69.
		/// </summary>
		[ShowIndex(127)]
		[Title("کل", GroupIndex = 113, GroupHeaderName = "مقدار انتقال از سایر انبارها")]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyEnteghalBeAnbar)-cSum({0}, Data.QtyEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(64)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyEnteghalBeAnbar { get { return _QtyEnteghalBeAnbar; } set { _QtyEnteghalBeAnbar = value; } }



		/// <summary>
		/// Title is "اولین" (first) in group 113; the template strings name
		/// QtyAvalinEnteghalBeAnbar, so they stay tied to this property only while its name is
		/// unchanged.
		/// </summary>
		[ShowIndex(127)]
		[Title("اولین", GroupIndex = 113)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinEnteghalBeAnbar)-cSum({0}, Data.QtyAvalinEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(65)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyAvalinEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyAvalinEnteghalBeAnbar { get { return _QtyAvalinEnteghalBeAnbar; } set { _QtyAvalinEnteghalBeAnbar = value; } }



		/// <summary>
		/// Title is "آخرین" (last) in group 113, using the same formatting rule: "f" joined to the
		/// largest precision.
		/// </summary>
		[ShowIndex(127)]
		[Title("آخرین", GroupIndex = 113)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinEnteghalBeAnbar)-cSum({0}, Data.QtyAkharinEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(66)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyAkharinEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyAkharinEnteghalBeAnbar { get { return _QtyAkharinEnteghalBeAnbar; } set { _QtyAkharinEnteghalBeAnbar = value; } }



		/// <summary>
		/// Title is "کمترین" (least) in group 113; decimal arithmetic in the sums keeps fractional
		/// quantities exact before the fixed-point formatting rounds them for display.
		/// </summary>
		[ShowIndex(127)]
		[Title("کمترین", GroupIndex = 113)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinEnteghalBeAnbar)-cSum({0}, Data.QtyKamtarinEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(67)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyKamtarinEnteghalBeAnbar { get { return _QtyKamtarinEnteghalBeAnbar; } set { _QtyKamtarinEnteghalBeAnbar = value; } }



		/// <summary>
		/// Title is "بیشترین" (most) in group 113, Filterable 68.
		/// </summary>
		[ShowIndex(127)]
		[Title("بیشترین", GroupIndex = 113)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinEnteghalBeAnbar)-cSum({0}, Data.QtyBishtarinEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(68)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyBishtarinEnteghalBeAnbar { get { return _QtyBishtarinEnteghalBeAnbar; } set { _QtyBishtarinEnteghalBeAnbar = value; } }



		/// <summary>
		/// Title is "میانگین" (average), closing group 113 at Filterable 69 and ShowIndex 127.
		/// </summary>
		[ShowIndex(127)]
		[Title("میانگین", GroupIndex = 113)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyMianginEnteghalBeAnbar)-cSum({0}, Data.QtyMianginEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(69)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyMianginEnteghalBeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyMianginEnteghalBeAnbar { get { return _QtyMianginEnteghalBeAnbar; } set { _QtyMianginEnteghalBeAnbar = value; } }



		/// <summary>
		/// Opens group 214 with the heading "مقدار پیش فاکتور فروش[کل]" (sales pro-forma quantity,
		/// all); its columns use ShowIndex 119, below the 124 to 127 used above. Filterable runs 16
		/// to 21 here rather than continuing the 50s and 60s.
		/// </summary>
		[ShowIndex(119)]
		[Title("کل", GroupIndex = 214, GroupHeaderName = "مقدار پیش فاکتور فروش[کل]")]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyPishFactorForush)-cSum({0}, Data.QtyPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(16)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyPishFactorForush { get { return _QtyPishFactorForush; } set { _QtyPishFactorForush = value; } }



		/// <summary>
		/// Title is "اولین" (first) in group 214, Filterable 17.
		/// </summary>
		[ShowIndex(119)]
		[Title("اولین", GroupIndex = 214)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorForush)-cSum({0}, Data.QtyAvalinPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(17)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyAvalinPishFactorForush { get { return _QtyAvalinPishFactorForush; } set { _QtyAvalinPishFactorForush = value; } }



		/// <summary>
		/// Title is "آخرین" (last) in group 214, Filterable 18.
		/// </summary>
		[ShowIndex(119)]
		[Title("آخرین", GroupIndex = 214)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorForush)-cSum({0}, Data.QtyAkharinPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(18)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyAkharinPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyAkharinPishFactorForush { get { return _QtyAkharinPishFactorForush; } set { _QtyAkharinPishFactorForush = value; } }



		/// <summary>
		/// Title is "کمترین" (least) in group 214, Filterable 19.
		/// </summary>
		[ShowIndex(119)]
		[Title("کمترین", GroupIndex = 214)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorForush)-cSum({0}, Data.QtyKamtarinPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(19)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyKamtarinPishFactorForush { get { return _QtyKamtarinPishFactorForush; } set { _QtyKamtarinPishFactorForush = value; } }



		/// <summary>
		/// Title is "بیشترین" (most) in group 214, Filterable 20.
		/// </summary>
		[ShowIndex(119)]
		[Title("بیشترین", GroupIndex = 214)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorForush)-cSum({0}, Data.QtyBishtarinPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(20)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyBishtarinPishFactorForush { get { return _QtyBishtarinPishFactorForush; } set { _QtyBishtarinPishFactorForush = value; } }



		/// <summary>
		/// Title is "میانگین" (average), the sixth and last column of group 214, Filterable 21.
		/// </summary>
		[ShowIndex(119)]
		[Title("میانگین", GroupIndex = 214)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorForush)-cSum({0}, Data.QtyMianginPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(21)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyMianginPishFactorForush { get { return _QtyMianginPishFactorForush; } set { _QtyMianginPishFactorForush = value; } }



		/// <summary>
		/// Opens group 215 with the heading "مقدار پیش فاکتور فروش[بایگانی]" (sales pro-forma
		/// quantity, archived), sharing ShowIndex 119 with group 214. The _Baygani suffix is part
		/// of the member name used in both templates.
		/// </summary>
		[ShowIndex(119)]
		[Title("کل", GroupIndex = 215, GroupHeaderName = "مقدار پیش فاکتور فروش[بایگانی]")]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyPishFactorForush_Baygani)-cSum({0}, Data.QtyPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(16)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyPishFactorForush_Baygani { get { return _QtyPishFactorForush_Baygani; } set { _QtyPishFactorForush_Baygani = value; } }



		/// <summary>
		/// Title is "اولین" (first) in group 215; this group declares only two columns, this one
		/// and the total above.
		/// </summary>
		[ShowIndex(119)]
		[Title("اولین", GroupIndex = 215)]
		[HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorForush_Baygani)-cSum({0}, Data.QtyAvalinPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Filterable(17)]
		[FooterBandValue("(cSumRunning({0}, Data.QtyAvalinPishFactorForush_Baygani)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
		[Precistion(false, 0, "Precision")]
		[DefaultWidth(70)]
		public decimal QtyAvalinPishFactorForush_Baygani { get { return _QtyAvalinPishFactorForush_Baygani; } set { _QtyAvalinPishFactorForush_Baygani = value; } }


    }
}
