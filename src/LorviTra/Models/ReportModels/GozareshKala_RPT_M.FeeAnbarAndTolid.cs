/*
 * Extends the partial report row model GozareshKala_RPT_M with a block of decimal columns whose
 * behaviour is declared only through attributes, with no methods or state. Each property carries a
 * Title caption, a ShowIndex position, a DefaultWidth of 70, a Filterable number and two
 * expression templates. The footer template formats cSumRunning over the column, and the header
 * template subtracts cSum from that same running figure. Properties come in runs of consecutive
 * members that share one ShowIndex and one GroupIndex. In each run starting at a FeeAvalin
 * property, only that first member sets GroupHeaderName, so the rest of the run falls under its
 * header.
 */
namespace LorviTra.Models.ReportModels
{
    using LorviTra.Attributes;

    public partial class GozareshKala_RPT_M : Base_RPT_M
    {
        /// <summary>
        /// Unlike the fee columns below, this quantity is formatted as "f" followed by the larger
        /// of the {0} argument and Data.Precision, so its digit count follows the row's Precision,
        /// which the Precistion attribute also names. If that maximum is 3, the format becomes "f3"
        /// and 12.5 prints as 12.500. It stands alone under GroupIndex 0xdb and ShowIndex 0x77,
        /// apart from the fee groups.
        /// </summary>
        [FooterBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), ShowIndex(0x77), HeaderBandValue("(cSumRunning({0}, Data.QtyMianginPishFactorKharid_DarJaryan)-cSum({0}, Data.QtyMianginPishFactorKharid_DarJaryan)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), DefaultWidth(70.0), Filterable(0x15), Title("میانگین", GroupIndex = 0xdb), Precistion(false, 0, "Precision")]
        public decimal QtyMianginPishFactorKharid_DarJaryan { get;set; }
        /// <summary>
        /// Opens the run that shares ShowIndex 0xde and GroupIndex 0x1c, and is the only member of
        /// it to set GroupHeaderName. Both templates use "N0", so values print with no decimals:
        /// 1234.6 is rounded to 1,235 in a culture that separates groups with commas.
        /// </summary>
        [Title("اولین", GroupHeaderName="فی کسری انبار", GroupIndex=0x1c), FooterBandValue("(cSumRunning({0}, Data.FeeAvalinKasriAnbar)).ToString(\"N0\")"), DefaultWidth(70.0), HeaderBandValue("(cSumRunning({0}, Data.FeeAvalinKasriAnbar)-cSum({0}, Data.FeeAvalinKasriAnbar)).ToString(\"N0\")"), Filterable(0x46), DigitGroup, ShowIndex(0xde)]
        public decimal FeeAvalinKasriAnbar { get;set; }
        /// <summary>
        /// The header template is the footer's cSumRunning minus cSum of the same column. If the
        /// running figure is 900 and cSum is 250, the header shows 650 while the footer shows 900.
        /// </summary>
        [HeaderBandValue("(cSumRunning({0}, Data.FeeAkharinKasriAnbar)-cSum({0}, Data.FeeAkharinKasriAnbar)).ToString(\"N0\")"), FooterBandValue("(cSumRunning({0}, Data.FeeAkharinKasriAnbar)).ToString(\"N0\")"), DigitGroup, DefaultWidth(70.0), Title("آخرین", GroupIndex = 0x1c), Filterable(0x47), ShowIndex(0xde)]
        public decimal FeeAkharinKasriAnbar { get;set; }
        /// <summary>
        /// Shares its Title, GroupIndex and ShowIndex pattern with its neighbours and differs only
        /// in the column named inside the two templates and in its Filterable number.
        /// </summary>
        [Filterable(0x48), DefaultWidth(70.0), HeaderBandValue("(cSumRunning({0}, Data.FeeKamtarinKasriAnbar)-cSum({0}, Data.FeeKamtarinKasriAnbar)).ToString(\"N0\")"), DigitGroup, Title("کمترین", GroupIndex = 0x1c), FooterBandValue("(cSumRunning({0}, Data.FeeKamtarinKasriAnbar)).ToString(\"N0\")"), ShowIndex(0xde)]
        public decimal FeeKamtarinKasriAnbar { get;set; }
        [FooterBandValue("(cSumRunning({0}, Data.FeeBishtarinKasriAnbar)).ToString(\"N0\")"), ShowIndex(0xde), HeaderBandValue("(cSumRunning({0}, Data.FeeBishtarinKasriAnbar)-cSum({0}, Data.FeeBishtarinKasriAnbar)).ToString(\"N0\")"), Filterable(0x49), DigitGroup, Title("بیشترین", GroupIndex = 0x1c), DefaultWidth(70.0)]
        public decimal FeeBishtarinKasriAnbar { get;set; }
        /// <summary>
        /// Filterable numbers in this partial count up one per property, from 0x46 here through
        /// 0x62 at the end, with no repeats. The quantity column at 0x15 is the one outside that
        /// run. This member closes its group at 0x4a, and the next group resumes at 0x4b.
        /// </summary>
        [ShowIndex(0xde), FooterBandValue("(cSumRunning({0}, Data.FeeMianginKasriAnbar)).ToString(\"N0\")"), HeaderBandValue("(cSumRunning({0}, Data.FeeMianginKasriAnbar)-cSum({0}, Data.FeeMianginKasriAnbar)).ToString(\"N0\")"), Filterable(0x4a), DigitGroup, DefaultWidth(70.0), Title("میانگین", GroupIndex = 0x1c)]
        public decimal FeeMianginKasriAnbar { get;set; }
        /// <summary>
        /// Starts the second run, at GroupIndex 0x1d and ShowIndex 0xdf, again with GroupHeaderName
        /// set only on this first member.
        /// </summary>
        [FooterBandValue("(cSumRunning({0}, Data.FeeAvalinEzafeAnbar)).ToString(\"N0\")"), HeaderBandValue("(cSumRunning({0}, Data.FeeAvalinEzafeAnbar)-cSum({0}, Data.FeeAvalinEzafeAnbar)).ToString(\"N0\")"), ShowIndex(0xdf), DefaultWidth(70.0), Filterable(0x4b), DigitGroup, Title("اولین", GroupHeaderName="فی اضافه انبار", GroupIndex=0x1d)]
        public decimal FeeAvalinEzafeAnbar { get;set; }
        [ShowIndex(0xdf), FooterBandValue("(cSumRunning({0}, Data.FeeAkharinEzafeAnbar)).ToString(\"N0\")"), HeaderBandValue("(cSumRunning({0}, Data.FeeAkharinEzafeAnbar)-cSum({0}, Data.FeeAkharinEzafeAnbar)).ToString(\"N0\")"), Filterable(0x4c), DigitGroup, Title("آخرین", GroupIndex = 0x1d), DefaultWidth(70.0)]
        public decimal FeeAkharinEzafeAnbar { get;set; }
        /// <summary>
        /// The column name appears inside the template strings as plain text such as
        /// Data.FeeKamtarinEzafeAnbar, which the compiler does not check. Renaming the property
        /// therefore also means editing both strings by hand.
        /// </summary>
        [ShowIndex(0xdf), FooterBandValue("(cSumRunning({0}, Data.FeeKamtarinEzafeAnbar)).ToString(\"N0\")"), HeaderBandValue("(cSumRunning({0}, Data.FeeKamtarinEzafeAnbar)-cSum({0}, Data.FeeKamtarinEzafeAnbar)).ToString(\"N0\")"), Filterable(0x4d), DigitGroup, Title("کمترین", GroupIndex = 0x1d), DefaultWidth(70.0)]
        public decimal FeeKamtarinEzafeAnbar { get;set; }
        [HeaderBandValue("(cSumRunning({0}, Data.FeeBishtarinEzafeAnbar)-cSum({0}, Data.FeeBishtarinEzafeAnbar)).ToString(\"N0\")"), ShowIndex(0xdf), FooterBandValue("(cSumRunning({0}, Data.FeeBishtarinEzafeAnbar)).ToString(\"N0\")"), DigitGroup, Filterable(0x4e), Title("بیشترین", GroupIndex = 0x1d), DefaultWidth(70.0)]
        public decimal FeeBishtarinEzafeAnbar { get;set; }
        [FooterBandValue("(cSumRunning({0}, Data.FeeMianginEzafeAnbar)).ToString(\"N0\")"), HeaderBandValue("(cSumRunning({0}, Data.FeeMianginEzafeAnbar)-cSum({0}, Data.FeeMianginEzafeAnbar)).ToString(\"N0\")"), Filterable(0x4f), DigitGroup, Title("میانگین", GroupIndex=0x1d), DefaultWidth(70.0), ShowIndex(0xdf)]
        public decimal FeeMianginEzafeAnbar { get;set; }
        /// <summary>
        /// Filterable(80) is written in decimal. 80 equals 0x50, so it follows straight on from
        /// 0x4f above. GroupIndex jumps here from 0x1d to 0xd2, and ShowIndex moves on to 0xe0.
        /// </summary>
        [Filterable(80), DigitGroup, HeaderBandValue("(cSumRunning({0}, Data.FeeAvalinMasraf)-cSum({0}, Data.FeeAvalinMasraf)).ToString(\"N0\")"), FooterBandValue("(cSumRunning({0}, Data.FeeAvalinMasraf)).ToString(\"N0\")"), DefaultWidth(70.0), Title("اولین", GroupHeaderName="فی مصرف در کارگاه", GroupIndex=0xd2), ShowIndex(0xe0)]
        public decimal FeeAvalinMasraf { get;set; }
        /// <summary>
        /// GroupIndex = 210 is the decimal form of 0xd2, so this column carries the same GroupIndex
        /// as the other four members of this run despite being written differently.
        /// </summary>
        [DefaultWidth(70.0), Filterable(0x51), HeaderBandValue("(cSumRunning({0}, Data.FeeAkharinMasraf)-cSum({0}, Data.FeeAkharinMasraf)).ToString(\"N0\")"), FooterBandValue("(cSumRunning({0}, Data.FeeAkharinMasraf)).ToString(\"N0\")"), DigitGroup, ShowIndex(0xe0), Title("آخرین", GroupIndex = 210)]
        public decimal FeeAkharinMasraf { get;set; }
        [Title("کمترین", GroupIndex = 0xd2), Filterable(0x52), DigitGroup, ShowIndex(0xe0), FooterBandValue("(cSumRunning({0}, Data.FeeKamtarinMasraf)).ToString(\"N0\")"), HeaderBandValue("(cSumRunning({0}, Data.FeeKamtarinMasraf)-cSum({0}, Data.FeeKamtarinMasraf)).ToString(\"N0\")"), DefaultWidth(70.0)]
        public decimal FeeKamtarinMasraf { get;set; }
        [FooterBandValue("(cSumRunning({0}, Data.FeeBishtarinMasraf)).ToString(\"N0\")"), DefaultWidth(70.0), Filterable(0x53), DigitGroup, ShowIndex(0xe0), Title("بیشترین", GroupIndex=0xd2), HeaderBandValue("(cSumRunning({0}, Data.FeeBishtarinMasraf)-cSum({0}, Data.FeeBishtarinMasraf)).ToString(\"N0\")")]
        public decimal FeeBishtarinMasraf { get;set; }
        /// <summary>
        /// The order of attributes inside the brackets varies from property to property, but C#
        /// gives that order no meaning; only the argument values distinguish one column from
        /// another.
        /// </summary>
        [DefaultWidth(70.0), ShowIndex(0xe0), Filterable(0x54), HeaderBandValue("(cSumRunning({0}, Data.FeeMianginMasraf)-cSum({0}, Data.FeeMianginMasraf)).ToString(\"N0\")"), FooterBandValue("(cSumRunning({0}, Data.FeeMianginMasraf)).ToString(\"N0\")"), DigitGroup, Title("میانگین", GroupIndex=0xd2)]
        public decimal FeeMianginMasraf { get;set; }
        /// <summary>
        /// Begins the run at GroupIndex 0xd3 and ShowIndex 0xe1, whose Filterable numbers run from
        /// 0x55 to 0x59.
        /// </summary>
        [Title("اولین", GroupHeaderName="فی تولید در کارگاه", GroupIndex=0xd3), DefaultWidth(70.0), Filterable(0x55), DigitGroup, FooterBandValue("(cSumRunning({0}, Data.FeeAvalinTolid)).ToString(\"N0\")"), HeaderBandValue("(cSumRunning({0}, Data.FeeAvalinTolid)-cSum({0}, Data.FeeAvalinTolid)).ToString(\"N0\")"), ShowIndex(0xe1)]
        public decimal FeeAvalinTolid { get;set; }
        [DigitGroup, Filterable(0x56), DefaultWidth(70.0), Title("آخرین", GroupIndex = 0xd3), FooterBandValue("(cSumRunning({0}, Data.FeeAkharinTolid)).ToString(\"N0\")"), ShowIndex(0xe1), HeaderBandValue("(cSumRunning({0}, Data.FeeAkharinTolid)-cSum({0}, Data.FeeAkharinTolid)).ToString(\"N0\")")]
        public decimal FeeAkharinTolid { get;set; }
        /// <summary>
        /// The header and footer are separate strings. Changing the format in one, such as "N0",
        /// leaves the other as it was, so the two bands of one column can end up formatted
        /// differently.
        /// </summary>
        [Filterable(0x57), DefaultWidth(70.0), Title("کمترین", GroupIndex = 0xd3), FooterBandValue("(cSumRunning({0}, Data.FeeKamtarinTolid)).ToString(\"N0\")"), ShowIndex(0xe1), HeaderBandValue("(cSumRunning({0}, Data.FeeKamtarinTolid)-cSum({0}, Data.FeeKamtarinTolid)).ToString(\"N0\")"), DigitGroup]
        public decimal FeeKamtarinTolid { get;set; }
        [Filterable(0x58), DigitGroup, FooterBandValue("(cSumRunning({0}, Data.FeeBishtarinTolid)).ToString(\"N0\")"), HeaderBandValue("(cSumRunning({0}, Data.FeeBishtarinTolid)-cSum({0}, Data.FeeBishtarinTolid)).ToString(\"N0\")"), Title("بیشترین", GroupIndex = 0xd3), DefaultWidth(70.0), ShowIndex(0xe1)]
        public decimal FeeBishtarinTolid { get;set; }
        [DefaultWidth(70.0), DigitGroup, FooterBandValue("(cSumRunning({0}, Data.FeeMianginTolid)).ToString(\"N0\")"), HeaderBandValue("(cSumRunning({0}, Data.FeeMianginTolid)-cSum({0}, Data.FeeMianginTolid)).ToString(\"N0\")"), Filterable(0x59), ShowIndex(0xe1), Title("میانگین", GroupIndex=0xd3)]
        public decimal FeeMianginTolid { get;set; }
        /// <summary>
        /// Filterable(90) is decimal for 0x5a, continuing on from 0x59. This member opens the run
        /// at GroupIndex 0xd4 and ShowIndex 0xe2.
        /// </summary>
        [Filterable(90), DigitGroup, HeaderBandValue("(cSumRunning({0}, Data.FeeAvalinEnteghalAzAnbar)-cSum({0}, Data.FeeAvalinEnteghalAzAnbar)).ToString(\"N0\")"), FooterBandValue("(cSumRunning({0}, Data.FeeAvalinEnteghalAzAnbar)).ToString(\"N0\")"), Title("اولین", GroupHeaderName="فی انتقال به سایر انبارها", GroupIndex=0xd4), ShowIndex(0xe2), DefaultWidth(70.0)]
        public decimal FeeAvalinEnteghalAzAnbar { get;set; }
        [Filterable(0x5b), HeaderBandValue("(cSumRunning({0}, Data.FeeAkharinEnteghalAzAnbar)-cSum({0}, Data.FeeAkharinEnteghalAzAnbar)).ToString(\"N0\")"), FooterBandValue("(cSumRunning({0}, Data.FeeAkharinEnteghalAzAnbar)).ToString(\"N0\")"), DigitGroup, DefaultWidth(70.0), ShowIndex(0xe2), Title("آخرین", GroupIndex = 0xd4)]
        public decimal FeeAkharinEnteghalAzAnbar { get;set; }
        /// <summary>
        /// DigitGroup appears on every fee column in this partial but not on the quantity column at
        /// the top, which relies on its "f" precision format instead.
        /// </summary>
        [Title("کمترین", GroupIndex = 0xd4), FooterBandValue("(cSumRunning({0}, Data.FeeKamtarinEnteghalAzAnbar)).ToString(\"N0\")"), DefaultWidth(70.0), HeaderBandValue("(cSumRunning({0}, Data.FeeKamtarinEnteghalAzAnbar)-cSum({0}, Data.FeeKamtarinEnteghalAzAnbar)).ToString(\"N0\")"), Filterable(0x5c), DigitGroup, ShowIndex(0xe2)]
        public decimal FeeKamtarinEnteghalAzAnbar { get;set; }
        [Title("بیشترین", GroupIndex = 0xd4), Filterable(0x5d), HeaderBandValue("(cSumRunning({0}, Data.FeeBishtarinEnteghalAzAnbar)-cSum({0}, Data.FeeBishtarinEnteghalAzAnbar)).ToString(\"N0\")"), FooterBandValue("(cSumRunning({0}, Data.FeeBishtarinEnteghalAzAnbar)).ToString(\"N0\")"), DigitGroup, DefaultWidth(70.0), ShowIndex(0xe2)]
        public decimal FeeBishtarinEnteghalAzAnbar { get;set; }
        [ShowIndex(0xe2), HeaderBandValue("(cSumRunning({0}, Data.FeeMianginEnteghalAzAnbar)-cSum({0}, Data.FeeMianginEnteghalAzAnbar)).ToString(\"N0\")"), DigitGroup, Filterable(0x5e), FooterBandValue("(cSumRunning({0}, Data.FeeMianginEnteghalAzAnbar)).ToString(\"N0\")"), DefaultWidth(70.0), Title("میانگین", GroupIndex=0xd4)]
        public decimal FeeMianginEnteghalAzAnbar { get;set; }
        /// <summary>
        /// Opens the final run at GroupIndex 0xd5 and ShowIndex 0xe3. It has four members, with
        /// Filterable numbers 0x5f through 0x62.
        /// </summary>
        [DigitGroup, FooterBandValue("(cSumRunning({0}, Data.FeeAvalinEnteghalBeAnbar)).ToString(\"N0\")"), Filterable(0x5f), HeaderBandValue("(cSumRunning({0}, Data.FeeAvalinEnteghalBeAnbar)-cSum({0}, Data.FeeAvalinEnteghalBeAnbar)).ToString(\"N0\")"), Title("اولین", GroupHeaderName="فی انتقال از سایر انبارها", GroupIndex=0xd5), ShowIndex(0xe3), DefaultWidth(70.0)]
        public decimal FeeAvalinEnteghalBeAnbar { get;set; }
        [Title("آخرین", GroupIndex = 0xd5), ShowIndex(0xe3), FooterBandValue("(cSumRunning({0}, Data.FeeAkharinEnteghalBeAnbar)).ToString(\"N0\")"), Filterable(0x60), DigitGroup, HeaderBandValue("(cSumRunning({0}, Data.FeeAkharinEnteghalBeAnbar)-cSum({0}, Data.FeeAkharinEnteghalBeAnbar)).ToString(\"N0\")"), DefaultWidth(70.0)]
        public decimal FeeAkharinEnteghalBeAnbar { get;set; }
        [ShowIndex(0xe3), Filterable(0x61), DigitGroup, Title("کمترین", GroupIndex = 0xd5), DefaultWidth(70.0), HeaderBandValue("(cSumRunning({0}, Data.FeeKamtarinEnteghalBeAnbar)-cSum({0}, Data.FeeKamtarinEnteghalBeAnbar)).ToString(\"N0\")"), FooterBandValue("(cSumRunning({0}, Data.FeeKamtarinEnteghalBeAnbar)).ToString(\"N0\")")]
        public decimal FeeKamtarinEnteghalBeAnbar { get;set; }
        /// <summary>
        /// Last property of the partial. Its Filterable 0x62 is the highest number used in these
        /// declarations, and like the rest of its run it takes its group header from the first
        /// member through GroupIndex 0xd5.
        /// </summary>
        [Title("بیشترین", GroupIndex = 0xd5), DefaultWidth(70.0), ShowIndex(0xe3), DigitGroup, Filterable(0x62), FooterBandValue("(cSumRunning({0}, Data.FeeBishtarinEnteghalBeAnbar)).ToString(\"N0\")"), HeaderBandValue("(cSumRunning({0}, Data.FeeBishtarinEnteghalBeAnbar)-cSum({0}, Data.FeeBishtarinEnteghalBeAnbar)).ToString(\"N0\")")]
        public decimal FeeBishtarinEnteghalBeAnbar { get;set; }
    }
}
