/*
 * Describes one row of an account ledger report; each public property is a report column, and its
 * attributes set the column title, width, display position, filter slot and number formatting. The
 * debit, credit, balance and debit/credit-indicator columns carry report-expression strings that
 * build a running balance. That balance starts from the opening totals SumBedehiGhabli and
 * SumBestaniGhabli and adds each row's amounts in order. Page header and footer expressions carry
 * that balance from one page to the next. Because the balance is cumulative, the row order set on
 * Radif determines every balance shown.
 */
using LorviTra.Attributes;
using System;

namespace LorviTra.Models.ReportModels
{
    [Serializable]
    [Identifier("24157675-7524-4EAE-9FA2-EA49723B77A9")]
    public class GozareshKardeksHesab_RPT_M : Base_RPT_M
    {
        /// <summary>
        /// Radif is the only property with OrderIndex, so rows sort ascending by it. The
        /// running-sum expressions on Bedehkar, Bestankar, Mandeh and Tashkhis accumulate in this
        /// order.
        /// </summary>
        [ShowIndex(1)]
        [Title("ترتیب ثبت")]
        [DefaultWidth(70)]
        [OrderIndex(1, SortDirectionE.Ascending)]
        public int Radif { get; set; }

        [Title("کد حساب")]
        [DefaultWidth(110)]
        [ShowIndex(2)]
        public string CodeHesab { get; set; }

        [Title("نام حساب")]
        [DefaultWidth(110)]
        [ShowIndex(3)]
        public string NameHesab { get; set; }

        [Title("نام حساب - کد")]
        [DefaultWidth(110)]
        [ShowIndex(4)]
        public string NameHesab_Code { get; set; }

        [Title("نام کامل حساب")]
        [DefaultWidth(110)]
        [ShowIndex(5)]
        public string FullHesabName { get; set; }

        [Title("نام کامل حساب - کد")]
        [DefaultWidth(110)]
        [ShowIndex(6)]
        public string FullHesabName_Code { get; set; }

        [Title("تلفن")]
        [DefaultWidth(110)]
        [ShowIndex(7)]
        public string Tel { get; set; }

        [Title("آدرس")]
        [DefaultWidth(110)]
        [ShowIndex(8)]
        public string Address { get; set; }

        /// <summary>
        /// Uses the same display position (8) as Address.
        /// </summary>
        [Title("تعداد سهم")]
        [DefaultWidth(110)]
        [ShowIndex(8)]
        public decimal Sahm { get; set; }

        /// <summary>
        /// DateShamsi is kept as a string, so it is filtered and displayed as text rather than as a
        /// date value.
        /// </summary>
        [Title("تاریخ")]
        [DefaultWidth(80)]
        [ShowIndex(9)]
        [Filterable(1)]
        [IsChecked]
        public string DateShamsi { get; set; }

        [Title("شماره سند")]
        [DefaultWidth(80)]
        [ShowIndex(10)]
        [Filterable(2)]
        [IsChecked]
        public string ShomarehSanad { get; set; }

        [Title("شناسه سند")]
        [DefaultWidth(80)]
        [ShowIndex(11)]
        [Filterable(3)]
        public string Code { get; set; }
        /// <summary>
        /// کد بازاریاب سند
        /// </summary>
        [Title("کد بازاریاب")]
        [DefaultWidth(90)]
        [ShowIndex(12)]
        [Filterable(4)]
        public string BazaryabCode { get; set; }
        /// <summary>
        /// نام بازاریاب سند
        /// </summary>
        [Title("نام بازاریاب")]
        [DefaultWidth(120)]
        [ShowIndex(13)]
        [Filterable(5)]
        public string BazaryabName { get; set; }
        /// <summary>
        /// نام بازاریاب- کد سند
        /// </summary>
        [Title("نام بازاریاب - کد")]
        [DefaultWidth(150)]
        [ShowIndex(14)]
        public string BazaryabNameCode { get; set; }

        /// <summary>
        /// Uses two fixed decimal places, and HideZero applies to zero values. PoorsantAfzayeshi
        /// has no header or footer expression, unlike FeePoorsantAmaliat.
        /// </summary>
        [Title("پورسانت افزایشی")]
        [DefaultWidth(110)]
        [ShowIndex(15)]
        [Precistion(true, 2, "")]
        [HideZero]
        public decimal PoorsantAfzayeshi { get; set; }

        [Title("درصد پورسانت عملیات")]
        [DefaultWidth(110)]
        [ShowIndex(15)]
        [Filterable(6)]
        [Precistion(true, 2, "")]
        [HideZero]
        public decimal DarsadPoorsantAmaliat { get; set; }

        /// <summary>
        /// The footer shows the running total of this column. The header uses the same running
        /// total minus cSum of the column, the value before the current band's rows, so the header
        /// shows the amount carried in.
        /// </summary>
        [Title("پورسانت عملیات - ريال")]
        [DefaultWidth(90)]
        [ShowIndex(15)]
        [Filterable(7)]
        [FooterBandValue("cSumRunning({0}, Data.FeePoorsantAmaliat)")]
        [HeaderBandValue("cSumRunning({0},Data.FeePoorsantAmaliat)-cSum({0},Data.FeePoorsantAmaliat)")]
        [HideZero]
        [DigitGroup]
        public decimal FeePoorsantAmaliat { get; set; }

        /// <summary>
        /// کد کالای سند حسابداری
        /// </summary>
        [Title("کد کالا")]
        [DefaultWidth(100)]
        [ShowIndex(15)]
        [Filterable(7)]
        public string CodeKala { get; set; }
        /// <summary>
        /// نام کالای سند حسابداری
        /// </summary>
        [Title("نام کالا")]
        [DefaultWidth(150)]
        [ShowIndex(15)]
        [Filterable(7)]
        public string NameKala { get; set; }
        [Title("بارکد کالا")]
        [DefaultWidth(100)]
        [ShowIndex(15)]
        [Filterable(7)]
        public string BarcodeKala { get; set; }
        /// <summary>
        /// Declares ShowIndex 8, so it sits with the account columns rather than the other item
        /// columns at position 15.
        /// </summary>
        [Title("کد وزنی کالا")]
        [DefaultWidth(100)]
        [ShowIndex(8)]
        [Filterable(7)]
        public string CodeVazni { get; set; }
        /// <summary>
        /// شرح سند حسابداری
        /// </summary>
        [Title("شرح")]
        [DefaultWidth(240)]
        [ShowIndex(15)]
        [Filterable(8)]
        [HeaderBandValue("IIF(PageNumber==1,\"مانده از قبل\",\"منقول از صفحه \"+(PageNumber-1).ToString())")]
        [FooterBandValue("(IsLastPage?\"جمع کل\":\"نقل به صفحه \"+(PageNumber+1).ToString())")]
        [IsChecked]
        public string Sharh { get; set; }

        /// <summary>
        /// MyTozihat and Tozihat share filter slot 9 with Qty_Vahed.
        /// </summary>
        [Title("یادداشت")]
        [DefaultWidth(150)]
        [ShowIndex(15)]
        [Filterable(9)]
        public string MyTozihat { get; set; }

        [Title("توضیحات")]
        [DefaultWidth(150)]
        [ShowIndex(15)]
        [Filterable(9)]
        public string Tozihat { get; set; }
        /// <summary>
        /// مقدار-واحد
        /// </summary>
        [Title("مقدار-واحد")]
        [DefaultWidth(100)]
        [ShowIndex(16)]
        [Filterable(9)]
        public string Qty_Vahed { get; set; }

        /// <summary>
        /// The Precistion attribute names the QtyPrecistion property instead of giving a fixed
        /// digit count, so the displayed decimals can differ from row to row.
        /// </summary>
        [Title("مقدار")]
        [DefaultWidth(70)]
        [ShowIndex(17)]
        [Filterable(10)]
        [Precistion(false, 0, "QtyPrecistion")]
        public decimal Qty { get; set; }

        [Title("واحد")]
        [DefaultWidth(80)]
        [ShowIndex(18)]
        [Filterable(11)]
        public string Vahed { get; set; }


        /// <summary>
        /// The footer uses a plain Sum of the unit price rather than a running sum, so the header
        /// has no carried-over value for this column.
        /// </summary>
        [Title("فی")]
        [DefaultWidth(100)]
        [ShowIndex(19)]
        [Filterable(12)]
        [DigitGroup]
        [FooterBandValue("Sum({0}, Data.Fee)")]
        public decimal Fee { get; set; }

        /// <summary>
        /// The footer adds the opening debit total SumBedehiGhabli to the running debit sum. The
        /// header subtracts the current band's cSum, so page N's header equals page N−1's footer.
        /// </summary>
        [Title("بدهکار")]
        [DefaultWidth(90)]
        [ShowIndex(20)]
        [Filterable(13)]
        [DigitGroup]
        [HideZero]
        [IsChecked]
        [FooterBandValue("cSumRunning({0}, Data.Bedehkar)+SumBedehiGhabli")]
        [HeaderBandValue("cSumRunning({0},Data.Bedehkar)-cSum({0},Data.Bedehkar)+SumBedehiGhabli")]
        public decimal Bedehkar { get; set; }

        /// <summary>
        /// Mirrors Bedehkar, using Bestankar and the opening credit total SumBestaniGhabli.
        /// </summary>
        [Title("بستانکار")]
        [DefaultWidth(90)]
        [ShowIndex(21)]
        [Filterable(14)]
        [DigitGroup]
        [HideZero]
        [IsChecked]
        [FooterBandValue("cSumRunning({0}, Data.Bestankar)+SumBestaniGhabli")]
        [HeaderBandValue("cSumRunning({0},Data.Bestankar)-cSum({0},Data.Bestankar)+SumBestaniGhabli")]
        public decimal Bestankar { get; set; }

        /// <summary>
        /// The per-row balance is the absolute value of (running debits + opening debits) −
        /// (running credits + opening credits). Example: opening debit 500, opening credit 200,
        /// running debits 300, running credits 900 gives 800 − 1100 = −300, shown as 300. The Sum,
        /// Avg, Min, Max, First and Last variants wrap that per-row expression. The header is the
        /// same balance computed from the totals before the current band.
        /// </summary>
        [Title("مانده")]
        [DefaultWidth(90)]
        [ShowIndex(22)]
        [DigitGroup]
        [FormulaValue("Abs(SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli))",
            "Sum({0},Abs(SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli)))",
            "Avg({0},Abs(SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli)))",
            "Min({0},Abs(SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli)))",
            "Max({0},Abs(SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli)))",
            "First({0},Abs(SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli)))",
            "Last({0},Abs(SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli)))",
            false)]
        [FooterBandValue("Abs(cSumRunning({0}, Data.Bedehkar)+SumBedehiGhabli-(cSumRunning({0}, Data.Bestankar)+SumBestaniGhabli))")]
        [HeaderBandValue("Abs((cSumRunning({0},Data.Bedehkar)-cSum({0},Data.Bedehkar)+SumBedehiGhabli)-(cSumRunning({0},Data.Bestankar)-cSum({0},Data.Bestankar)+SumBestaniGhabli))")]
        [IsChecked]
        public decimal Mandeh { get; set; }

        /// <summary>
        /// Uses the same signed difference as Mandeh and returns one label when it is positive,
        /// another when it is negative, and "--" when it is zero. In the Mandeh example, −300 takes
        /// the negative label. The Sum, Avg, Min and Max expressions are null because the value is
        /// text.
        /// </summary>
        [Title("تشخیص")]
        [DefaultWidth(60)]
        [ShowIndex(23)]
        [FormulaValue("(SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli))>0?\"بد\":(SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli))<0?\"بس\":\"--\"",
            null,
            null,
            null,
            null,
            "First({0},SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli))>0?\"بد\":(SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli))<0?\"بس\":\"--\"",
            "Last({0},SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli))>0?\"بد\":(SumRunning({0},Data.Bedehkar)+SumBedehiGhabli-(SumRunning({0},Data.Bestankar)+SumBestaniGhabli))<0?\"بس\":\"--\"",
            true)]
        [FooterBandValue("(cSumRunning({0}, Data.Bedehkar)+SumBedehiGhabli-(cSumRunning({0}, Data.Bestankar)+SumBestaniGhabli))>0?\"بد\":(cSumRunning({0}, Data.Bedehkar)+SumBedehiGhabli-(cSumRunning({0}, Data.Bestankar)+SumBestaniGhabli))<0?\"بس\":\"--\"")]
        [HeaderBandValue("(cSumRunning({0},Data.Bedehkar)+SumBedehiGhabli-cSum({0},Data.Bedehkar)-(cSumRunning({0},Data.Bestankar)+SumBestaniGhabli-cSum({0},Data.Bestankar)))>0?\"بد\":((cSumRunning({0},Data.Bedehkar)+SumBedehiGhabli-cSum({0},Data.Bedehkar)-(cSumRunning({0},Data.Bestankar)+SumBestaniGhabli-cSum({0},Data.Bestankar))))<0?\"بس\":\"--\"")]
        [IsChecked]
        public string Tashkhis { get; set; }

        /// <summary>
        /// Marked Ignore, so it is not a column. It holds the decimal count that Qty's Precistion
        /// attribute refers to by name.
        /// </summary>
        [Ignore]
        public int QtyPrecistion { get; set; }
    }
}
