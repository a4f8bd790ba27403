/*
 * Holds one row of a goods report as decimal and string properties. The LorviTra.Attributes
 * attributes on each property describe the column it becomes: position, width, Persian title,
 * column group, number formatting and filter slot, plus header and footer band expressions on
 * quantity and total columns. Each property is a bare get/set over a private field with no logic,
 * so whatever fills the row supplies the values and the attribute metadata governs how they
 * appear. Several attributes name properties inside strings, as "Precision" and "Data.QtyKharid",
 * so renaming a property here also means editing every string that mentions it.
 */
using LorviTra.Attributes;



namespace LorviTra.Models.ReportModels
{
    public partial class GozareshKala_RPT_M : Base_RPT_M
    {
        /// <summary>
        /// Backing stores for the properties below. Each is exposed through a get/set pair that
        /// adds no checks, so nulls, zeros and negatives pass through unchanged.
        /// </summary>
        private string _AnbarName;
        private long _AnbarID;
        private decimal _QtyBeforMojudi;
        private decimal _FeeBeforMojudi;
        private decimal _TotalBeforMojudi;
        private decimal _QtyDurationMojudi;
        private decimal _FeeDurationMojudi;
        private string _NameKala;
        private decimal _TotalDurationMojudi;
        private decimal _QtyLastMojudi;
        private decimal _FeeLastMojudi;
        private decimal _TotalLastMojudi;
        private string _NameKala_Code;
        private decimal _QtyKharid;
        private decimal _QtyAvalinKharid;
        private decimal _QtyAkharinKharid;
        private decimal _QtyKamtarinKharid;
        private decimal _QtyBishtarinKharid;
        private string _BarCode;
        private decimal _QtyMianginKharid;
        private decimal _QtyForush;
        private decimal _QtyAvalinForush;
        private decimal _QtyAkharinForush;
        private decimal _QtyKamtarinForush;
        private string _VahedAsli;
        private decimal _QtyBishtarinForush;
        private decimal _QtyMianginForush;
        /// <summary>
        /// Decimal places for this row's quantities. The quantity columns reach it by the name
        /// Precision, through their Precistion attributes and the Data.Precision term in their band
        /// expressions.
        /// </summary>
        private int _Precision;
        private string _CodeVazni;
        private string _GroupCode;
        private string _GroupName;
        private string _GroupNameCode;
        private decimal _FeeForush1;
        private decimal _FeeForush2;
        private decimal _FeeForush3;
        private decimal _FeeForush4;
        private decimal _DarsadPoorsantPishfarz;
        private string _TasirpaziriAzPoorsantAfzayeshi;
        private decimal _NoghteSefaresh;
        private string _BeNoghteSefareshResideh;
        /// <summary>
        /// IsChecked is on this name column, the main unit and all nine start, during and end of
        /// period columns. It is not on the code, barcode, group, price or purchase and sales
        /// columns.
        /// </summary>
        [ShowIndex(3)]
        [DefaultWidth(230)]
        [Title("نام کالا")]
        [IsChecked]
        public string NameKala { get => _NameKala; set => _NameKala = value; }
        [ShowIndex(4)]
        [Title("نام کالا - کد")]
        [DefaultWidth(130)]
        public string NameKala_Code { get => _NameKala_Code; set => _NameKala_Code = value; }
        [ShowIndex(6)]
        [DefaultWidth(130)]
        [Title("بارکد")]
        public string BarCode { get => _BarCode; set => _BarCode = value; }
        [ShowIndex(7)]
        [DefaultWidth(100)]
        [Title("واحد اصلی")]
        [IsChecked]
        public string VahedAsli { get => _VahedAsli; set => _VahedAsli = value; }
        /// <summary>
        /// Ignore keeps this from being a column of its own. The quantity columns still pass the
        /// string "Precision" to Precistion and read Data.Precision, so this property must keep its
        /// name.
        /// </summary>
        [Ignore]
        public int Precision { get => _Precision; set => _Precision = value; }
        [ShowIndex(8)]
        [DefaultWidth(100)]
        [Title("کد وزنی")]
        public string CodeVazni { get => _CodeVazni; set => _CodeVazni = value; }
        [ShowIndex(9)]
        [DefaultWidth(100)]
        [Title("کد گروه")]
        public string GroupCode { get => _GroupCode; set => _GroupCode = value; }
        [ShowIndex(10)]
        [DefaultWidth(100)]
        [Title("نام گروه")]
        public string GroupName { get => _GroupName; set => _GroupName = value; }
        [ShowIndex(11)]
        [DefaultWidth(150)]
        [Title("نام گروه - کد")]
        public string GroupNameCode { get => _GroupNameCode; set => _GroupNameCode = value; }
        /// <summary>
        /// The four price columns differ only in title, ShowIndex 12 to 15 and width. FeeForush4 is
        /// 130 wide, while the other three are 80.
        /// </summary>
        [ShowIndex(12)]
        [DefaultWidth(80)]
        [Title("مبلغ فروش 1")]
        [DigitGroup]
        public decimal FeeForush1 { get => _FeeForush1; set => _FeeForush1 = value; }
        [ShowIndex(13)]
        [DefaultWidth(80)]
        [Title("مبلغ فروش 2")]
        [DigitGroup]
        public decimal FeeForush2 { get => _FeeForush2; set => _FeeForush2 = value; }
        [ShowIndex(14)]
        [DefaultWidth(80)]
        [Title("مبلغ فروش 3")]
        [DigitGroup]
        public decimal FeeForush3 { get => _FeeForush3; set => _FeeForush3 = value; }
        [ShowIndex(15)]
        [DefaultWidth(130)]
        [Title("مبلغ فروش 4")]
        [DigitGroup]
        public decimal FeeForush4 { get => _FeeForush4; set => _FeeForush4 = value; }
        /// <summary>
        /// The quantity columns pass false, 0 and the property name "Precision". This column
        /// instead passes true, 2 and an empty name, so its decimal count is a fixed 2 and is not
        /// tied to the row's Precision.
        /// </summary>
        [ShowIndex(16)]
        [DefaultWidth(60)]
        [Title("درصد پورسانت پیش فرض")]
        [Precistion(true, 2, "")]
        public decimal DarsadPoorsantPishfarz { get => _DarsadPoorsantPishfarz; set => _DarsadPoorsantPishfarz = value; }
        /// <summary>
        /// This flag column and the next three share ShowIndex 17. The three with Filterable give
        /// it the same slot 1 that QtyBeforMojudi uses.
        /// </summary>
        [ShowIndex(17)]
        [DefaultWidth(60)]
        [Title("تاثیرپذیر از پورسانت افزایشی")]
        [Filterable(1)]
        public string TasirpaziriAzPoorsantAfzayeshi { get => _TasirpaziriAzPoorsantAfzayeshi; set => _TasirpaziriAzPoorsantAfzayeshi = value; }
        /// <summary>
        /// This column combines HideZero with Precision-driven decimals, so a row with no order
        /// point set may show an empty cell rather than a zero.
        /// </summary>
        [ShowIndex(17)]
        [DefaultWidth(60)]
        [Title("نقطه سفارش")]
        [Precistion(false,0,"Precision")]
        [Filterable(1)]
        [HideZero]
        public decimal NoghteSefaresh { get => _NoghteSefaresh; set => _NoghteSefaresh = value; }
        [ShowIndex(17)]
        [DefaultWidth(60)]
        [Title("به نقطه سفارش رسیده")]
        [Filterable(1)]
        public string BeNoghteSefareshResideh { get => _BeNoghteSefareshResideh; set => _BeNoghteSefareshResideh = value; }
        /// <summary>
        /// AnbarName is the visible store column. Its paired AnbarID below is marked Ignore, so the
        /// id travels with the row without showing.
        /// </summary>
        [ShowIndex(17)]
        [DefaultWidth(110)]
        [Title("انبار")]
        public string AnbarName { get => _AnbarName; set => _AnbarName = value; }
        [Ignore]
        public long AnbarID { get => _AnbarID; set => _AnbarID = value; }

        /// <summary>
        /// The footer formats the cSumRunning value with "f" plus the larger of {0} and
        /// Data.Precision. If the widest row precision is 3, the format is "f3" and 12.5 shows as
        /// 12.500. The header subtracts cSum from the same cSumRunning term, so with a running
        /// value of 500 and a cSum of 120 the header shows 380 while the footer shows 500.
        /// GroupHeaderName is set only on the first column of the group. The following columns
        /// repeat just GroupIndex 2 to join it.
        /// </summary>
        [ShowIndex(54)]
        [DefaultWidth(80)]
        [Title("مقدار", GroupIndex = 2, GroupHeaderName = "موجودی ابتدای دوره")]
        [IsChecked]
        [Precistion(false, 0, "Precision")]
        [Filterable(1)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyBeforMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyBeforMojudi)-cSum({0}, Data.QtyBeforMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyBeforMojudi { get => _QtyBeforMojudi; set => _QtyBeforMojudi = value; }
        /// <summary>
        /// Fee columns use DigitGroup but carry no FooterBandValue or HeaderBandValue, so no band
        /// total expression is attached to them. The same holds for FeeDurationMojudi and
        /// FeeLastMojudi.
        /// </summary>
        [ShowIndex(55)]
        [DefaultWidth(75)]
        [Title("ارزش ريالی", GroupIndex = 2)]
        [DigitGroup]
        [IsChecked]
        [Filterable(2)]
        public decimal FeeBeforMojudi { get => _FeeBeforMojudi; set => _FeeBeforMojudi = value; }
        /// <summary>
        /// Total columns format their band values with "N0", which shows whole numbers with group
        /// separators. Under a culture that uses commas, 1234567.8 shows as 1,234,568. Like the
        /// quantity header, this header is the cSumRunning value minus cSum.
        /// </summary>
        [ShowIndex(56)]
        [DefaultWidth(80)]
        [Title("جمع کل", GroupIndex = 2)]
        [DigitGroup]
        [IsChecked]
        [Filterable(3)]
        [FooterBandValue("(cSumRunning({0}, Data.TotalBeforMojudi)).ToString(\"N0\")")]
        [HeaderBandValue("(cSumRunning({0}, Data.TotalBeforMojudi)-cSum({0}, Data.TotalBeforMojudi)).ToString(\"N0\")")]
        public decimal TotalBeforMojudi { get => _TotalBeforMojudi; set => _TotalBeforMojudi = value; }
        /// <summary>
        /// GroupIndex 3 opens the second stock group. Its three columns take ShowIndex 57 to 59 and
        /// filter slots 4 to 6, continuing the sequence from the first group.
        /// </summary>
        [ShowIndex(57)]
        [DefaultWidth(80)]
        [Title("مقدار", GroupIndex = 3, GroupHeaderName = "موجودی طول دوره")]
        [IsChecked]
        [Precistion(false, 0, "Precision")]
        [Filterable(4)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyDurationMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyDurationMojudi)-cSum({0}, Data.QtyDurationMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyDurationMojudi { get => _QtyDurationMojudi; set => _QtyDurationMojudi = value; }
        [ShowIndex(58)]
        [DefaultWidth(75)]
        [Title("ارزش ريالی", GroupIndex = 3)]
        [DigitGroup]
        [IsChecked]
        [Filterable(5)]
        public decimal FeeDurationMojudi { get => _FeeDurationMojudi; set => _FeeDurationMojudi = value; }
        [ShowIndex(59)]
        [DefaultWidth(80)]
        [Title("جمع کل", GroupIndex = 3)]
        [DigitGroup]
        [IsChecked]
        [Filterable(6)]
        [FooterBandValue("(cSumRunning({0}, Data.TotalDurationMojudi)).ToString(\"N0\")")]
        [HeaderBandValue("(cSumRunning({0}, Data.TotalDurationMojudi)-cSum({0}, Data.TotalDurationMojudi)).ToString(\"N0\")")]
        public decimal TotalDurationMojudi { get => _TotalDurationMojudi; set => _TotalDurationMojudi = value; }
        /// <summary>
        /// GroupIndex 1 is the lowest group number, yet its columns carry ShowIndex 60 to 62, after
        /// the other two stock groups. Group numbering and display position are set independently,
        /// so changing one does not move the other.
        /// </summary>
        [ShowIndex(60)]
        [DefaultWidth(80)]
        [Title("مقدار", GroupIndex = 1, GroupHeaderName = "موجودی پایان دوره")]
        [IsChecked]
        [Precistion(false, 0, "Precision")]
        [Filterable(7)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyLastMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyLastMojudi)-cSum({0}, Data.QtyLastMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyLastMojudi { get => _QtyLastMojudi; set => _QtyLastMojudi = value; }
        /// <summary>
        /// Filter slots 8 and 9 here close the run of slots 1 to 9 across the three stock groups.
        /// </summary>
        [ShowIndex(61)]
        [DefaultWidth(75)]
        [Title("ارزش ريالی", GroupIndex = 1)]
        [DigitGroup]
        [IsChecked]
        [Filterable(8)]
        public decimal FeeLastMojudi { get => _FeeLastMojudi; set => _FeeLastMojudi = value; }
        [ShowIndex(62)]
        [DefaultWidth(80)]
        [Title("جمع کل", GroupIndex = 1)]
        [DigitGroup]
        [IsChecked]
        [Filterable(9)]
        [FooterBandValue("(cSumRunning({0}, Data.TotalLastMojudi)).ToString(\"N0\")")]
        [HeaderBandValue("(cSumRunning({0}, Data.TotalLastMojudi)-cSum({0}, Data.TotalLastMojudi)).ToString(\"N0\")")]
        public decimal TotalLastMojudi { get => _TotalLastMojudi; set => _TotalLastMojudi = value; }

        /// <summary>
        /// All six purchase columns share ShowIndex 118 and GroupIndex 14. Only this first one
        /// names the group header. Filter slots run 10 to 15 in declaration order. Unlike the stock
        /// groups, none of them is IsChecked.
        /// </summary>
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("کل", GroupIndex = 14, GroupHeaderName = "مقدار خرید")]
        [Filterable(10)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKharid)-cSum({0}, Data.QtyKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyKharid { get => _QtyKharid; set => _QtyKharid = value; }
        /// <summary>
        /// Each purchase and sales column repeats the same footer and header pattern as
        /// QtyBeforMojudi, changing only the property name inside the strings. A copied column must
        /// have its own name substituted in both expressions.
        /// </summary>
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("اولین", GroupIndex = 14)]
        [Filterable(11)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAvalinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinKharid)-cSum({0}, Data.QtyAvalinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyAvalinKharid { get => _QtyAvalinKharid; set => _QtyAvalinKharid = value; }
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("آخرین", GroupIndex = 14)]
        [Filterable(12)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAkharinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinKharid)-cSum({0}, Data.QtyAkharinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyAkharinKharid { get => _QtyAkharinKharid; set => _QtyAkharinKharid = value; }
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("کمترین", GroupIndex = 14)]
        [Filterable(13)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinKharid)-cSum({0}, Data.QtyKamtarinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyKamtarinKharid { get => _QtyKamtarinKharid; set => _QtyKamtarinKharid = value; }
        /// <summary>
        /// The band strings name Data.QtyBishtarinKharid directly, so this property name must match
        /// them exactly or the expressions will point at a missing member.
        /// </summary>
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("بیشترین", GroupIndex = 14)]
        [Filterable(14)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinKharid)-cSum({0}, Data.QtyBishtarinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyBishtarinKharid { get => _QtyBishtarinKharid; set => _QtyBishtarinKharid = value; }
        /// <summary>
        /// This is the last purchase column, holding filter slot 15. Like the others in GroupIndex
        /// 14, it takes its decimal count from the row's Precision.
        /// </summary>
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("میانگین", GroupIndex = 14)]
        [Filterable(15)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyMianginKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyMianginKharid)-cSum({0}, Data.QtyMianginKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyMianginKharid { get => _QtyMianginKharid; set => _QtyMianginKharid = value; }

        /// <summary>
        /// The sales group mirrors the purchase group. All six columns share ShowIndex 119 and
        /// GroupIndex 15, the header name is given only here, and the filter slots continue from 16
        /// to 21.
        /// </summary>
        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("کل", GroupIndex = 15, GroupHeaderName = "مقدار فروش")]
        [Filterable(16)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyForush)-cSum({0}, Data.QtyForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyForush { get => _QtyForush; set => _QtyForush = value; }
        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("اولین", GroupIndex = 15)]
        [Filterable(17)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAvalinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinForush)-cSum({0}, Data.QtyAvalinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyAvalinForush { get => _QtyAvalinForush; set => _QtyAvalinForush = value; }
        /// <summary>
        /// Like its purchase counterpart, this column is formatted with the larger of {0} and the
        /// row's Precision. A value of 4 with precision 0 shows as 4 in the footer.
        /// </summary>
        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("آخرین", GroupIndex = 15)]
        [Filterable(18)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAkharinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinForush)-cSum({0}, Data.QtyAkharinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyAkharinForush { get => _QtyAkharinForush; set => _QtyAkharinForush = value; }
        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("کمترین", GroupIndex = 15)]
        [Filterable(19)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinForush)-cSum({0}, Data.QtyKamtarinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyKamtarinForush { get => _QtyKamtarinForush; set => _QtyKamtarinForush = value; }
        /// <summary>
        /// The header and footer here follow the same subtraction as the other quantity columns:
        /// the header value is the running value minus this band's cSum of QtyBishtarinForush.
        /// </summary>
        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("بیشترین", GroupIndex = 15)]
        [Filterable(20)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinForush)-cSum({0}, Data.QtyBishtarinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyBishtarinForush { get => _QtyBishtarinForush; set => _QtyBishtarinForush = value; }
        /// <summary>
        /// This final column takes filter slot 21, the highest slot assigned in the class. A new
        /// filterable column would need a slot that does not collide with these numbers.
        /// </summary>
        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("میانگین", GroupIndex = 15)]
        [Filterable(21)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyMianginForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyMianginForush)-cSum({0}, Data.QtyMianginForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyMianginForush { get => _QtyMianginForush; set => _QtyMianginForush = value; }
    }
}
