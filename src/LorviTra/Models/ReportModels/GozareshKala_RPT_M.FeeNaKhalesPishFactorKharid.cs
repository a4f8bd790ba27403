/*
 * Declares 28 decimal report columns on the partial GozareshKala_RPT_M model, and their behaviour
 * is carried entirely by attributes, not code. Columns come in runs that share a Title GroupIndex
 * (223, 224, 225, 36, 37 and 44). Each run here holds first, last, lowest, highest and average
 * statistics, or the last three of them for run 223. Where a run begins here, only its opening
 * column sets GroupHeaderName. Every column pairs a HeaderBandValue and a FooterBandValue string
 * built from cSumRunning and cSum over that same property and formatted with "N0". As plain
 * auto-properties, unset values stay 0m.
 */
using LorviTra.Attributes;
using System.ComponentModel.DataAnnotations;

namespace LorviTra.Models.ReportModels
{
    public partial class GozareshKala_RPT_M : Base_RPT_M
    {
        /// <summary>
        /// The header string subtracts cSum from cSumRunning for this property, and the footer
        /// shows cSumRunning alone, so the gap between them is the cSum term. For example,
        /// cSumRunning 1,500 and cSum 400 give a header of 1,100 and a footer of 1,500. The
        /// property name is written as text inside both strings after "Data.", so renaming the
        /// property means editing both strings by hand.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorKharid)-cSum({0}, Data.Fee_NaKhalesKamtarinPishFactorKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorKharid)).ToString(\"N0\")")]
        [Filterable(107)]
        [DigitGroup]
        [Title("کمترین", GroupIndex = 223)]
        public decimal Fee_NaKhalesKamtarinPishFactorKharid { get; set; }

        /// <summary>
        /// "N0" formats to whole units with group separators. Under invariant culture, 1234.56 is
        /// shown as 1,235 and 0 is shown as 0.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorKharid)-cSum({0}, Data.Fee_NaKhalesBishtarinPishFactorKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorKharid)).ToString(\"N0\")")]
        [Filterable(108)]
        [DigitGroup]
        [Title("بیشترین", GroupIndex = 223)]
        public decimal Fee_NaKhalesBishtarinPishFactorKharid { get; set; }

        /// <summary>
        /// Sets no GroupHeaderName and joins run 223 only through its GroupIndex, so changing that
        /// index moves the column out from under the run's heading.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorKharid)-cSum({0}, Data.Fee_NaKhalesMianginPishFactorKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorKharid)).ToString(\"N0\")")]
        [Filterable(109)]
        [DigitGroup]
        [Title("میانگین", GroupIndex = 223)]
        public decimal Fee_NaKhalesMianginPishFactorKharid { get; set; }
                                              
        /// <summary>
        /// Opens run 224. GroupHeaderName appears on this column alone, and the next four columns
        /// reuse GroupIndex 224 without repeating the text, so the heading is edited in one place.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorKharid_Baygani)-cSum({0}, Data.Fee_NaKhalesAvalinPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [Filterable(105)]
        [DigitGroup]
        [Title("اولین",GroupHeaderName = "فی ناخالص پیش فاکتور خرید[بایگانی]", GroupIndex = 224)]
        public decimal Fee_NaKhalesAvalinPishFactorKharid_Baygani { get; set; }

        /// <summary>
        /// The blank line between the Title attribute and the declaration has no effect, because
        /// the whole attribute list still binds to this property.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorKharid_Baygani)-cSum({0}, Data.Fee_NaKhalesAkharinPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [Filterable(106)]
        [DigitGroup]
        [Title("آخرین", GroupIndex = 224)]

        public decimal Fee_NaKhalesAkharinPishFactorKharid_Baygani { get; set; }

        /// <summary>
        /// ShowIndex 319 is shared by every column of runs 223, 224 and 225. In this block the runs
        /// are told apart by GroupIndex and not by ShowIndex.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorKharid_Baygani)-cSum({0}, Data.Fee_NaKhalesKamtarinPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [Filterable(107)]
        [DigitGroup]
        [Title("کمترین", GroupIndex = 224)]
        public decimal Fee_NaKhalesKamtarinPishFactorKharid_Baygani { get; set; }

        /// <summary>
        /// Both band strings must keep naming Fee_NaKhalesBishtarinPishFactorKharid_Baygani
        /// exactly, since nothing in C# ties the text to the property.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorKharid_Baygani)-cSum({0}, Data.Fee_NaKhalesBishtarinPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [Filterable(108)]
        [DigitGroup]
        [Title("بیشترین", GroupIndex = 224)]
        public decimal Fee_NaKhalesBishtarinPishFactorKharid_Baygani { get; set; }

        /// <summary>
        /// The average column gets the same cSumRunning/cSum arithmetic as the first, last, lowest
        /// and highest columns, with no expression specific to averaging.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorKharid_Baygani)-cSum({0}, Data.Fee_NaKhalesMianginPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorKharid_Baygani)).ToString(\"N0\")")]
        [Filterable(109)]
        [DigitGroup]
        [Title("میانگین", GroupIndex = 224)]
        public decimal Fee_NaKhalesMianginPishFactorKharid_Baygani { get; set; }

        /// <summary>
        /// Opens run 225 with its own GroupHeaderName. From here through the average column the
        /// attributes copy run 224 one for one, including ShowIndex 319 and Filterable 105 to 109.
        /// Only the GroupIndex, the heading text and the referenced property names differ.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorKharid_DarJaryan)-cSum({0}, Data.Fee_NaKhalesAvalinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [Filterable(105)]
        [DigitGroup]
        [Title("اولین", GroupHeaderName = "فی ناخالص پیش فاکتور خرید[درجریان]", GroupIndex = 225)]
        public decimal Fee_NaKhalesAvalinPishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// Filterable 106 matches the last-value column of run 224, in line with that mirrored
        /// layout.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorKharid_DarJaryan)-cSum({0}, Data.Fee_NaKhalesAkharinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [Filterable(106)]
        [DigitGroup]
        [Title("آخرین", GroupIndex = 225)]
        public decimal Fee_NaKhalesAkharinPishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// Lowest-value column of run 225, with Filterable 107 and width 70 like its counterparts
        /// in runs 223 and 224.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorKharid_DarJaryan)-cSum({0}, Data.Fee_NaKhalesKamtarinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [Filterable(107)]
        [DigitGroup]
        [Title("کمترین", GroupIndex = 225)]
        public decimal Fee_NaKhalesKamtarinPishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// Highest-value column of run 225. Its band strings reference the _DarJaryan property, not
        /// the _Baygani one above, so copying a block means renaming inside the strings too.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorKharid_DarJaryan)-cSum({0}, Data.Fee_NaKhalesBishtarinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [Filterable(108)]
        [DigitGroup]
        [Title("بیشترین", GroupIndex = 225)]
        public decimal Fee_NaKhalesBishtarinPishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// Closes run 225. The next column switches to a different ShowIndex and GroupIndex.
        /// </summary>
        [ShowIndex(319)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorKharid_DarJaryan)-cSum({0}, Data.Fee_NaKhalesMianginPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginPishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [Filterable(109)]
        [DigitGroup]
        [Title("میانگین", GroupIndex = 225)]
        public decimal Fee_NaKhalesMianginPishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// Opens run 36 with its own GroupHeaderName. ShowIndex moves to 320, and Filterable
        /// numbers continue from 110 through 114 across the five columns. GroupIndex values don't
        /// follow property order, since 36 comes after 225 here.
        /// </summary>
        [ShowIndex(320)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinB_Kharid)-cSum({0}, Data.Fee_NaKhalesAvalinB_Kharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinB_Kharid)).ToString(\"N0\")")]
        [Filterable(110)]
        [DigitGroup]
        [Title("اولین", GroupHeaderName = "فی ناخالص برگشت از خرید", GroupIndex = 36)]
        public decimal Fee_NaKhalesAvalinB_Kharid { get; set; }

        /// <summary>
        /// Last-value column of run 36. Its B_Kharid suffix sits after the statistic word, so the
        /// band strings must keep that same word order.
        /// </summary>
        [ShowIndex(320)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinB_Kharid)-cSum({0}, Data.Fee_NaKhalesAkharinB_Kharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinB_Kharid)).ToString(\"N0\")")]
        [Filterable(111)]
        [DigitGroup]
        [Title("آخرین", GroupIndex = 36)]
        public decimal Fee_NaKhalesAkharinB_Kharid { get; set; }

        /// <summary>
        /// Lowest-value column of run 36, with Filterable 112.
        /// </summary>
        [ShowIndex(320)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinB_Kharid)-cSum({0}, Data.Fee_NaKhalesKamtarinB_Kharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinB_Kharid)).ToString(\"N0\")")]
        [Filterable(112)]
        [DigitGroup]
        [Title("کمترین", GroupIndex = 36)]
        public decimal Fee_NaKhalesKamtarinB_Kharid { get; set; }

        /// <summary>
        /// Highest-value column of run 36, with Filterable 113.
        /// </summary>
        [ShowIndex(320)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinB_Kharid)-cSum({0}, Data.Fee_NaKhalesBishtarinB_Kharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinB_Kharid)).ToString(\"N0\")")]
        [Filterable(113)]
        [DigitGroup]
        [Title("بیشترین", GroupIndex = 36)]
        public decimal Fee_NaKhalesBishtarinB_Kharid { get; set; }

        /// <summary>
        /// Closes run 36 with Filterable 114. The next run starts at 115.
        /// </summary>
        [ShowIndex(320)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginB_Kharid)-cSum({0}, Data.Fee_NaKhalesMianginB_Kharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginB_Kharid)).ToString(\"N0\")")]
        [Filterable(114)]
        [DigitGroup]
        [Title("میانگین", GroupIndex = 36)]
        public decimal Fee_NaKhalesMianginB_Kharid { get; set; }

        /// <summary>
        /// Opens run 37 with its own GroupHeaderName. ShowIndex becomes 321, and Filterable runs
        /// from 115 to 119 across the run.
        /// </summary>
        [ShowIndex(321)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinB_Forush)-cSum({0}, Data.Fee_NaKhalesAvalinB_Forush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAvalinB_Forush)).ToString(\"N0\")")]
        [Filterable(115)]
        [DigitGroup]
        [Title("اولین", GroupHeaderName = "فی ناخالص برگشت از فروش", GroupIndex = 37)]
        public decimal Fee_NaKhalesAvalinB_Forush { get; set; }

        /// <summary>
        /// Last-value column of run 37, with Filterable 116. The band strings name the B_Forush
        /// property, not B_Kharid.
        /// </summary>
        [ShowIndex(321)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinB_Forush)-cSum({0}, Data.Fee_NaKhalesAkharinB_Forush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesAkharinB_Forush)).ToString(\"N0\")")]
        [Filterable(116)]
        [DigitGroup]
        [Title("آخرین", GroupIndex = 37)]
        public decimal Fee_NaKhalesAkharinB_Forush { get; set; }

        /// <summary>
        /// Lowest-value column of run 37, with Filterable 117.
        /// </summary>
        [ShowIndex(321)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinB_Forush)-cSum({0}, Data.Fee_NaKhalesKamtarinB_Forush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesKamtarinB_Forush)).ToString(\"N0\")")]
        [Filterable(117)]
        [DigitGroup]
        [Title("کمترین", GroupIndex = 37)]
        public decimal Fee_NaKhalesKamtarinB_Forush { get; set; }

        /// <summary>
        /// Highest-value column of run 37, with Filterable 118.
        /// </summary>
        [ShowIndex(321)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinB_Forush)-cSum({0}, Data.Fee_NaKhalesBishtarinB_Forush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesBishtarinB_Forush)).ToString(\"N0\")")]
        [Filterable(118)]
        [DigitGroup]
        [Title("بیشترین", GroupIndex = 37)]
        public decimal Fee_NaKhalesBishtarinB_Forush { get; set; }

        /// <summary>
        /// Closes run 37 with Filterable 119.
        /// </summary>
        [ShowIndex(321)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginB_Forush)-cSum({0}, Data.Fee_NaKhalesMianginB_Forush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_NaKhalesMianginB_Forush)).ToString(\"N0\")")]
        [Filterable(119)]
        [DigitGroup]
        [Title("میانگین", GroupIndex = 37)]
        public decimal Fee_NaKhalesMianginB_Forush { get; set; }

        /// <summary>
        /// Opens run 44 with its own GroupHeaderName. ShowIndex jumps to 418, and Filterable runs
        /// from 120 to 124. These names put Khales directly after Fee_ and end in Kharid with no
        /// suffix, so a search by the NaKhales pattern will not find them.
        /// </summary>
        [ShowIndex(418)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesAvalinKharid)-cSum({0}, Data.Fee_KhalesAvalinKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesAvalinKharid)).ToString(\"N0\")")]
        [Filterable(120)]
        [DigitGroup]
        [Title("اولین", GroupHeaderName = "فی خالص خرید", GroupIndex = 44)]
        public decimal Fee_KhalesAvalinKharid { get; set; }

        /// <summary>
        /// Last-value column of run 44, with Filterable 121.
        /// </summary>
        [ShowIndex(418)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesAkharinKharid)-cSum({0}, Data.Fee_KhalesAkharinKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesAkharinKharid)).ToString(\"N0\")")]
        [Filterable(121)]
        [DigitGroup]
        [Title("آخرین", GroupIndex = 44)]
        public decimal Fee_KhalesAkharinKharid { get; set; }

        /// <summary>
        /// Lowest-value column of run 44, with Filterable 122.
        /// </summary>
        [ShowIndex(418)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesKamtarinKharid)-cSum({0}, Data.Fee_KhalesKamtarinKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesKamtarinKharid)).ToString(\"N0\")")]
        [Filterable(122)]
        [DigitGroup]
        [Title("کمترین", GroupIndex = 44)]
        public decimal Fee_KhalesKamtarinKharid { get; set; }

        /// <summary>
        /// Highest-value column of run 44, with Filterable 123.
        /// </summary>
        [ShowIndex(418)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesBishtarinKharid)-cSum({0}, Data.Fee_KhalesBishtarinKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesBishtarinKharid)).ToString(\"N0\")")]
        [Filterable(123)]
        [DigitGroup]
        [Title("بیشترین", GroupIndex = 44)]
        public decimal Fee_KhalesBishtarinKharid { get; set; }

        /// <summary>
        /// Closes run 44 with Filterable 124, the highest Filterable number among these columns.
        /// </summary>
        [ShowIndex(418)]
        [DefaultWidth(70)]
        [HeaderBandValue("(cSumRunning({0}, Data.Fee_KhalesMianginKharid)-cSum({0}, Data.Fee_KhalesMianginKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Fee_KhalesMianginKharid)).ToString(\"N0\")")]
        [Filterable(124)]
        [DigitGroup]
        [Title("میانگین", GroupIndex = 44)]
        public decimal Fee_KhalesMianginKharid { get; set; }
    }
}
