using LorviTra.Attributes;



namespace LorviTra.Models.ReportModels
{
    public partial class GozareshKala_RPT_M : Base_RPT_M
    {
        private string ArHp6UKWCU;
        private long lUWpBL8Ylo;
        private decimal U8fpNA1VbV;
        private decimal kIapxcYXIh;
        private decimal N9SpyOa3fJ;
        private decimal uMtpl7vbi1;
        private decimal avLpsg9kkU;
        private string KHCp0wSnq5;
        private decimal wbipVDuaa3;
        private decimal S2hpabPAxP;
        private decimal zegpzctNck;
        private decimal jPRijTd9I2;
        private string fKhpXPqYHD;
        private decimal R1Ticco5rX;
        private decimal ETYivEUMIY;
        private decimal xsXi1q7hgV;
        private decimal Acoiq2Wky9;
        private decimal rJWiFMVFMe;
        private string QiXpGMpHuU;
        private decimal OlUiSGbmyy;
        private decimal fcVihltj8G;
        private decimal oSai2kPAhX;
        private decimal FUwiUflJda;
        private decimal nU1iOjoTj3;
        private string LohpwTCVOs;
        private decimal t2uiPVhJV4;
        private decimal k2Jio7WJkj;
        private int FUOpMu3ETJ;
        private string K2Sp5NQEU0;
        private string hY9pAPHqyh;
        private string fPypgDl6Da;
        private string ipLpLjihRI;
        private decimal rggpfT4CK6;
        private decimal QiapKfVLu2;
        private decimal cI4pJMMoKg;
        private decimal b9ApkAxAKk;
        private decimal oAppZ6J8vb;
        private string alHpWJRpHE;
        private decimal p0bp9Hp9Nq;
        private string BTnpQNA32M;
        /// <summary>
        /// Each property is stored in a private field declared in the other part of this partial
        /// class.
        /// </summary>
        [ShowIndex(3)]
        [DefaultWidth(230)]
        [Title("نام کالا")]
        [IsChecked]
        public string NameKala { get => KHCp0wSnq5; set => KHCp0wSnq5 = value; }
        [ShowIndex(4)]
        [Title("نام کالا - کد")]
        [DefaultWidth(130)]
        public string NameKala_Code { get => fKhpXPqYHD; set => fKhpXPqYHD = value; }
        [ShowIndex(6)]
        [DefaultWidth(130)]
        [Title("بارکد")]
        public string BarCode { get => QiXpGMpHuU; set => QiXpGMpHuU = value; }
        [ShowIndex(7)]
        [DefaultWidth(100)]
        [Title("واحد اصلی")]
        [IsChecked]
        public string VahedAsli { get => LohpwTCVOs; set => LohpwTCVOs = value; }
        /// <summary>
        /// Precision is read by name from the Precistion attributes of the quantity columns and by
        /// the band expressions through Data.Precision, so renaming it breaks both the column
        /// formatting and the report totals.
        /// </summary>
        [Ignore]
        public int Precision { get => FUOpMu3ETJ; set => FUOpMu3ETJ = value; }
        [ShowIndex(8)]
        [DefaultWidth(100)]
        [Title("کد وزنی")]
        public string CodeVazni { get => K2Sp5NQEU0; set => K2Sp5NQEU0 = value; }
        [ShowIndex(9)]
        [DefaultWidth(100)]
        [Title("کد گروه")]
        public string GroupCode { get => hY9pAPHqyh; set => hY9pAPHqyh = value; }
        [ShowIndex(10)]
        [DefaultWidth(100)]
        [Title("نام گروه")]
        public string GroupName { get => fPypgDl6Da; set => fPypgDl6Da = value; }
        [ShowIndex(11)]
        [DefaultWidth(150)]
        [Title("نام گروه - کد")]
        public string GroupNameCode { get => ipLpLjihRI; set => ipLpLjihRI = value; }
        [ShowIndex(12)]
        [DefaultWidth(80)]
        [Title("مبلغ فروش 1")]
        [DigitGroup]
        public decimal FeeForush1 { get => rggpfT4CK6; set => rggpfT4CK6 = value; }
        [ShowIndex(13)]
        [DefaultWidth(80)]
        [Title("مبلغ فروش 2")]
        [DigitGroup]
        public decimal FeeForush2 { get => QiapKfVLu2; set => QiapKfVLu2 = value; }
        [ShowIndex(14)]
        [DefaultWidth(80)]
        [Title("مبلغ فروش 3")]
        [DigitGroup]
        public decimal FeeForush3 { get => cI4pJMMoKg; set => cI4pJMMoKg = value; }
        [ShowIndex(15)]
        [DefaultWidth(130)]
        [Title("مبلغ فروش 4")]
        [DigitGroup]
        public decimal FeeForush4 { get => b9ApkAxAKk; set => b9ApkAxAKk = value; }
        [ShowIndex(16)]
        [DefaultWidth(60)]
        [Title("درصد پورسانت پیش فرض")]
        [Precistion(true, 2, "")]
        public decimal DarsadPoorsantPishfarz { get => oAppZ6J8vb; set => oAppZ6J8vb = value; }
        [ShowIndex(17)]
        [DefaultWidth(60)]
        [Title("تاثیرپذیر از پورسانت افزایشی")]
        [Filterable(1)]
        public string TasirpaziriAzPoorsantAfzayeshi { get => alHpWJRpHE; set => alHpWJRpHE = value; }
        /// <summary>
        /// Several columns share ShowIndex 17, so their relative order is not set by the index
        /// alone.
        /// </summary>
        [ShowIndex(17)]
        [DefaultWidth(60)]
        [Title("نقطه سفارش")]
        [Precistion(false,0,"Precision")]
        [Filterable(1)]
        [HideZero]
        public decimal NoghteSefaresh { get => p0bp9Hp9Nq; set => p0bp9Hp9Nq = value; }
        [ShowIndex(17)]
        [DefaultWidth(60)]
        [Title("به نقطه سفارش رسیده")]
        [Filterable(1)]
        public string BeNoghteSefareshResideh { get => BTnpQNA32M; set => BTnpQNA32M = value; }
        [ShowIndex(17)]
        [DefaultWidth(110)]
        [Title("انبار")]
        public string AnbarName { get => ArHp6UKWCU; set => ArHp6UKWCU = value; }
        /// <summary>
        /// Ignore keeps the warehouse id and Precision out of the report columns while still
        /// carrying them on each row.
        /// </summary>
        [Ignore]
        public long AnbarID { get => lUWpBL8Ylo; set => lUWpBL8Ylo = value; }

        /// <summary>
        /// The header expression is the running sum minus the current group's sum, so it shows the
        /// carried-over total before this page or group; for example, running 150 and group 40 give
        /// a header of 110 and a footer of 150. The same pattern is repeated on every column with
        /// band values.
        /// </summary>
        [ShowIndex(54)]
        [DefaultWidth(80)]
        [Title("مقدار", GroupIndex = 2, GroupHeaderName = "موجودی ابتدای دوره")]
        [IsChecked]
        [Precistion(false, 0, "Precision")]
        [Filterable(1)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyBeforMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyBeforMojudi)-cSum({0}, Data.QtyBeforMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyBeforMojudi { get => U8fpNA1VbV; set => U8fpNA1VbV = value; }
        /// <summary>
        /// The value columns have no band expressions, so they show no header or footer totals;
        /// only the total columns carry running sums.
        /// </summary>
        [ShowIndex(55)]
        [DefaultWidth(75)]
        [Title("ارزش ريالی", GroupIndex = 2)]
        [DigitGroup]
        [IsChecked]
        [Filterable(2)]
        public decimal FeeBeforMojudi { get => kIapxcYXIh; set => kIapxcYXIh = value; }
        /// <summary>
        /// Money totals use "N0", so they always print without decimals and with digit grouping,
        /// unlike the quantity totals, which follow Precision.
        /// </summary>
        [ShowIndex(56)]
        [DefaultWidth(80)]
        [Title("جمع کل", GroupIndex = 2)]
        [DigitGroup]
        [IsChecked]
        [Filterable(3)]
        [FooterBandValue("(cSumRunning({0}, Data.TotalBeforMojudi)).ToString(\"N0\")")]
        [HeaderBandValue("(cSumRunning({0}, Data.TotalBeforMojudi)-cSum({0}, Data.TotalBeforMojudi)).ToString(\"N0\")")]
        public decimal TotalBeforMojudi { get => N9SpyOa3fJ; set => N9SpyOa3fJ = value; }
        [ShowIndex(57)]
        [DefaultWidth(80)]
        [Title("مقدار", GroupIndex = 3, GroupHeaderName = "موجودی طول دوره")]
        [IsChecked]
        [Precistion(false, 0, "Precision")]
        [Filterable(4)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyDurationMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyDurationMojudi)-cSum({0}, Data.QtyDurationMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyDurationMojudi { get => uMtpl7vbi1; set => uMtpl7vbi1 = value; }
        [ShowIndex(58)]
        [DefaultWidth(75)]
        [Title("ارزش ريالی", GroupIndex = 3)]
        [DigitGroup]
        [IsChecked]
        [Filterable(5)]
        public decimal FeeDurationMojudi { get => avLpsg9kkU; set => avLpsg9kkU = value; }
        [ShowIndex(59)]
        [DefaultWidth(80)]
        [Title("جمع کل", GroupIndex = 3)]
        [DigitGroup]
        [IsChecked]
        [Filterable(6)]
        [FooterBandValue("(cSumRunning({0}, Data.TotalDurationMojudi)).ToString(\"N0\")")]
        [HeaderBandValue("(cSumRunning({0}, Data.TotalDurationMojudi)-cSum({0}, Data.TotalDurationMojudi)).ToString(\"N0\")")]
        public decimal TotalDurationMojudi { get => wbipVDuaa3; set => wbipVDuaa3 = value; }
        /// <summary>
        /// GroupIndex 1 puts the end of period group ahead of the start (2) and during (3) groups,
        /// although its ShowIndex is higher.
        /// </summary>
        [ShowIndex(60)]
        [DefaultWidth(80)]
        [Title("مقدار", GroupIndex = 1, GroupHeaderName = "موجودی پایان دوره")]
        [IsChecked]
        [Precistion(false, 0, "Precision")]
        [Filterable(7)]
        [FooterBandValue("(cSumRunning({0}, Data.QtyLastMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyLastMojudi)-cSum({0}, Data.QtyLastMojudi)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyLastMojudi { get => S2hpabPAxP; set => S2hpabPAxP = value; }
        [ShowIndex(61)]
        [DefaultWidth(75)]
        [Title("ارزش ريالی", GroupIndex = 1)]
        [DigitGroup]
        [IsChecked]
        [Filterable(8)]
        public decimal FeeLastMojudi { get => zegpzctNck; set => zegpzctNck = value; }
        [ShowIndex(62)]
        [DefaultWidth(80)]
        [Title("جمع کل", GroupIndex = 1)]
        [DigitGroup]
        [IsChecked]
        [Filterable(9)]
        [FooterBandValue("(cSumRunning({0}, Data.TotalLastMojudi)).ToString(\"N0\")")]
        [HeaderBandValue("(cSumRunning({0}, Data.TotalLastMojudi)-cSum({0}, Data.TotalLastMojudi)).ToString(\"N0\")")]
        public decimal TotalLastMojudi { get => jPRijTd9I2; set => jPRijTd9I2 = value; }

        /// <summary>
        /// All six purchase columns share ShowIndex 118 and GroupIndex 14, and the sale columns
        /// share 119 and 15; GroupHeaderName is set only on the first column of each group and
        /// names the group's shared header.
        /// </summary>
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("کل", GroupIndex = 14, GroupHeaderName = "مقدار خرید")]
        [Filterable(10)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKharid)-cSum({0}, Data.QtyKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyKharid { get => R1Ticco5rX; set => R1Ticco5rX = value; }
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("اولین", GroupIndex = 14)]
        [Filterable(11)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAvalinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinKharid)-cSum({0}, Data.QtyAvalinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyAvalinKharid { get => ETYivEUMIY; set => ETYivEUMIY = value; }
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("آخرین", GroupIndex = 14)]
        [Filterable(12)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAkharinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinKharid)-cSum({0}, Data.QtyAkharinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyAkharinKharid { get => xsXi1q7hgV; set => xsXi1q7hgV = value; }
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("کمترین", GroupIndex = 14)]
        [Filterable(13)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinKharid)-cSum({0}, Data.QtyKamtarinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyKamtarinKharid { get => Acoiq2Wky9; set => Acoiq2Wky9 = value; }
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("بیشترین", GroupIndex = 14)]
        [Filterable(14)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinKharid)-cSum({0}, Data.QtyBishtarinKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyBishtarinKharid { get => rJWiFMVFMe; set => rJWiFMVFMe = value; }
        /// <summary>
        /// Summing an average across rows gives a sum of averages, not an average over all
        /// purchases.
        /// </summary>
        [ShowIndex(118)]
        [DefaultWidth(70)]
        [Title("میانگین", GroupIndex = 14)]
        [Filterable(15)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyMianginKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyMianginKharid)-cSum({0}, Data.QtyMianginKharid)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyMianginKharid { get => OlUiSGbmyy; set => OlUiSGbmyy = value; }

        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("کل", GroupIndex = 15, GroupHeaderName = "مقدار فروش")]
        [Filterable(16)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyForush)-cSum({0}, Data.QtyForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyForush { get => fcVihltj8G; set => fcVihltj8G = value; }
        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("اولین", GroupIndex = 15)]
        [Filterable(17)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAvalinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAvalinForush)-cSum({0}, Data.QtyAvalinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyAvalinForush { get => oSai2kPAhX; set => oSai2kPAhX = value; }
        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("آخرین", GroupIndex = 15)]
        [Filterable(18)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyAkharinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyAkharinForush)-cSum({0}, Data.QtyAkharinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyAkharinForush { get => FUwiUflJda; set => FUwiUflJda = value; }
        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("کمترین", GroupIndex = 15)]
        [Filterable(19)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyKamtarinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyKamtarinForush)-cSum({0}, Data.QtyKamtarinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyKamtarinForush { get => nU1iOjoTj3; set => nU1iOjoTj3 = value; }
        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("بیشترین", GroupIndex = 15)]
        [Filterable(20)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyBishtarinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyBishtarinForush)-cSum({0}, Data.QtyBishtarinForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyBishtarinForush { get => t2uiPVhJV4; set => t2uiPVhJV4 = value; }
        [ShowIndex(119)]
        [DefaultWidth(70)]
        [Title("میانگین", GroupIndex = 15)]
        [Filterable(21)]
        [Precistion(false, 0, "Precision")]
        [FooterBandValue("(cSumRunning({0}, Data.QtyMianginForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        [HeaderBandValue("(cSumRunning({0}, Data.QtyMianginForush)-cSum({0}, Data.QtyMianginForush)).ToString(\"f\"+Max({0},Data.Precision).ToString())")]
        public decimal QtyMianginForush { get => k2Jio7WJkj; set => k2Jio7WJkj = value; }
    }
}
