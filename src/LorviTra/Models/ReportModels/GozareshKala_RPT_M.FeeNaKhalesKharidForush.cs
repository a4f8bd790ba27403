/*
 * Holds one slice of a report row as decimal values: each value sits in a private field and is
 * exposed through a property whose getter and setter only read and write that field. The
 * attributes on each property describe a report column. Title gives the caption and a GroupIndex
 * that joins columns under one heading, and on the first column of a group it also sets
 * GroupHeaderName. ShowIndex, Filterable, DefaultWidth and DigitGroup carry further per-column
 * settings. HeaderBandValue and FooterBandValue hold expression text that names the property
 * through Data. and is evaluated outside this class, and no value is computed or checked here.
 */
using LorviTra.Attributes;

namespace LorviTra.Models.ReportModels
{
    public partial class GozareshKala_RPT_M : Base_RPT_M
    {
        /// <summary>
        /// Backing fields start at 0m, the decimal default, so a column whose setter is never
        /// called holds zero rather than being empty. Only the properties carry attributes, so the
        /// declaration order here, which differs from the property order below, changes none of the
        /// column settings given in this class.
        /// </summary>
        private decimal _Fee_NaKhalesMianginKharid;
        private decimal _Fee_NaKhalesAvalinForush;
        private decimal _Fee_NaKhalesAkharinForush;
        private decimal _Fee_NaKhalesKamtarinForush;
        private decimal _Fee_NaKhalesBishtarinForush;
        private decimal _Fee_NaKhalesMianginForush;
        private decimal _Fee_NaKhalesAvalinPishFactorForush;
        private decimal _Fee_NaKhalesAkharinPishFactorForush;
        private decimal _Fee_NaKhalesKamtarinPishFactorForush;
        private decimal _Fee_NaKhalesBishtarinPishFactorForush;
        private decimal _Fee_NaKhalesMianginPishFactorForush;
        /// <summary>
        /// Backs FeeMianginEnteghalBeAnbar, the one property here that sits outside the fee groups
        /// 34, 35 and 220 to 223.
        /// </summary>
        private decimal _FeeMianginEnteghalBeAnbar;
        /// <summary>
        /// The _Baygani and _DarJaryan fields mirror the five pre-invoice sale fields above them
        /// one for one. To keep the three sets parallel, a new statistic has to be added to each
        /// set as a field, a property and a full set of attributes.
        /// </summary>
        private decimal _Fee_NaKhalesAvalinPishFactorForush_Baygani;
        private decimal _Fee_NaKhalesAkharinPishFactorForush_Baygani;
        private decimal _Fee_NaKhalesKamtarinPishFactorForush_Baygani;
        private decimal _Fee_NaKhalesBishtarinPishFactorForush_Baygani;
        private decimal _Fee_NaKhalesMianginPishFactorForush_Baygani;
        private decimal _Fee_NaKhalesAvalinPishFactorForush_DarJaryan;
        private decimal _Fee_NaKhalesAkharinPishFactorForush_DarJaryan;
        private decimal _Fee_NaKhalesKamtarinPishFactorForush_DarJaryan;
        private decimal _Fee_NaKhalesBishtarinPishFactorForush_DarJaryan;
        private decimal _Fee_NaKhalesMianginPishFactorForush_DarJaryan;
        /// <summary>
        /// Of these purchase fields, the two PishFactorKharid ones back group 223 at the end of the
        /// class, and the other four back group 34 together with _Fee_NaKhalesMianginKharid.
        /// </summary>
        private decimal _Fee_NaKhalesAvalinPishFactorKharid;
        private decimal _Fee_NaKhalesAvalinKharid;
        private decimal _Fee_NaKhalesAkharinPishFactorKharid;
        private decimal _Fee_NaKhalesAkharinKharid;
        private decimal _Fee_NaKhalesKamtarinKharid;
        private decimal _Fee_NaKhalesBishtarinKharid;
        /// <summary>
        /// The header expression subtracts cSum from cSumRunning over the same {0} scope, and the
        /// footer shows cSumRunning alone. With a running figure of 12,500.4 and a band figure of
        /// 2,000, the header prints 10,500 and the footer 12,500. That holds because N0 drops the
        /// decimals and, with no format provider, uses the current culture's group separator. This
        /// column is in group 213 and gives no GroupHeaderName of its own.
        /// </summary>
        [Title("میانگین", GroupIndex = 213)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.FeeMianginEnteghalBeAnbar)-cSum({0}, Data.FeeMianginEnteghalBeAnbar)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.FeeMianginEnteghalBeAnbar)).ToString(\"N0\")")]
        [ShowIndex(227)]
        [Filterable(99)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal FeeMianginEnteghalBeAnbar
        {
            // The accessors move the value in and out of the field without rounding, sign checks
            // or calls to anything else. Negative or fractional fees are therefore stored exactly
            // as set and are rounded only when a band expression formats them.
            get => _FeeMianginEnteghalBeAnbar;
            set => _FeeMianginEnteghalBeAnbar = value;
        }


        /// <summary>
        /// Opening column of group 34: it alone sets GroupHeaderName, and the next four columns
        /// join the group through GroupIndex = 34 only. The property name appears as text inside
        /// both band strings, so the compiler does not check it. A rename has to be copied into
        /// those strings by hand, or the expressions will name a member that no longer exists.
        /// </summary>
        [Title("اولین", GroupIndex = 34, GroupHeaderName = "فی ناخالص خرید")]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinKharid)-cSum({0}, Data.Fee_NaKhalesAvalinKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinKharid)).ToString(\"N0\")")]
        [DefaultWidth(70)]
        [ShowIndex(318)]
        [Filterable(100)]
        [DigitGroup]
        public decimal Fee_NaKhalesAvalinKharid
        {
            get => _Fee_NaKhalesAvalinKharid;
            set => _Fee_NaKhalesAvalinKharid = value;
        }


        /// <summary>
        /// All five columns of group 34 share ShowIndex 318, and the Filterable numbers 100 to 104
        /// are what set them apart.
        /// </summary>
        [Title("آخرین", GroupIndex = 34)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesAkharinKharid)-cSum({0}, Data.Fee_NaKhalesAkharinKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinKharid)).ToString(\"N0\")")]
        [ShowIndex(318)]
        [Filterable(101)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesAkharinKharid
        {
            get => _Fee_NaKhalesAkharinKharid;
            set => _Fee_NaKhalesAkharinKharid = value;
        }


        /// <summary>
        /// Only the Title, the Filterable number and the property name in the two band strings
        /// differ from the column above. DefaultWidth 70 and DigitGroup are the same on every
        /// column in this class.
        /// </summary>
        [Title("کمترین", GroupIndex = 34)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesKamtarinKharid)-cSum({0}, Data.Fee_NaKhalesKamtarinKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinKharid)).ToString(\"N0\")")]
        [ShowIndex(318)]
        [Filterable(102)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesKamtarinKharid
        {
            get => _Fee_NaKhalesKamtarinKharid;
            set => _Fee_NaKhalesKamtarinKharid = value;
        }


        /// <summary>
        /// Same header and footer pattern with this property's name: if cSumRunning gives 750 and
        /// cSum gives 450 for a band, the header shows 300 and the footer 750.
        /// </summary>
        [Title("بیشترین", GroupIndex = 34)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesBishtarinKharid)-cSum({0}, Data.Fee_NaKhalesBishtarinKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinKharid)).ToString(\"N0\")")]
        [ShowIndex(318)]
        [Filterable(103)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesBishtarinKharid
        {
            get => _Fee_NaKhalesBishtarinKharid;
            set => _Fee_NaKhalesBishtarinKharid = value;
        }


        /// <summary>
        /// Last column of group 34. Filterable 104 ends the purchase run, and the sale group below
        /// continues from 105.
        /// </summary>
        [Title("میانگین", GroupIndex = 34)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesMianginKharid)-cSum({0}, Data.Fee_NaKhalesMianginKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginKharid)).ToString(\"N0\")")]
        [ShowIndex(318)]
        [Filterable(104)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesMianginKharid
        {
            get => _Fee_NaKhalesMianginKharid;
            set => _Fee_NaKhalesMianginKharid = value;
        }


        /// <summary>
        /// Group 35 repeats the purchase layout for the Forush properties, with ShowIndex 319 and
        /// Filterable 105 to 109. Again, only its first column names the group header.
        /// </summary>
        [Title("اولین", GroupIndex = 35, GroupHeaderName = "فی ناخالص فروش")]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinForush)-cSum({0}, Data.Fee_NaKhalesAvalinForush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinForush)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(105)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesAvalinForush
        {
            get => _Fee_NaKhalesAvalinForush;
            set => _Fee_NaKhalesAvalinForush = value;
        }


        /// <summary>
        /// Apart from Title, this column differs from its purchase counterpart only in ShowIndex
        /// 319, Filterable 106 and the property named in the band strings.
        /// </summary>
        [Title("آخرین", GroupIndex = 35)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesAkharinForush)-cSum({0}, Data.Fee_NaKhalesAkharinForush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinForush)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(106)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesAkharinForush
        {
            get => _Fee_NaKhalesAkharinForush;
            set => _Fee_NaKhalesAkharinForush = value;
        }


        /// <summary>
        /// The band strings must name this property exactly as declared, since a mismatch is caught
        /// only when the expression text is evaluated.
        /// </summary>
        [Title("کمترین", GroupIndex = 35)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesKamtarinForush)-cSum({0}, Data.Fee_NaKhalesKamtarinForush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinForush)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(107)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesKamtarinForush
        {
            get => _Fee_NaKhalesKamtarinForush;
            set => _Fee_NaKhalesKamtarinForush = value;
        }


        /// <summary>
        /// Holds whatever value the row was given. This class neither compares it with the Kamtarin
        /// column nor derives it from the other sale columns.
        /// </summary>
        [Title("بیشترین", GroupIndex = 35)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesBishtarinForush)-cSum({0}, Data.Fee_NaKhalesBishtarinForush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinForush)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(108)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesBishtarinForush
        {
            get => _Fee_NaKhalesBishtarinForush;
            set => _Fee_NaKhalesBishtarinForush = value;
        }


        /// <summary>
        /// Last sale column, Filterable 109. The average here is a stored value like the rest, so
        /// the footer's running figure adds up the averages of the rows rather than recomputing
        /// one.
        /// </summary>
        [Title("میانگین", GroupIndex = 35)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesMianginForush)-cSum({0}, Data.Fee_NaKhalesMianginForush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginForush)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(109)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesMianginForush
        {
            get => _Fee_NaKhalesMianginForush;
            set => _Fee_NaKhalesMianginForush = value;
        }


        /// <summary>
        /// Starts three pre-invoice sale groups, 220, 221 and 222. Their columns share ShowIndex
        /// 319 with group 35 and reuse Filterable 105 to 109 in the same order: Avalin, Akharin,
        /// Kamtarin, Bishtarin, Miangin.
        /// </summary>
        [Title("اولین", GroupIndex = 220, GroupHeaderName = "فی ناخالص پیش فاکتور فروش[کل]")]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorForush)-cSum({0}, Data.Fee_NaKhalesAvalinPishFactorForush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorForush)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(105)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesAvalinPishFactorForush
        {
            get => _Fee_NaKhalesAvalinPishFactorForush;
            set => _Fee_NaKhalesAvalinPishFactorForush = value;
        }


        /// <summary>
        /// Like each column of group 220 after the first, this one joins the group through
        /// GroupIndex alone, so changing the group's index means editing all five Title attributes.
        /// </summary>
        [Title("آخرین", GroupIndex = 220)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorForush)-cSum({0}, Data.Fee_NaKhalesAkharinPishFactorForush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorForush)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(106)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesAkharinPishFactorForush
        {
            get => _Fee_NaKhalesAkharinPishFactorForush;
            set => _Fee_NaKhalesAkharinPishFactorForush = value;
        }


        /// <summary>
        /// Same seven attributes as the sale column Fee_NaKhalesKamtarinForush, with only the group
        /// index and the property name changed.
        /// </summary>
        [Title("کمترین", GroupIndex = 220)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorForush)-cSum({0}, Data.Fee_NaKhalesKamtarinPishFactorForush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorForush)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(107)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesKamtarinPishFactorForush
        {
            get => _Fee_NaKhalesKamtarinPishFactorForush;
            set => _Fee_NaKhalesKamtarinPishFactorForush = value;
        }


        /// <summary>
        /// If cSumRunning gives 5,000 and cSum gives 1,250, the header shows 3,750 and the footer
        /// 5,000.
        /// </summary>
        [Title("بیشترین", GroupIndex = 220)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorForush)-cSum({0}, Data.Fee_NaKhalesBishtarinPishFactorForush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorForush)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(108)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesBishtarinPishFactorForush
        {
            get => _Fee_NaKhalesBishtarinPishFactorForush;
            set => _Fee_NaKhalesBishtarinPishFactorForush = value;
        }


        /// <summary>
        /// Closes group 220. The next property starts a new group by giving a new GroupIndex
        /// together with its own GroupHeaderName.
        /// </summary>
        [Title("میانگین", GroupIndex = 220)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorForush)-cSum({0}, Data.Fee_NaKhalesMianginPishFactorForush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorForush)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(109)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesMianginPishFactorForush
        {
            get => _Fee_NaKhalesMianginPishFactorForush;
            set => _Fee_NaKhalesMianginPishFactorForush = value;
        }


        /// <summary>
        /// Group 221 holds the _Baygani properties. Its attributes match group 220 except for the
        /// group index, the header name and the property names in the band strings, so a change to
        /// one group's column settings is not carried over to the others.
        /// </summary>
        [Title("اولین", GroupIndex = 221, GroupHeaderName = "فی ناخالص پیش فاکتور فروش[بایگانی]")]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorForush_Baygani)-cSum({0}, Data.Fee_NaKhalesAvalinPishFactorForush_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorForush_Baygani)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(105)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesAvalinPishFactorForush_Baygani
        {
            get => _Fee_NaKhalesAvalinPishFactorForush_Baygani;
            set => _Fee_NaKhalesAvalinPishFactorForush_Baygani = value;
        }


        /// <summary>
        /// The band strings repeat the full _Baygani name twice in the header and once in the
        /// footer, and all three must change together on a rename.
        /// </summary>
        [Title("آخرین", GroupIndex = 221)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorForush_Baygani)-cSum({0}, Data.Fee_NaKhalesAkharinPishFactorForush_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorForush_Baygani)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(106)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesAkharinPishFactorForush_Baygani
        {
            get => _Fee_NaKhalesAkharinPishFactorForush_Baygani;
            set => _Fee_NaKhalesAkharinPishFactorForush_Baygani = value;
        }


        /// <summary>
        /// Only the Title, the Filterable number and the property name in the two band strings
        /// differ from the _Baygani column above.
        /// </summary>
        [Title("کمترین", GroupIndex = 221)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorForush_Baygani)-cSum({0}, Data.Fee_NaKhalesKamtarinPishFactorForush_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorForush_Baygani)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(107)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesKamtarinPishFactorForush_Baygani
        {
            get => _Fee_NaKhalesKamtarinPishFactorForush_Baygani;
            set => _Fee_NaKhalesKamtarinPishFactorForush_Baygani = value;
        }


        /// <summary>
        /// Same header and footer pattern with this property's name: a running 640 and band 40
        /// gives a header of 600 and a footer of 640.
        /// </summary>
        [Title("بیشترین", GroupIndex = 221)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorForush_Baygani)-cSum({0}, Data.Fee_NaKhalesBishtarinPishFactorForush_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorForush_Baygani)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(108)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesBishtarinPishFactorForush_Baygani
        {
            get => _Fee_NaKhalesBishtarinPishFactorForush_Baygani;
            set => _Fee_NaKhalesBishtarinPishFactorForush_Baygani = value;
        }


        /// <summary>
        /// Closes group 221 with Filterable 109, matching the average column of groups 35 and 220.
        /// </summary>
        [Title("میانگین", GroupIndex = 221)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorForush_Baygani)-cSum({0}, Data.Fee_NaKhalesMianginPishFactorForush_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorForush_Baygani)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(109)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesMianginPishFactorForush_Baygani
        {
            get => _Fee_NaKhalesMianginPishFactorForush_Baygani;
            set => _Fee_NaKhalesMianginPishFactorForush_Baygani = value;
        }


        /// <summary>
        /// Group 222 does the same for the _DarJaryan properties, opening with its own
        /// GroupHeaderName on this column only.
        /// </summary>
        [Title("اولین", GroupIndex = 222, GroupHeaderName = "فی ناخالص پیش فاکتور فروش[درجریان]")]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorForush_DarJaryan)-cSum({0}, Data.Fee_NaKhalesAvalinPishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(105)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesAvalinPishFactorForush_DarJaryan
        {
            get => _Fee_NaKhalesAvalinPishFactorForush_DarJaryan;
            set => _Fee_NaKhalesAvalinPishFactorForush_DarJaryan = value;
        }


        /// <summary>
        /// Apart from the _DarJaryan suffix in the property and band strings, these attributes are
        /// identical to the matching column of group 220.
        /// </summary>
        [Title("آخرین", GroupIndex = 222)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorForush_DarJaryan)-cSum({0}, Data.Fee_NaKhalesAkharinPishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(106)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesAkharinPishFactorForush_DarJaryan
        {
            get => _Fee_NaKhalesAkharinPishFactorForush_DarJaryan;
            set => _Fee_NaKhalesAkharinPishFactorForush_DarJaryan = value;
        }


        /// <summary>
        /// Only the Title, the Filterable number and the property name in the two band strings
        /// differ from the _DarJaryan column above.
        /// </summary>
        [Title("کمترین", GroupIndex = 222)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorForush_DarJaryan)-cSum({0}, Data.Fee_NaKhalesKamtarinPishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(107)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesKamtarinPishFactorForush_DarJaryan
        {
            get => _Fee_NaKhalesKamtarinPishFactorForush_DarJaryan;
            set => _Fee_NaKhalesKamtarinPishFactorForush_DarJaryan = value;
        }


        /// <summary>
        /// The header subtracts cSum from cSumRunning and the footer shows cSumRunning alone, both
        /// rounded by N0.
        /// </summary>
        [Title("بیشترین", GroupIndex = 222)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorForush_DarJaryan)-cSum({0}, Data.Fee_NaKhalesBishtarinPishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(108)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesBishtarinPishFactorForush_DarJaryan
        {
            get => _Fee_NaKhalesBishtarinPishFactorForush_DarJaryan;
            set => _Fee_NaKhalesBishtarinPishFactorForush_DarJaryan = value;
        }


        /// <summary>
        /// Closes group 222. Like the other averages here, it is set from outside and not derived
        /// from the neighbouring columns.
        /// </summary>
        [Title("میانگین", GroupIndex = 222)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorForush_DarJaryan)-cSum({0}, Data.Fee_NaKhalesMianginPishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(109)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesMianginPishFactorForush_DarJaryan
        {
            get => _Fee_NaKhalesMianginPishFactorForush_DarJaryan;
            set => _Fee_NaKhalesMianginPishFactorForush_DarJaryan = value;
        }


        /// <summary>
        /// Group 223 opens the pre-invoice purchase columns. It is given two columns here, this one
        /// and the next, with Filterable 105 and 106 and ShowIndex 319.
        /// </summary>
        [Title("اولین", GroupIndex = 223, GroupHeaderName = "فی ناخالص پیش فاکتور خرید[کل]")]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorKharid)-cSum({0}, Data.Fee_NaKhalesAvalinPishFactorKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorKharid)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(105)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesAvalinPishFactorKharid
        {
            get => _Fee_NaKhalesAvalinPishFactorKharid;
            set => _Fee_NaKhalesAvalinPishFactorKharid = value;
        }


        /// <summary>
        /// Last column of the class. As elsewhere, the header is the running total minus the band
        /// total, so for a running 9,000 and a band of 1,000 it shows 8,000 and the footer 9,000.
        /// </summary>
        [Title("آخرین", GroupIndex = 223)]
        [HeaderBandValue(
            "(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorKharid)-cSum({0}, Data.Fee_NaKhalesAkharinPishFactorKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorKharid)).ToString(\"N0\")")]
        [ShowIndex(319)]
        [Filterable(106)]
        [DefaultWidth(70)]
        [DigitGroup]
        public decimal Fee_NaKhalesAkharinPishFactorKharid
        {
            get => _Fee_NaKhalesAkharinPishFactorKharid;
            set => _Fee_NaKhalesAkharinPishFactorKharid = value;
        }
    }
}
