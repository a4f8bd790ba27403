/*
 * Declares part of a report row model: each public decimal property is one column whose attributes
 * give its title, digit grouping, header and footer band expressions, a filter number, a default
 * width of 70 and a display index. The header expression is always cSumRunning minus cSum over the
 * same value, and the footer is cSumRunning alone, both formatted with "N0". SudKhales differs
 * from the rest: its bands and formulas are built from an arithmetic expression over other Data
 * fields rather than from its own value. The class holds no logic beyond these auto-properties and
 * an empty constructor.
 */
using LorviTra.Attributes;
using System;

namespace LorviTra.Models.ReportModels
{
    public partial class GozareshKala_RPT_M
    {

        /// <summary>
        /// The band strings follow one pattern: if cSumRunning yields 500 and cSum yields 120 for a
        /// group, the header prints "380" and the footer "500", with "N0" adding group separators
        /// and dropping decimals. A new column copying this block must rename the Data field in
        /// both strings, or the bands will total a different column.
        /// </summary>
        [Title("جمع ناخالص پیش فاکتور خرید[بایگانی]")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot1PishFactorKharid_Baygani)-cSum({0}, Data.Tot1PishFactorKharid_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot1PishFactorKharid_Baygani)).ToString(\"N0\")")]
        [Filterable(147)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot1PishFactorKharid_Baygani { get; set; }

        /// <summary>
        /// Attribute order in the list has no effect in C#, so this block carries the same set as
        /// its neighbours despite listing Filterable second. It shares Filterable(147) with the
        /// previous property.
        /// </summary>
        [Title("جمع ناخالص پیش فاکتور خرید[درجریان]")]
        [Filterable(147)]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot1PishFactorKharid_DarJaryan)-cSum({0}, Data.Tot1PishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot1PishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot1PishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// From here the Filterable numbers mostly climb one per property, from 148 to 160.
        /// </summary>
        [Title("جمع ناخالص برگشت از خرید")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot1B_Kharid)-cSum({0}, Data.Tot1B_Kharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot1B_Kharid)).ToString(\"N0\")")]
        [Filterable(148)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot1B_Kharid { get; set; }

        /// <summary>
        /// The header expression repeats Data.Tot1B_Forush twice inside the string, so renaming the
        /// property needs both occurrences updated along with the footer.
        /// </summary>
        [Title("جمع ناخالص برگشت از فروش")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot1B_Forush)-cSum({0}, Data.Tot1B_Forush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot1B_Forush)).ToString(\"N0\")")]
        [Filterable(149)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot1B_Forush { get; set; }

        /// <summary>
        /// Every property in this file uses ShowIndex(130) except SudKhales, which uses 131.
        /// </summary>
        [Title("جمع خالص خرید")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot2Kharid)-cSum({0}, Data.Tot2Kharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot2Kharid)).ToString(\"N0\")")]
        [Filterable(150)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot2Kharid { get; set; }

        [Title("جمع خالص فروش")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot2Forush)-cSum({0}, Data.Tot2Forush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot2Forush)).ToString(\"N0\")")]
        [Filterable(151)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot2Forush { get; set; }

        /// <summary>
        /// This column and the two after it are three independent stored values. Nothing in this
        /// class computes the total column from the other two, so each must be filled separately.
        /// </summary>
        [Title("جمع خالص پیش فاکتور فروش[کل]")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot2PishFactorForush)-cSum({0}, Data.Tot2PishFactorForush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot2PishFactorForush)).ToString(\"N0\")")]
        [Filterable(151)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot2PishFactorForush { get; set; }

        /// <summary>
        /// Filterable(151) is shared by this property and by Tot2Forush, Tot2PishFactorForush,
        /// Tot2PishFactorForush_DarJaryan and the three Tot2PishFactorKharid properties.
        /// </summary>
        [Title("جمع خالص پیش فاکتور فروش[بایگانی]")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot2PishFactorForush_Baygani)-cSum({0}, Data.Tot2PishFactorForush_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot2PishFactorForush_Baygani)).ToString(\"N0\")")]
        [Filterable(151)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot2PishFactorForush_Baygani { get; set; }

        [Title("جمع خالص پیش فاکتور فروش[درجریان]")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot2PishFactorForush_DarJaryan)-cSum({0}, Data.Tot2PishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot2PishFactorForush_DarJaryan)).ToString(\"N0\")")]
        [Filterable(151)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot2PishFactorForush_DarJaryan { get; set; }

        /// <summary>
        /// This starts a second group of three columns with the same layout as the
        /// Tot2PishFactorForush group above.
        /// </summary>
        [Title("جمع خالص پیش فاکتور خرید[کل]")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot2PishFactorKharid)-cSum({0}, Data.Tot2PishFactorKharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot2PishFactorKharid)).ToString(\"N0\")")]
        [Filterable(151)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot2PishFactorKharid { get; set; }

        [Title("جمع خالص پیش فاکتور خرید[بایگانی]")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot2PishFactorKharid_Baygani)-cSum({0}, Data.Tot2PishFactorKharid_Baygani)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot2PishFactorKharid_Baygani)).ToString(\"N0\")")]
        [Filterable(151)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot2PishFactorKharid_Baygani { get; set; }

        [Title("جمع خالص پیش فاکتور خرید[درجریان]")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot2PishFactorKharid_DarJaryan)-cSum({0}, Data.Tot2PishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot2PishFactorKharid_DarJaryan)).ToString(\"N0\")")]
        [Filterable(151)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot2PishFactorKharid_DarJaryan { get; set; }

        /// <summary>
        /// Filterable numbering returns to one per property here, 152 through 160.
        /// </summary>
        [Title("جمع خالص برگشت از خرید")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot2B_Kharid)-cSum({0}, Data.Tot2B_Kharid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot2B_Kharid)).ToString(\"N0\")")]
        [Filterable(152)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot2B_Kharid { get; set; }

        [Title("جمع خالص برگشت از فروش")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.Tot2B_Forush)-cSum({0}, Data.Tot2B_Forush)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.Tot2B_Forush)).ToString(\"N0\")")]
        [Filterable(153)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal Tot2B_Forush { get; set; }

        /// <summary>
        /// Like the others, the band expressions read only Data.TotEzafeAnbar, so the header and
        /// footer depend on nothing but this column.
        /// </summary>
        [Title("جمع کل اضافه انبار")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.TotEzafeAnbar)-cSum({0}, Data.TotEzafeAnbar)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.TotEzafeAnbar)).ToString(\"N0\")")]
        [Filterable(154)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal TotEzafeAnbar { get; set; }

        [Title("جمع کل کسری انبار")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.TotKasriAnbar)-cSum({0}, Data.TotKasriAnbar)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.TotKasriAnbar)).ToString(\"N0\")")]
        [Filterable(155)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal TotKasriAnbar { get; set; }

        /// <summary>
        /// A decimal auto-property defaults to 0, so rows that never set it add nothing to the band
        /// sums.
        /// </summary>
        [Title("جمع کل مصرف در کارگاه")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.TotMasraf)-cSum({0}, Data.TotMasraf)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.TotMasraf)).ToString(\"N0\")")]
        [Filterable(156)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal TotMasraf { get; set; }

        [Title("جمع کل تولید در کارگاه")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.TotTolid)-cSum({0}, Data.TotTolid)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.TotTolid)).ToString(\"N0\")")]
        [Filterable(157)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal TotTolid { get; set; }

        /// <summary>
        /// This property and TotEnteghalBeAnbar are separate columns, and the bands total each one
        /// on its own.
        /// </summary>
        [Title("جمع کل انتقال از انبار")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.TotEnteghalAzAnbar)-cSum({0}, Data.TotEnteghalAzAnbar)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.TotEnteghalAzAnbar)).ToString(\"N0\")")]
        [Filterable(158)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal TotEnteghalAzAnbar { get; set; }

        [Title("جمع کل انتقال به انبار")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, Data.TotEnteghalBeAnbar)-cSum({0}, Data.TotEnteghalBeAnbar)).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, Data.TotEnteghalBeAnbar)).ToString(\"N0\")")]
        [Filterable(159)]
        [DefaultWidth(70)]
        [ShowIndex(130)]
        public decimal TotEnteghalBeAnbar { get; set; }

        /// <summary>
        /// The displayed value comes from Data.TotKhalesKhoruj - Data.TotKhalesVorud +
        /// Data.TotalLastMojudi, not from SudKhales itself. For example, 1000 - 800 + 50 gives 250.
        /// The same expression is repeated in the header, footer and all seven FormulaValue strings
        /// (row value, Sum, Avg, Min, Max, First, Last), so changing the formula means editing
        /// every copy.
        /// </summary>
        [Title("سود نسبت به فی خالص")]
        [DigitGroup]
        [HeaderBandValue("(cSumRunning({0}, (Data.TotKhalesKhoruj-Data.TotKhalesVorud+Data.TotalLastMojudi))-cSum({0}, (Data.TotKhalesKhoruj-Data.TotKhalesVorud+Data.TotalLastMojudi))).ToString(\"N0\")")]
        [FooterBandValue("(cSumRunning({0}, (Data.TotKhalesKhoruj-Data.TotKhalesVorud+Data.TotalLastMojudi))).ToString(\"N0\")")]
        [FormulaValue("(Data.TotKhalesKhoruj-Data.TotKhalesVorud+Data.TotalLastMojudi)", "Sum({0},Data.TotKhalesKhoruj-Data.TotKhalesVorud+Data.TotalLastMojudi)", "Avg({0},Data.TotKhalesKhoruj-Data.TotKhalesVorud+Data.TotalLastMojudi)", "Min({0},Data.TotKhalesKhoruj-Data.TotKhalesVorud+Data.TotalLastMojudi)", "Max({0},Data.TotKhalesKhoruj-Data.TotKhalesVorud+Data.TotalLastMojudi)", "First({0},Data.TotKhalesKhoruj-Data.TotKhalesVorud+Data.TotalLastMojudi)", "Last({0},Data.TotKhalesKhoruj-Data.TotKhalesVorud+Data.TotalLastMojudi)", false)]
        [DefaultWidth(70)]
        [Filterable(160)]
        [ShowIndex(131)]
        public decimal SudKhales { get; set; }

        /// <summary>
        /// Chains to the parameterless base constructor and sets nothing, so every column starts at
        /// decimal's default of 0.
        /// </summary>
        public GozareshKala_RPT_M() : base()
        {
        }
    }
}
