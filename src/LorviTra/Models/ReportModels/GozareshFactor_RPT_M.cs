/*
 * Describes one row of an invoice report as a class derived from Base_RPT_M, with the layout held
 * in attributes rather than code. Each property except ID has a Title and a ShowIndex. A few
 * properties add a default width, a check mark, a sort rank or a footer sum.
 */
using LorviTra.Attributes;

namespace LorviTra.Models.ReportModels
{
    public class GozareshFactor_RPT_M : Base_RPT_M
    {
        /// <summary>
        /// ID is the only property marked Ignore and the only one with no Title or ShowIndex.
        /// </summary>
        [Ignore]
        public long ID { get; set; }

        /// <summary>
        /// Four properties carry OrderIndex, all Ascending, with ranks 1 to 4: DateShamsi, then
        /// ShomarehFactor, TarafHesabWithCode and MablaghGhabelePardakht. So the sort order differs
        /// from the ShowIndex order, where ShomarehFactor comes first.
        /// </summary>
        [DefaultWidth(110)]
        [OrderIndex(2, SortDirectionE.Ascending)]
        [Title("شماره فاکتور")]
        [IsChecked]
        [ShowIndex(1)]
        public string ShomarehFactor { get; set; }

        [ShowIndex(2)]
        [Title("سريال")]
        public long Serial { get; set; }


        [DefaultWidth(150)]
        [IsChecked]
        [Title("تاریخ فاکتور")]
        [ShowIndex(3)]
        [OrderIndex(1, SortDirectionE.Ascending)]
        public string DateShamsi { get; set; }


        [Title("طرف حساب")]
        [ShowIndex(4)]
        public string TarafHesab { get; set; }

        [Title("کد طرف حساب")]
        [ShowIndex(5)]
        public string CodeTarafHesab { get; set; }

        /// <summary>
        /// At 300 this is the widest of the four DefaultWidth values (110, 150, 300, 200).
        /// </summary>
        [IsChecked]
        [Title("طرف حساب - کد")]
        [DefaultWidth(300)]
        [OrderIndex(3, SortDirectionE.Ascending)]
        [ShowIndex(6)]
        public string TarafHesabWithCode { get; set; }

        [ShowIndex(7)]
        [Title("تلفن طرف حساب")]
        public string TelTarafHesab { get; set; }

        [ShowIndex(8)]
        [Title("بازاریاب")]
        public string Bazaryab { get; set; }

        [Title("کد بازاریاب")]
        [ShowIndex(9)]
        public string CodeBazaryab { get; set; }

        [Title("بازاریاب - کد")]
        [ShowIndex(10)]
        public string BazaryabWithCode { get; set; }

        [Title("معرف")]
        [ShowIndex(8)]
        public string Moaref { get; set; }

        [ShowIndex(9)]
        [Title("کد معرف")]
        public string CodeMoaref { get; set; }

        [Title("معرف - کد")]
        [ShowIndex(10)]
        public string MoarefWithCode { get; set; }

        [ShowIndex(11)]
        [Title("تلفن بازاریاب")]
        public string TelBazaryab { get; set; }


        /// <summary>
        /// Each FooterBandValue string keeps a {0} placeholder and names its own property after
        /// Data. Five decimal properties carry one.
        /// </summary>
        [ShowIndex(12)]
        [Title("کرایه حمل")]
        [FooterBandValue("Sum({0}, Data.KarayehHaml)")]
        public decimal KarayehHaml { get; set; }
        [ShowIndex(13)]
        [Title("درصد تخفیف فاکتور")]
        public decimal DarsadTakhfif { get; set; }
        [Title("درصد مالیات فاکتور")]
        [ShowIndex(14)]
        public decimal DarsadMaliat { get; set; }
        [ShowIndex(15)]
        [Title("درصد عوارض فاکتور")]
        public decimal DarsadAvarez { get; set; }
        [ShowIndex(16)]
        [FooterBandValue("Sum({0}, Data.FeeTakhfif)")]
        [Title("مبلغ تخفیف فاکتور")]
        public decimal FeeTakhfif { get; set; }
        [FooterBandValue("Sum({0}, Data.FeeMaliat)")]
        [Title("مبلغ مالیات فاکتور")]
        [ShowIndex(17)]
        public decimal FeeMaliat { get; set; }
        [ShowIndex(18)]
        [Title("مبلغ عوارض فاکتور")]
        [FooterBandValue("Sum({0}, Data.FeeAvarez)")]
        public decimal FeeAvarez { get; set; }
        /// <summary>
        /// This is the only property that also has DigitGroup, and it carries every layout
        /// attribute used in the class.
        /// </summary>
        [Title("مبلغ قابل پرداخت")]
        [ShowIndex(19)]
        [IsChecked]
        [OrderIndex(4, SortDirectionE.Ascending)]
        [DefaultWidth(200)]
        [FooterBandValue("Sum({0}, Data.MablaghGhabelePardakht)")]
        [DigitGroup]
        public decimal MablaghGhabelePardakht { get; set; }

        [ShowIndex(20)]
        [Title("پلاک ماشین")]
        public string Plak { get; set; }
    }
}
