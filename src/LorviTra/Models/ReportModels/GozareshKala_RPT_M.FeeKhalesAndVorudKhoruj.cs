/*
 * Declares part of the GozareshKala_RPT_M report row model as plain decimal auto-properties. Their
 * attributes set each column's title, group, order, filter number, width and band totals. Nothing
 * here computes a value; each property only holds a number that other code fills and reads through
 * these attributes. Fee columns come in sets of five that share one GroupIndex and one ShowIndex.
 * Quantity columns format by a precision member, money columns use DigitGroup and "N0", and every
 * header and footer expression is built from cSumRunning and cSum over the same property.
 */
using LorviTra.Attributes;

namespace LorviTra.Models.ReportModels
{
    public partial class GozareshKala_RPT_M : Base_RPT_M
    {
        /// <summary>
        /// The footer shows cSumRunning over this property, and the header subtracts cSum from it.
        /// If cSumRunning yields 500 and cSum yields 120, the header prints 380 and the footer
        /// prints 500. "N0" rounds to whole numbers with group separators, so 1234.6 prints as
        /// 1,235 under a culture that uses commas. This column joins GroupIndex 230 without a
        /// GroupHeaderName of its own.
        /// </summary>
        [Title("بیشترین", GroupIndex = 230)]
        [ShowIndex(419)]
        [Filterable(128)]
        [DefaultWidth(70)]
        [DigitGroup]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorKharid_Baygani)-cSum({0}, Data.Fee_KhalesBishtarinPishFactorKharid_Baygani)).ToString(\"N0\")")]
        public decimal Fee_KhalesBishtarinPishFactorKharid_Baygani { get; set; }

        /// <summary>
        /// This has the same attribute set as the column above, with Filterable 129 instead of 128.
        /// Both share ShowIndex 419 and GroupIndex 230, so they form a pair under one group index.
        /// </summary>
        [DigitGroup]
        [Filterable(129)]
        [DefaultWidth(70)]
        [ShowIndex(419)]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorKharid_Baygani)-cSum({0}, Data.Fee_KhalesMianginPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [Title("میانگین", GroupIndex = 230)]
        public decimal Fee_KhalesMianginPishFactorKharid_Baygani { get; set; }

        /// <summary>
        /// This column opens GroupIndex 231 and is the only member of the group that carries a
        /// GroupHeaderName. The four that follow repeat only GroupIndex 231.
        /// </summary>
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesAvalinPishFactorKharid_DarJaryan)-cSum({0}, Data.Fee_KhalesAvalinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [Filterable(125)]
        [DefaultWidth(70)]
        [DigitGroup]
        [ShowIndex(419)]
        [Title("اولین", GroupHeaderName = "فی خالص پیش فاکتور خرید[درجریان]", GroupIndex = 231)]
        public decimal Fee_KhalesAvalinPishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// Filterable numbers in this group run from 125 to 129 in the order Avalin, Akharin,
        /// Kamtarin, Bishtarin, Miangin. The numbers 128 and 129 also appear on the two GroupIndex
        /// 230 columns at the top.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorKharid_DarJaryan)-cSum({0}, Data.Fee_KhalesAkharinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [DigitGroup]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesAkharinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [Title("آخرین", GroupIndex = 231)]
        [DefaultWidth(70)]
        [Filterable(126)]
        [ShowIndex(419)]
        public decimal Fee_KhalesAkharinPishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// The footer prints cSumRunning, and the header prints cSumRunning minus cSum. For
        /// example, 900 and 300 give a header of 600 and a footer of 900, both formatted with "N0".
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorKharid_DarJaryan)-cSum({0}, Data.Fee_KhalesKamtarinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [DigitGroup]
        [Filterable(127)]
        [DefaultWidth(70)]
        [ShowIndex(419)]
        [Title("کمترین", GroupIndex = 231)]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesKamtarinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        public decimal Fee_KhalesKamtarinPishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// The property name appears inside the string expressions as
        /// Data.Fee_KhalesBishtarinPishFactorKharid_DarJaryan. The compiler does not check these
        /// strings, so a rename must be repeated by hand in both HeaderBandValue and
        /// FooterBandValue.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorKharid_DarJaryan)-cSum({0}, Data.Fee_KhalesBishtarinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [DigitGroup]
        [DefaultWidth(70)]
        [Filterable(128)]
        [ShowIndex(419)]
        [Title("بیشترین", GroupIndex = 231)]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesBishtarinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        public decimal Fee_KhalesBishtarinPishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// This is the last member of GroupIndex 231. All ten PishFactorKharid columns in this part
        /// share ShowIndex 419, so ShowIndex gives them no distinct value among themselves.
        /// </summary>
        [DefaultWidth(70)]
        [Title("میانگین", GroupIndex = 231)]
        [Filterable(129)]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesMianginPishFactorKharid_DarJaryan)-cSum({0}, Data.Fee_KhalesMianginPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [ShowIndex(419)]
        public decimal Fee_KhalesMianginPishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// Starts the B_Kharid set. GroupIndex 46 and its GroupHeaderName appear here, all five
        /// columns use ShowIndex 420, and Filterable runs from 130 to 134 in the same five-variant
        /// order as the set above.
        /// </summary>
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesAvalinB_Kharid)).ToString(\"N0\")")]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesAvalinB_Kharid)-cSum({0}, Data.Fee_KhalesAvalinB_Kharid)).ToString(\"N0\")")]
        [Filterable(130)]
        [ShowIndex(420)]
        [DigitGroup]
        [Title("اولین", GroupHeaderName = "فی خالص برگشت از خرید", GroupIndex = 46)]
        [DefaultWidth(70)]
        public decimal Fee_KhalesAvalinB_Kharid { get; set; }

        /// <summary>
        /// This column has the same width, digit grouping and band formulas as its set. Only
        /// Filterable 131 and the title differ from the first column of GroupIndex 46.
        /// </summary>
        [DefaultWidth(70)]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesAkharinB_Kharid)).ToString(\"N0\")")]
        [Filterable(131)]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesAkharinB_Kharid)-cSum({0}, Data.Fee_KhalesAkharinB_Kharid)).ToString(\"N0\")")]
        [ShowIndex(420)]
        [Title("آخرین", GroupIndex = 46)]
        public decimal Fee_KhalesAkharinB_Kharid { get; set; }

        /// <summary>
        /// The header gives the running total less cSum, so a cSumRunning of 2000 and a cSum of 750
        /// print 1,250 in the header and 2,000 in the footer.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesKamtarinB_Kharid)-cSum({0}, Data.Fee_KhalesKamtarinB_Kharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesKamtarinB_Kharid)).ToString(\"N0\")")]
        [DigitGroup]
        [Filterable(132)]
        [DefaultWidth(70)]
        [ShowIndex(420)]
        [Title("کمترین", GroupIndex = 46)]
        public decimal Fee_KhalesKamtarinB_Kharid { get; set; }

        /// <summary>
        /// Filterable 133 keeps this set's numbering contiguous. Adding a column to the set would
        /// place the next number at 134, which the following column already uses.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesBishtarinB_Kharid)-cSum({0}, Data.Fee_KhalesBishtarinB_Kharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesBishtarinB_Kharid)).ToString(\"N0\")")]
        [DigitGroup]
        [Filterable(133)]
        [Title("بیشترین", GroupIndex = 46)]
        [ShowIndex(420)]
        [DefaultWidth(70)]
        public decimal Fee_KhalesBishtarinB_Kharid { get; set; }

        /// <summary>
        /// This closes GroupIndex 46. Its FooterBandValue and HeaderBandValue refer to the same
        /// property name, so the two bands stay about this column only.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesMianginB_Kharid)-cSum({0}, Data.Fee_KhalesMianginB_Kharid)).ToString(\"N0\")")]
        [DigitGroup]
        [ShowIndex(420)]
        [Title("میانگین", GroupIndex = 46)]
        [DefaultWidth(70)]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesMianginB_Kharid)).ToString(\"N0\")")]
        [Filterable(134)]
        public decimal Fee_KhalesMianginB_Kharid { get; set; }

        /// <summary>
        /// Starts the B_Forush set. GroupIndex 47 and its GroupHeaderName appear here, all five
        /// columns use ShowIndex 421, and Filterable runs from 135 to 139.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesAvalinB_Forush)-cSum({0}, Data.Fee_KhalesAvalinB_Forush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesAvalinB_Forush)).ToString(\"N0\")")]
        [DigitGroup]
        [ShowIndex(421)]
        [Filterable(135)]
        [DefaultWidth(70)]
        [Title("اولین", GroupHeaderName = "فی خالص برگشت از فروش", GroupIndex = 47)]
        public decimal Fee_KhalesAvalinB_Forush { get; set; }

        /// <summary>
        /// The attributes match the first column of GroupIndex 47 except for Filterable 136 and the
        /// title.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesAkharinB_Forush)-cSum({0}, Data.Fee_KhalesAkharinB_Forush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesAkharinB_Forush)).ToString(\"N0\")")]
        [DigitGroup]
        [Filterable(136)]
        [Title("آخرین", GroupIndex = 47)]
        [ShowIndex(421)]
        [DefaultWidth(70)]
        public decimal Fee_KhalesAkharinB_Forush { get; set; }

        /// <summary>
        /// The band strings use the "N0" format, so fractional fees show rounded in the bands even
        /// though the property is a decimal.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesKamtarinB_Forush)-cSum({0}, Data.Fee_KhalesKamtarinB_Forush)).ToString(\"N0\")")]
        [DigitGroup]
        [Title("کمترین", GroupIndex = 47)]
        [Filterable(137)]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesKamtarinB_Forush)).ToString(\"N0\")")]
        [ShowIndex(421)]
        [DefaultWidth(70)]
        public decimal Fee_KhalesKamtarinB_Forush { get; set; }

        /// <summary>
        /// Filterable 138 follows the same five-variant order used by every fee set in this part.
        /// </summary>
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesBishtarinB_Forush)-cSum({0}, Data.Fee_KhalesBishtarinB_Forush)).ToString(\"N0\")")]
        [Title("بیشترین", GroupIndex = 47)]
        [Filterable(138)]
        [ShowIndex(421)]
        [DefaultWidth(70)]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesBishtarinB_Forush)).ToString(\"N0\")")]
        public decimal Fee_KhalesBishtarinB_Forush { get; set; }

        /// <summary>
        /// This closes GroupIndex 47, the last fee set before the warehouse in and out columns.
        /// </summary>
        [DigitGroup]
        [DefaultWidth(70)]
        [Filterable(139)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesMianginB_Forush)-cSum({0}, Data.Fee_KhalesMianginB_Forush)).ToString(\"N0\")")]
        [ShowIndex(421)]
        [Title("میانگین", GroupIndex = 47)]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesMianginB_Forush)).ToString(\"N0\")")]
        public decimal Fee_KhalesMianginB_Forush { get; set; }

        /// <summary>
        /// This quantity column drops DigitGroup and "N0". Its band values build a fixed-point
        /// format from "f" plus Max({0}, Data.Precision), so a result of 3 gives "f3" and 12.5
        /// prints as 12.500. Precistion names the Precision member through nameof, so renaming that
        /// member updates this reference at compile time. The Data.Precision text inside the band
        /// strings does not update the same way.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.QtyVorud)-cSum({0}, Data.QtyVorud)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision))]
        [Filterable(140)]
        [Title("مقدار", GroupHeaderName = "ورود به انبار", GroupIndex = 54)]
        [ShowIndex(128)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyVorud)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [DefaultWidth(70)]
        public decimal QtyVorud { get; set; }

        /// <summary>
        /// This column shares GroupIndex 54 and ShowIndex 128 with QtyVorud. As a money column it
        /// uses DigitGroup and "N0" rather than the precision-based format.
        /// </summary>
        [DigitGroup]
        [Filterable(141)]
        [HeaderBandValue("(cSumRunning({0}, Data.TotKhalesVorud)-cSum({0}, Data.TotKhalesVorud)).ToString(\"N0\")")]
        [Title("جمع خالص", GroupIndex = 54)]
        [ShowIndex(128)]
        [FooterBandValue("(cSumRunning({0}, Data.TotKhalesVorud)).ToString(\"N0\")")]
        [DefaultWidth(70)]
        public decimal TotKhalesVorud { get; set; }

        /// <summary>
        /// This completes GroupIndex 54 with three columns, unlike the five-column fee sets.
        /// Filterable numbers 140 to 142 continue straight on from the fee sets.
        /// </summary>
        [FooterBandValue("(cSumRunning({0}, Data.TotNaKhalesVorud)).ToString(\"N0\")")]
        [Filterable(142)]
        [DigitGroup]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.TotNaKhalesVorud)-cSum({0}, Data.TotNaKhalesVorud)).ToString(\"N0\")")]
        [ShowIndex(128)]
        [Title("جمع ناخالص", GroupIndex = 54)]
        public decimal TotNaKhalesVorud { get; set; }

        /// <summary>
        /// This mirrors QtyVorud under GroupIndex 64 and ShowIndex 129, with the same
        /// precision-based band format. A max precision of 0 gives "f0", so 4.0 prints as 4.
        /// </summary>
        [Filterable(143)]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKhoruj)-cSum({0}, Data.QtyKhoruj)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision))]
        [FooterBandValue("(cSumRunning({0}, Data.QtyKhoruj)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [ShowIndex(129)]
        [DefaultWidth(70)]
        [Title("مقدار", GroupHeaderName = "خروج از انبار", GroupIndex = 64)]
        public decimal QtyKhoruj { get; set; }

        /// <summary>
        /// This pairs with TotKhalesVorud under GroupIndex 64 and has the same "N0" band formulas.
        /// </summary>
        [ShowIndex(129)]
        [DefaultWidth(70)]
        [Filterable(144)]
        [HeaderBandValue("(cSumRunning({0}, Data.TotKhalesKhoruj)-cSum({0}, Data.TotKhalesKhoruj)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.TotKhalesKhoruj)).ToString(\"N0\")")]
        [DigitGroup]
        [Title("جمع خالص", GroupIndex = 64)]
        public decimal TotKhalesKhoruj { get; set; }

        /// <summary>
        /// This is the last column of GroupIndex 64. Filterable 145 is the last number before the
        /// Tot1 columns begin.
        /// </summary>
        [Title("جمع ناخالص", GroupIndex = 64)]
        [FooterBandValue("(cSumRunning({0}, Data.TotNaKhalesKhoruj)).ToString(\"N0\")")]
        [ShowIndex(129)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.TotNaKhalesKhoruj)-cSum({0}, Data.TotNaKhalesKhoruj)).ToString(\"N0\")")]
        [DigitGroup]
        [Filterable(145)]
        public decimal TotNaKhalesKhoruj { get; set; }

        /// <summary>
        /// From here the Tot1 columns set a Title with neither GroupIndex nor GroupHeaderName. They
        /// share ShowIndex 130 and DefaultWidth 70.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Tot1Kharid)-cSum({0}, Data.Tot1Kharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot1Kharid)).ToString(\"N0\")")]
        [Filterable(146)]
        [DigitGroup]
        [ShowIndex(130)]
        [Title("جمع ناخالص خرید")]
        [DefaultWidth(70)]
        public decimal Tot1Kharid { get; set; }

        /// <summary>
        /// Filterable 147 is on this column and on every Tot1PishFactor column below, five
        /// properties in all. Tot1Kharid alone has 146.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Tot1Forush)-cSum({0}, Data.Tot1Forush)).ToString(\"N0\")")]
        [DigitGroup]
        [Filterable(147)]
        [FooterBandValue("(cSumRunning({0}, Data.Tot1Forush)).ToString(\"N0\")")]
        [ShowIndex(130)]
        [Title("جمع ناخالص فروش")]
        [DefaultWidth(70)]
        public decimal Tot1Forush { get; set; }
        /// <summary>
        /// This column holds the whole set, while the next two hold the Baygani and DarJaryan
        /// parts. Nothing in this model ties the three values together, so whoever fills them
        /// decides whether they add up.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.Tot1PishFactorForush)-cSum({0}, Data.Tot1PishFactorForush)).ToString(\"N0\")")]
        [DigitGroup]
        [Filterable(147)]
        [FooterBandValue("(cSumRunning({0}, Data.Tot1PishFactorForush)).ToString(\"N0\")")]
        [ShowIndex(130)]
        [Title("جمع ناخالص پیش فاکتور فروش[کل]")]
        [DefaultWidth(70)]
        public decimal Tot1PishFactorForush { get; set; }
        /// <summary>
        /// This has the same formulas as its neighbours. Its header prints cSumRunning minus cSum,
        /// so 50 and 50 give 0 and the footer prints 50.
        /// </summary>
        [FooterBandValue("(cSumRunning({0}, Data.Tot1PishFactorForush_Baygani)).ToString(\"N0\")")]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot1PishFactorForush_Baygani)-cSum({0}, Data.Tot1PishFactorForush_Baygani)).ToString(\"N0\")")]
        [Title("جمع ناخالص پیش فاکتور فروش[بایگانی]")]
        [ShowIndex(130)]
        [DefaultWidth(70)]
        [Filterable(147)]
        [DigitGroup]
        public decimal Tot1PishFactorForush_Baygani { get; set; }

        /// <summary>
        /// The attributes match the other Tot1PishFactorForush columns in everything but the title
        /// and the property named in the band strings.
        /// </summary>
        [DigitGroup]
        [Filterable(147)]
        [DefaultWidth(70)]
        [Title("جمع ناخالص پیش فاکتور فروش[درجریان]")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot1PishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [ShowIndex(130)]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot1PishFactorForush_DarJaryan)-cSum({0}, Data.Tot1PishFactorForush_DarJaryan)).ToString(\"N0\")")]
        public decimal Tot1PishFactorForush_DarJaryan { get; set; }
        /// <summary>
        /// This is the only Tot1PishFactorKharid column in this part. Like the rest it uses
        /// ShowIndex 130, Filterable 147 and "N0" header and footer bands.
        /// </summary>
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot1PishFactorKharid)-cSum({0}, Data.Tot1PishFactorKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot1PishFactorKharid)).ToString(\"N0\")")]
        [DefaultWidth(70)]
        [Title("جمع ناخالص پیش فاکتور خرید[کل]")]
        [Filterable(147)]
        [ShowIndex(130)]
        public decimal Tot1PishFactorKharid { get; set; }
    }
}
