/*
 * Adds decimal quantity columns to the partial report row class GozareshKala_RPT_M. Each column is
 * described only through attributes and has no logic of its own. Columns come in groups made of
 * one total followed by per-statistic variants. Every column in a group shares one GroupIndex and
 * one ShowIndex, and only the first column of each group sets GroupHeaderName. All columns use the
 * same pair of band expressions built from cSumRunning and cSum over whatever {0} is replaced
 * with, formatted with fixed-point digits taken from the largest Data.Precision. Filterable
 * numbers run 22 through 49 in file order, so a column inserted in the middle breaks that run
 * unless the later numbers are shifted.
 */
using LorviTra.Attributes;

namespace LorviTra.Models.ReportModels
{
    public partial class GozareshKala_RPT_M : Base_RPT_M
    {
        /// <summary>
        /// QtyB_Kharid opens group 16: it is the only column with GroupIndex 16 that sets
        /// GroupHeaderName, and the others reuse that header. The header expression subtracts cSum
        /// from cSumRunning for this field, and the footer shows cSumRunning alone. With a running
        /// sum of 150 and a cSum of 40, the header yields 110 and the footer 150. The format string
        /// is "f" joined to the largest Data.Precision, so a maximum of 2 gives "f2" and 110 prints
        /// as "110.00".
        /// </summary>
        [LorviTra.Attributes.DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyB_Kharid)-cSum({0}, Data.QtyB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [LorviTra.Attributes.Precistion(false, 0, nameof(Precision)), Filterable(22), FooterBandValue("(cSumRunning({0}, Data.QtyB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("کل", GroupIndex = 16, GroupHeaderName = "مقدار برگشت از خرید"), ShowIndex(120)]
        public decimal QtyB_Kharid { get; set; }

        /// <summary>
        /// Has GroupIndex 16 and ShowIndex 120 like QtyB_Kharid but no GroupHeaderName, so it sits
        /// under the header set there. The short attribute names resolve through the using
        /// directive to the same LorviTra.Attributes types that are spelled out in full on the
        /// header-band line.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinB_Kharid)-cSum({0}, Data.QtyAvalinB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(23), FooterBandValue("(cSumRunning({0}, Data.QtyAvalinB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("اولین", GroupIndex = 16), ShowIndex(120)]
        public decimal QtyAvalinB_Kharid { get; set; }

        /// <summary>
        /// The header and footer strings name this property literally as Data.QtyAkharinB_Kharid.
        /// Renaming the property without editing both strings leaves them naming the old property,
        /// because the compiler does not check text inside string literals.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinB_Kharid)-cSum({0}, Data.QtyAkharinB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(24), FooterBandValue("(cSumRunning({0}, Data.QtyAkharinB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("آخرین", GroupIndex = 16), ShowIndex(120)]
        public decimal QtyAkharinB_Kharid { get; set; }

        /// <summary>
        /// Precistion takes nameof(Precision) rather than a literal, so the compiler checks that
        /// reference on a rename. The Data.Precision text inside the band expressions gets no such
        /// check.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinB_Kharid)-cSum({0}, Data.QtyKamtarinB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(25), FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("کمترین", GroupIndex = 16), ShowIndex(120)]
        public decimal QtyKamtarinB_Kharid { get; set; }

        /// <summary>
        /// Has the same shape as its siblings. From column to column, only the property name inside
        /// both band expressions, the Filterable number and the Title text change.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinB_Kharid)-cSum({0}, Data.QtyBishtarinB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(26), FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("بیشترین", GroupIndex = 16), ShowIndex(120)]
        public decimal QtyBishtarinB_Kharid { get; set; }

        /// <summary>
        /// Closes group 16 at Filterable 27. The next column switches to GroupIndex 17 and
        /// ShowIndex 121.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyMianginB_Kharid)-cSum({0}, Data.QtyMianginB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(27), FooterBandValue("(cSumRunning({0}, Data.QtyMianginB_Kharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("میانگین", GroupIndex = 16), ShowIndex(120)]
        public decimal QtyMianginB_Kharid { get; set; }


        /// <summary>
        /// Opens group 17 with its own GroupHeaderName and ShowIndex 121. Its six columns,
        /// Filterable 28 through 33, follow the same order as group 16: the total first, then the
        /// five statistics.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyB_Forush)-cSum({0}, Data.QtyB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(28), FooterBandValue("(cSumRunning({0}, Data.QtyB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("کل", GroupIndex = 17, GroupHeaderName = "مقدار برگشت از فروش"), ShowIndex(121)]
        public decimal QtyB_Forush { get; set; }

        /// <summary>
        /// GroupIndex 17 without a header name places this column under the header opened by
        /// QtyB_Forush.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinB_Forush)-cSum({0}, Data.QtyAvalinB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(29), FooterBandValue("(cSumRunning({0}, Data.QtyAvalinB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("اولین", GroupIndex = 17), ShowIndex(121)]
        public decimal QtyAvalinB_Forush { get; set; }

        /// <summary>
        /// The expression pair here repeats the pattern on the group's other columns, so any change
        /// to the band format has to be made on each of them separately.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinB_Forush)-cSum({0}, Data.QtyAkharinB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(30), FooterBandValue("(cSumRunning({0}, Data.QtyAkharinB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("آخرین", GroupIndex = 17), ShowIndex(121)]
        public decimal QtyAkharinB_Forush { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinB_Forush)-cSum({0}, Data.QtyKamtarinB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(31), FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("کمترین", GroupIndex = 17), ShowIndex(121)]
        public decimal QtyKamtarinB_Forush { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinB_Forush)-cSum({0}, Data.QtyBishtarinB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(32), FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("بیشترین", GroupIndex = 17), ShowIndex(121)]
        public decimal QtyBishtarinB_Forush { get; set; }

        /// <summary>
        /// Last column of group 17, at Filterable 33.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyMianginB_Forush)-cSum({0}, Data.QtyMianginB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(33), FooterBandValue("(cSumRunning({0}, Data.QtyMianginB_Forush)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("میانگین", GroupIndex = 17), ShowIndex(121)]
        public decimal QtyMianginB_Forush { get; set; }



        /// <summary>
        /// Opens group 18 under its own GroupHeaderName, with ShowIndex 122. Its six columns take
        /// Filterable 34 through 39.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyKasriAnbar)-cSum({0}, Data.QtyKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(34), FooterBandValue("(cSumRunning({0}, Data.QtyKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("کل", GroupIndex = 18, GroupHeaderName = "مقدار کسری انبار"), ShowIndex(122)]
        public decimal QtyKasriAnbar { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinKasriAnbar)-cSum({0}, Data.QtyAvalinKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(35), FooterBandValue("(cSumRunning({0}, Data.QtyAvalinKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("اولین", GroupIndex = 18), ShowIndex(122)]
        public decimal QtyAvalinKasriAnbar { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinKasriAnbar)-cSum({0}, Data.QtyAkharinKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(36), FooterBandValue("(cSumRunning({0}, Data.QtyAkharinKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("آخرین", GroupIndex = 18), ShowIndex(122)]
        public decimal QtyAkharinKasriAnbar { get; set; }

        /// <summary>
        /// Like every column in the file, this one keeps DefaultWidth 70 and passes false and 0 as
        /// the first two Precistion arguments.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinKasriAnbar)-cSum({0}, Data.QtyKamtarinKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(37), FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("کمترین", GroupIndex = 18), ShowIndex(122)]
        public decimal QtyKamtarinKasriAnbar { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinKasriAnbar)-cSum({0}, Data.QtyBishtarinKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(38), FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("بیشترین", GroupIndex = 18), ShowIndex(122)]
        public decimal QtyBishtarinKasriAnbar { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyMianginKasriAnbar)-cSum({0}, Data.QtyMianginKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(39), FooterBandValue("(cSumRunning({0}, Data.QtyMianginKasriAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("میانگین", GroupIndex = 18), ShowIndex(122)]
        public decimal QtyMianginKasriAnbar { get; set; }

        /// <summary>
        /// Opens group 19 with ShowIndex 123. Filterable continues at 40, with no gap after group
        /// 18 ended at 39.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyEzafeAnbar)-cSum({0}, Data.QtyEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(40), FooterBandValue("(cSumRunning({0}, Data.QtyEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("کل", GroupIndex = 19, GroupHeaderName = "مقدار اضافه انبار"), ShowIndex(123)]
        public decimal QtyEzafeAnbar { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinEzafeAnbar)-cSum({0}, Data.QtyAvalinEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(41), FooterBandValue("(cSumRunning({0}, Data.QtyAvalinEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("اولین", GroupIndex = 19), ShowIndex(123)]
        public decimal QtyAvalinEzafeAnbar { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinEzafeAnbar)-cSum({0}, Data.QtyAkharinEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(42), FooterBandValue("(cSumRunning({0}, Data.QtyAkharinEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("آخرین", GroupIndex = 19), ShowIndex(123)]
        public decimal QtyAkharinEzafeAnbar { get; set; }

        /// <summary>
        /// The header value here is the running sum less the current cSum, the same derivation used
        /// in every other header-band expression in this class.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinEzafeAnbar)-cSum({0}, Data.QtyKamtarinEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(43), FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("کمترین", GroupIndex = 19), ShowIndex(123)]
        public decimal QtyKamtarinEzafeAnbar { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinEzafeAnbar)-cSum({0}, Data.QtyBishtarinEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(44), FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("بیشترین", GroupIndex = 19), ShowIndex(123)]
        public decimal QtyBishtarinEzafeAnbar { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyMianginEzafeAnbar)-cSum({0}, Data.QtyMianginEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(45), FooterBandValue("(cSumRunning({0}, Data.QtyMianginEzafeAnbar)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("میانگین", GroupIndex = 19), ShowIndex(123)]
        public decimal QtyMianginEzafeAnbar { get; set; }

        /// <summary>
        /// Opens the group with GroupIndex 110 and ShowIndex 124, one above group 19's 123. It sets
        /// GroupHeaderName, so the three columns after it with GroupIndex 110 share that header.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyMasraf)-cSum({0}, Data.QtyMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(46), FooterBandValue("(cSumRunning({0}, Data.QtyMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("کل", GroupIndex = 110, GroupHeaderName = "مقدار مصرف در کارگاه"), ShowIndex(124)]
        public decimal QtyMasraf { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinMasraf)-cSum({0}, Data.QtyAvalinMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(47), FooterBandValue("(cSumRunning({0}, Data.QtyAvalinMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("اولین", GroupIndex = 110), ShowIndex(124)]
        public decimal QtyAvalinMasraf { get; set; }

        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinMasraf)-cSum({0}, Data.QtyAkharinMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(48), FooterBandValue("(cSumRunning({0}, Data.QtyAkharinMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("آخرین", GroupIndex = 110), ShowIndex(124)]
        public decimal QtyAkharinMasraf { get; set; }

        /// <summary>
        /// Last column in the file and the end of the Filterable run at 49. It belongs to
        /// GroupIndex 110 and shares ShowIndex 124 with the other three columns of that group.
        /// </summary>
        [DefaultWidth(70)]
        [LorviTra.Attributes.HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinMasraf)-cSum({0}, Data.QtyKamtarinMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [Precistion(false, 0, nameof(Precision)), Filterable(49), FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinMasraf)).ToString(\"f\"+Max({0},Data.Precision).ToString())"), Title("کمترین", GroupIndex = 110), ShowIndex(124)]
        public decimal QtyKamtarinMasraf { get; set; }
    }
}
