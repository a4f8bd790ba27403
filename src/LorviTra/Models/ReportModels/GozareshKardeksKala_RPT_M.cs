/*
 * Defines one serializable row of an item ledger report: item identity and prices, account,
 * Bazaryab and Moaref fields, the operation, and quantity, fee and total columns in three groups
 * (GroupIndex 1 to 3). The class holds only auto-properties. Display and calculation are declared
 * in attributes: column order, width, caption, filtering, number formatting, and per-row,
 * aggregate, header-band and footer-band values written as expression strings that refer to the
 * current row as Data. IsVorud and Precision carry Ignore yet drive many of those strings. Header
 * expressions rebuild an opening figure and footer expressions a closing one.
 */
using LorviTra.Attributes;
using LorviTra.Helpers;
using LorviTra.Models.ReportModels;

using System;

namespace LorviTra.Models.ReportModels
{
    /// <summary>
    /// Identifier gives the model a fixed GUID key, and Serializable lets formatters that require
    /// the attribute serialize instances.
    /// </summary>
    [Identifier("E591DD2A-880C-4162-828A-AC2A3B464DD2")]
    [Serializable]
    public class GozareshKardeksKala_RPT_M : Base_RPT_M
    {
        #region property

        /// <summary>
        /// Radif is the only property with OrderIndex, so it is the one sort key declared here:
        /// ascending.
        /// </summary>
        [DefaultWidth(50), OrderIndex(1, SortDirectionE.Ascending), ShowIndex(1), Title("ترتیب ثبت")]
        public long Radif { get; set; }

        [ShowIndex(2), DefaultWidth(100), Title("کد کالا")]
        public string CodeKala { get; set; }

        [ShowIndex(3), DefaultWidth(150), Title("نام کالا")]
        public string NameKala { get; set; }

        [ShowIndex(3), DefaultWidth(150), Title("بارکد کالا")]
        public string BarcodeKala { get; set; }

        [IsChecked, DefaultWidth(130), ShowIndex(4), Title("نام کالا - کد")]
        public string NameKala_Code { get; set; }

        [Title("واحد اصلی"), DefaultWidth(60), ShowIndex(7)]
        public string VahedAsli { get; set; }

        /// <summary>
        /// Precision is hidden from display but builds the quantity format string "f"+Precision.
        /// For example, Precision 3 gives "f3", so 12.5 prints as 12.500. Aggregates use Max of
        /// Precision over the rows, so a band mixing precisions 0 and 3 prints with three decimals.
        /// </summary>
        [Ignore]
        public int Precision { get; set; }

        /// <summary>
        /// CodeVazni and the four FeeForush prices below are shown as stored, with digit grouping
        /// on the prices and no formulas.
        /// </summary>
        [Title("کد وزنی"), DefaultWidth(100), ShowIndex(8)]
        public string CodeVazni { get; set; }

        [Title("مبلغ فروش 1"), DefaultWidth(80), ShowIndex(9), DigitGroup]
        public decimal FeeForush1 { get; set; }

        [Title("مبلغ فروش 2"), DefaultWidth(80), ShowIndex(10), DigitGroup]
        public decimal FeeForush2 { get; set; }

        [Title("مبلغ فروش 3"), DefaultWidth(80), ShowIndex(11), DigitGroup]
        public decimal FeeForush3 { get; set; }

        [Title("مبلغ فروش 4"), DefaultWidth(130), ShowIndex(12), DigitGroup]
        public decimal FeeForush4 { get; set; }

        [Title("درصد پورسانت پیش فرض"), DefaultWidth(60), Precistion(true, 2), ShowIndex(13), Filterable(1)]
        public decimal DarsadPoorsantPishfarz { get; set; }

        [Title("تاثیرپذیر از پورسانت افزایشی"), DefaultWidth(60), ShowIndex(14), Filterable(1)]
        public string TasirpaziriAzPoorsantAfzayeshi { get; set; }

        /// <summary>
        /// The account, Bazaryab and Moaref columns are plain text shown as stored, each with a
        /// name, a code and a combined name-code property.
        /// </summary>
        [Title("نام طرف حساب"), DefaultWidth(170), ShowIndex(15)]
        public string NameTarafHesab { get; set; }

        [Title("کد طرف حساب"), DefaultWidth(130), ShowIndex(16)]
        public string CodeTarafHesab { get; set; }

        [Title("نام و کد طرف حساب"), DefaultWidth(190), ShowIndex(17)]
        public string NameAndCodeTarafHesab { get; set; }

        [Title("کد بازاریاب"), DefaultWidth(90), ShowIndex(12), Filterable(2)]
        public string BazaryabCode { get; set; }

        [Title("نام بازاریاب"), DefaultWidth(120), ShowIndex(13), Filterable(3)]
        public string BazaryabName { get; set; }

        [Title("نام بازاریاب - کد"), DefaultWidth(150), ShowIndex(14)]
        public string BazaryabNameCode { get; set; }
        
        /// <summary>
        /// PoorsantAfzayeshi and DarsadPoorsantAmaliat carry HideZero and Precistion(true, 2) but
        /// no band expressions, so they add nothing to headers or footers.
        /// </summary>
        [Title("پورسانت افزایشی")
           , DefaultWidth(110), ShowIndex(15), Filterable(4)
            , Precistion(true, 2)
            , HideZero]
        public decimal PoorsantAfzayeshi { get; set; }

        [Filterable(5), Title("درصد پورسانت عملیات"), DefaultWidth(110), Precistion(true, 2), HideZero, ShowIndex(15)]
        public decimal DarsadPoorsantAmaliat { get; set; }

        /// <summary>
        /// The header is the running sum minus cSum, with no carried-in term. For example,
        /// cSumRunning 900 and cSum 300 give a header of 600 and a footer of 900. Unlike the
        /// quantity and total bands, no Recent_ value is added.
        /// </summary>
        [ShowIndex(15), Title("پورسانت عملیات - ريال"), DefaultWidth(90), HeaderBandValue("cSumRunning({0},Data.FeePoorsantAmaliat)-cSum({0},Data.FeePoorsantAmaliat)")
            , Filterable(6), HideZero, DigitGroup
            , FooterBandValue("cSumRunning({0}, Data.FeePoorsantAmaliat)")]
        public decimal FeePoorsantAmaliat { get; set; }


        [Title("کد معرف"), DefaultWidth(90), ShowIndex(12), Filterable(2)]
        public string MoarefCode { get; set; }

        [Title("نام معرف"), DefaultWidth(120), ShowIndex(13), Filterable(3)]
        public string MoarefName { get; set; }

        [Title("نام معرف - کد"), DefaultWidth(150), ShowIndex(14)]
        public string MoarefNameCode { get; set; }

        /// <summary>
        /// These band strings fill the caption cells at the left of the carried totals. The header
        /// picks one caption on page 1 and otherwise a caption followed by PageNumber-1, so page 3
        /// shows 2. The footer picks one caption on the last page and otherwise a caption followed
        /// by PageNumber+1, so page 3 shows 4.
        /// </summary>
        [IsDateShamsi, Title("تاریخ عملیات"), DefaultWidth(70), ShowIndex(18),
            FooterBandValue("(IsLastPage?\"جمع کل\":\"نقل به صفحه \"+(PageNumber+1).ToString())"),
            IsChecked, HeaderBandValue("IIF(PageNumber==1,\"مانده از قبل\",\"منقول از صفحه \"+(PageNumber-1).ToString())"), Filterable(7)]
        public string DateAmaliat { get; set; }

        [ShowIndex(19), Title("نوع عملیات"), DefaultWidth(70), IsChecked]
        public string NoeAmaliat { get; set; }

        [Title("شناسه عملیات"), DefaultWidth(60), ShowIndex(20)]
        public string CodeAmaliat { get; set; }

        [ShowIndex(21), IsChecked, Title("نوع گردش"), DefaultWidth(60)]
        public string NoeGardesh { get; set; }

        /// <summary>
        /// IsVorud decides which side a row belongs to. When true, the Vorud columns show their
        /// values and the Khoruj cells are empty strings, and when false the reverse. The
        /// aggregates substitute 0 for the other side, so Avg, Min and Max count those rows as
        /// zeros. Rows with QtyVorud 10 and 0 average 5.
        /// </summary>
        [Ignore]
        public bool IsVorud { get; set; }

        /// <summary>
        /// FormulaValue lists seven strings in this order: per-row, Sum, Avg, Min, Max, First,
        /// Last. {0} is a format placeholder. The header adds Recent_Vorud_Qty to
        /// running-minus-current. For example, running 120, current 30 and Recent_Vorud_Qty 10 give
        /// 100 in the header and 130 in the footer.
        /// </summary>
        [IsChecked,Title("مقدار",GroupHeaderName = "ورود به انبار",GroupIndex = 1), ShowIndex(22), Filterable(8), DefaultWidth(70),
            FormulaValue("(Data.IsVorud?Data.QtyVorud.ToString(\"f\"+Data.Precision.ToString()):\"\")", "Sum({0},Data.IsVorud?Data.QtyVorud:0).ToString(\"f\"+Max({0},Data.Precision).ToString())",
                        "Avg({0},Data.IsVorud?Data.QtyVorud:0).ToString(\"f\"+Max({0},Data.Precision).ToString())", "Min({0},Data.IsVorud?Data.QtyVorud:0).ToString(\"f\"+Max({0},Data.Precision).ToString())",
                        "Max({0},Data.IsVorud?Data.QtyVorud:0).ToString(\"f\"+Max({0},Data.Precision).ToString())", "First({0},(Data.IsVorud?Data.QtyVorud.ToString(\"f\"+Data.Precision.ToString()):\"\"))",
                        "Last({0},(Data.IsVorud?Data.QtyVorud.ToString(\"f\"+Data.Precision.ToString()):\"\"))"
                        , true),
                        HeaderBandValue("(cSumRunning({0}, Data.QtyVorud)-cSum({0}, Data.QtyVorud)+Recent_Vorud_Qty).ToString(\"f\"+Data.Precision.ToString())"), FooterBandValue("(cSumRunning({0}, Data.QtyVorud)+Recent_Vorud_Qty).ToString(\"f\"+Data.Precision.ToString())")]
        public decimal QtyVorud { get; set; }

        /// <summary>
        /// The bands do not sum FeeVorud. They divide the band's TotVorud figure by its QtyVorud
        /// figure, built the same way as those columns' bands. For example, a footer total of
        /// 1,000,000 over quantity 4 shows 250,000. When that quantity is 0 the expression returns
        /// 0 before dividing.
        /// </summary>
        [IsChecked,Title("مبلغ",GroupIndex=1), ShowIndex(23), Filterable(9), DefaultWidth(80)
            , FormulaValue("(Data.IsVorud?Data.FeeVorud.ToString(\"N0\"):\"\")", "Sum({0},Data.IsVorud?Data.FeeVorud:0).ToString(\"N0\")", "Avg({0},Data.IsVorud?Data.FeeVorud:0).ToString(\"N0\")", "Min({0},Data.IsVorud?Data.FeeVorud:0).ToString(\"N0\")", "Max({0},Data.IsVorud?Data.FeeVorud:0).ToString(\"N0\")", "First({0},(Data.IsVorud?Data.FeeVorud.ToString(\"N0\"):\"\"))", "Last({0},(Data.IsVorud?Data.FeeVorud.ToString(\"N0\"):\"\"))", true)
            , HeaderBandValue("((cSumRunning({0}, Data.QtyVorud)-cSum({0}, Data.QtyVorud)+Recent_Vorud_Qty)==0?0:((cSumRunning({0}, Data.TotVorud)-cSum({0}, Data.TotVorud)+Recent_Vorud_Tot)/(cSumRunning({0}, Data.QtyVorud)-cSum({0}, Data.QtyVorud)+Recent_Vorud_Qty))).ToString(\"N0\")"),
              FooterBandValue("((cSumRunning({0}, Data.QtyVorud)+Recent_Vorud_Qty)==0?0:((cSumRunning({0}, Data.TotVorud)+Recent_Vorud_Tot)/(cSumRunning({0}, Data.QtyVorud)+Recent_Vorud_Qty))).ToString(\"N0\")")]
        public decimal FeeVorud { get; set; }

        /// <summary>
        /// The total bands add Recent_Vorud_Tot in the same running-minus-current pattern as
        /// QtyVorud, formatted "N0" with no decimals.
        /// </summary>
        [IsChecked,Title("جمع کل",GroupIndex = 1), ShowIndex(24), Filterable(10), DefaultWidth(90)
            , FormulaValue("(Data.IsVorud?Data.TotVorud.ToString(\"N0\"):\"\")", "Sum({0},Data.IsVorud?Data.TotVorud:0).ToString(\"N0\")", "Avg({0},Data.IsVorud?Data.TotVorud:0).ToString(\"N0\")", "Min({0},Data.IsVorud?Data.TotVorud:0).ToString(\"N0\")", "Max({0},Data.IsVorud?Data.TotVorud:0).ToString(\"N0\")", "First({0},(Data.IsVorud?Data.TotVorud.ToString(\"N0\"):\"\"))", "Last({0},(Data.IsVorud?Data.TotVorud.ToString(\"N0\"):\"\"))", true), HeaderBandValue("(cSumRunning({0}, Data.TotVorud)-cSum({0}, Data.TotVorud)+Recent_Vorud_Tot).ToString(\"N0\")")
        , FooterBandValue("(cSumRunning({0}, Data.TotVorud)+Recent_Vorud_Tot).ToString(\"N0\")")]
        public decimal TotVorud { get; set; }

        /// <summary>
        /// This mirrors QtyVorud with the condition negated (!Data.IsVorud) and Recent_Khoruj_Qty
        /// as the carried-in term. Changes to one side usually need the same change on the other.
        /// </summary>
        [ShowIndex(25), Filterable(11), DefaultWidth(70), IsChecked,Title("مقدار",GroupHeaderName = "خروج از انبار",GroupIndex = 2)
            , FormulaValue("(!Data.IsVorud?Data.QtyKhoruj.ToString(\"f\"+Data.Precision.ToString()):\"\")", "Sum({0},!Data.IsVorud?Data.QtyKhoruj:0).ToString(\"f\"+Max({0},Data.Precision).ToString())",
                "Avg({0},!Data.IsVorud?Data.QtyKhoruj:0).ToString(\"f\"+Max({0},Data.Precision).ToString())", "Min({0},!Data.IsVorud?Data.QtyKhoruj:0).ToString(\"f\"+Max({0},Data.Precision).ToString())",
                "Max({0},!Data.IsVorud?Data.QtyKhoruj:0).ToString(\"f\"+Max({0},Data.Precision).ToString())", "First({0},(!Data.IsVorud?Data.QtyKhoruj.ToString(\"f\"+Data.Precision.ToString()):\"\"))",
                "Last({0},(!Data.IsVorud?Data.QtyKhoruj.ToString(\"f\"+Data.Precision.ToString()):\"\"))"
                , true)
            , HeaderBandValue("(cSumRunning({0}, Data.QtyKhoruj)-cSum({0}, Data.QtyKhoruj)+Recent_Khoruj_Qty).ToString(\"f\"+Data.Precision.ToString())"),
            FooterBandValue("(cSumRunning({0}, Data.QtyKhoruj)+Recent_Khoruj_Qty).ToString(\"f\"+Data.Precision.ToString())")]
        public decimal QtyKhoruj { get; set; }

        /// <summary>
        /// This is a weighted average like FeeVorud: TotKhoruj band figure over QtyKhoruj band
        /// figure, returning 0 when that quantity is 0.
        /// </summary>
        [ShowIndex(26), Filterable(12), IsChecked,Title("مبلغ",GroupIndex = 2), DefaultWidth(80)
            , FormulaValue("(!Data.IsVorud?Data.FeeKhoruj.ToString(\"N0\"):\"\")", "Sum({0},!Data.IsVorud?Data.FeeKhoruj:0).ToString(\"N0\")", "Avg({0},!Data.IsVorud?Data.FeeKhoruj:0).ToString(\"N0\")", "Min({0},!Data.IsVorud?Data.FeeKhoruj:0).ToString(\"N0\")", "Max({0},!Data.IsVorud?Data.FeeKhoruj:0).ToString(\"N0\")", "First({0},(!Data.IsVorud?Data.FeeKhoruj.ToString(\"N0\"):\"\"))", "Last({0},(!Data.IsVorud?Data.FeeKhoruj.ToString(\"N0\"):\"\"))", true)
            , HeaderBandValue("((cSumRunning({0}, Data.QtyKhoruj)-cSum({0}, Data.QtyKhoruj)+Recent_Khoruj_Qty)==0?0:((cSumRunning({0}, Data.TotKhoruj)-cSum({0}, Data.TotKhoruj)+Recent_Khoruj_Tot)/(cSumRunning({0}, Data.QtyKhoruj)-cSum({0}, Data.QtyKhoruj)+Recent_Khoruj_Qty))).ToString(\"N0\")"),
            FooterBandValue("((cSumRunning({0}, Data.QtyKhoruj)+Recent_Khoruj_Qty)==0?0:((cSumRunning({0}, Data.TotKhoruj)+Recent_Khoruj_Tot)/(cSumRunning({0}, Data.QtyKhoruj)+Recent_Khoruj_Qty))).ToString(\"N0\")")]
        public decimal FeeKhoruj { get; set; }

        /// <summary>
        /// Running-minus-current plus Recent_Khoruj_Tot in the header, and running plus
        /// Recent_Khoruj_Tot in the footer.
        /// </summary>
        [ShowIndex(27), Filterable(13), IsChecked,Title("جمع کل",GroupIndex = 2), DefaultWidth(90)
            , FormulaValue("(!Data.IsVorud?Data.TotKhoruj.ToString(\"N0\"):\"\")", "Sum({0},!Data.IsVorud?Data.TotKhoruj:0).ToString(\"N0\")", "Avg({0},!Data.IsVorud?Data.TotKhoruj:0).ToString(\"N0\")", "Min({0},!Data.IsVorud?Data.TotKhoruj:0).ToString(\"N0\")", "Max({0},!Data.IsVorud?Data.TotKhoruj:0).ToString(\"N0\")", "First({0},(!Data.IsVorud?Data.TotKhoruj.ToString(\"N0\"):\"\"))", "Last({0},(!Data.IsVorud?Data.TotKhoruj.ToString(\"N0\"):\"\"))", true), HeaderBandValue("(cSumRunning({0}, Data.TotKhoruj)-cSum({0}, Data.TotKhoruj)+Recent_Khoruj_Tot).ToString(\"N0\")"),
        FooterBandValue("(cSumRunning({0}, Data.TotKhoruj)+Recent_Khoruj_Tot).ToString(\"N0\")")]
        public decimal TotKhoruj { get; set; }

        /// <summary>
        /// The per-row value has no IsVorud condition, so every row shows its balance. The header
        /// undoes the first row to reach the balance before it: first QtyMojudi minus first
        /// QtyVorud plus first QtyKhoruj. For example, 50 - 0 + 5 gives 55. The footer takes the
        /// last running QtyMojudi.
        /// </summary>
        [ShowIndex(28), IsChecked, Title("مقدار", GroupHeaderName = "موجودی انبار", GroupIndex = 3), DefaultWidth(100)
            , FormulaValue("(Data.QtyMojudi.ToString(\"f\"+Data.Precision.ToString()))", "Sum({0},Data.QtyMojudi).ToString(\"f\"+Max({0},Data.Precision).ToString())",
                "Avg({0},Data.QtyMojudi).ToString(\"f\"+Max({0},Data.Precision).ToString())", "Min({0},Data.QtyMojudi).ToString(\"f\"+Max({0},Data.Precision).ToString())",
                "Max({0},Data.QtyMojudi).ToString(\"f\"+Max({0},Data.Precision).ToString())", "First({0},(Data.QtyMojudi.ToString(\"f\"+Data.Precision.ToString())))",
                "Last({0},(Data.QtyMojudi.ToString(\"f\"+Data.Precision.ToString())))"
                , true)
            , HeaderBandValue("(decimal.Parse(cFirst({0}, Data.QtyMojudi).ToString())-decimal.Parse(cFirst({0}, Data.QtyVorud).ToString())+decimal.Parse(cFirst({0}, Data.QtyKhoruj).ToString())).ToString(\"f\"+Data.Precision.ToString())"),
            FooterBandValue("(decimal.Parse(cLastRunning({0}, Data.QtyMojudi).ToString()).ToString(\"f\"+Data.Precision.ToString()))")]
        public decimal QtyMojudi { get; set; }

        /// <summary>
        /// There is no FormulaValue, so each row shows the stored FeeMojudi with digit grouping.
        /// The header divides the opening total (first TotMojudi - TotVorud + TotKhoruj) by the
        /// opening quantity built as for QtyMojudi, and returns 0 when that quantity is 0. The
        /// footer is the last running FeeMojudi.
        /// </summary>
        [ShowIndex(29), IsChecked, Title("مبلغ", GroupIndex = 3), DefaultWidth(100), DigitGroup
            , FooterBandValue("decimal.Parse(cLastRunning({0}, Data.FeeMojudi).ToString())"), HeaderBandValue("((decimal.Parse(cFirst({0}, Data.QtyMojudi).ToString())-decimal.Parse(cFirst({0}, Data.QtyVorud).ToString())+decimal.Parse(cFirst({0}, Data.QtyKhoruj).ToString())==0)?0:((decimal.Parse(cFirst({0}, Data.TotMojudi).ToString())-decimal.Parse(cFirst({0}, Data.TotVorud).ToString())+decimal.Parse(cFirst({0}, Data.TotKhoruj).ToString()))/(decimal.Parse(cFirst({0}, Data.QtyMojudi).ToString())-decimal.Parse(cFirst({0}, Data.QtyVorud).ToString())+decimal.Parse(cFirst({0}, Data.QtyKhoruj).ToString()))))")]
        public decimal FeeMojudi { get; set; }

        /// <summary>
        /// The header rebuilds the total before the first row: for example, first TotMojudi
        /// 800,000, TotVorud 200,000 and TotKhoruj 0 give 600,000. The footer is the last running
        /// TotMojudi.
        /// </summary>
        [ShowIndex(30), IsChecked, Title("جمع کل", GroupIndex = 3), DefaultWidth(100), DigitGroup
            , FooterBandValue("cLastRunning({0}, Data.TotMojudi)"), HeaderBandValue("(decimal.Parse(cFirst({0}, Data.TotMojudi).ToString())-decimal.Parse(cFirst({0}, Data.TotVorud).ToString())+decimal.Parse(cFirst({0}, Data.TotKhoruj).ToString()))")]
        public decimal TotMojudi { get; set; }

        [ShowIndex(31), Filterable(14), DefaultWidth(80), Title("ارزش ریالی"), DigitGroup]
        public decimal ArzeshRiali { get; set; }

        /// <summary>
        /// FeeKhalesAmaliat is multiplied by the row's quantity in TotKhalesAmaliat and
        /// SudKhalesAmaliat, so changing its meaning changes both columns.
        /// </summary>
        [ShowIndex(31), Filterable(14), DefaultWidth(80), DigitGroup, Title("فی خالص عملیات")]
        public decimal FeeKhalesAmaliat { get; set; }

        /// <summary>
        /// The row value is recomputed from fee times the quantity of the row's side, not read from
        /// the stored TotKhalesAmaliat. For example, FeeKhalesAmaliat 12,000 on an outgoing row
        /// with QtyKhoruj 3 gives 36,000. The per-row string has no "N0", only the aggregates do.
        /// The footer is a running sum, and there is no header band.
        /// </summary>
        [ShowIndex(32), DigitGroup,DefaultWidth(90), Filterable(15), Title("جمع خالص عملیات")
            , FormulaValue("((Data.IsVorud?(Data.FeeKhalesAmaliat*Data.QtyVorud):(Data.FeeKhalesAmaliat*Data.QtyKhoruj)))", "Sum({0},Data.IsVorud?(Data.FeeKhalesAmaliat*Data.QtyVorud):(Data.FeeKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\")", "Avg({0},Data.IsVorud?(Data.FeeKhalesAmaliat*Data.QtyVorud):(Data.FeeKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\")", "Min({0},Data.IsVorud?(Data.FeeKhalesAmaliat*Data.QtyVorud):(Data.FeeKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\")", "Max({0},Data.IsVorud?(Data.FeeKhalesAmaliat*Data.QtyVorud):(Data.FeeKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\")", "First({0},(Data.IsVorud?(Data.FeeKhalesAmaliat*Data.QtyVorud):(Data.FeeKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\"))", "Last({0},(Data.IsVorud?(Data.FeeKhalesAmaliat*Data.QtyVorud):(Data.FeeKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\"))"
                    , true)
            , FooterBandValue("decimal.Parse(cSumRunning({0}, (Data.IsVorud?(Data.FeeKhalesAmaliat*Data.QtyVorud):(Data.FeeKhalesAmaliat*Data.QtyKhoruj))).ToString())")]
        public decimal TotKhalesAmaliat { get; set; }

        [ShowIndex(33), DefaultWidth(80), Filterable(16), DigitGroup, Title("فی ناخالص عملیات")]
        public decimal FeeNaKhalesAmaliat { get; set; }

        /// <summary>
        /// Same construction as TotKhalesAmaliat using FeeNaKhalesAmaliat, again ignoring the
        /// stored property for the row value.
        /// </summary>
        [ShowIndex(34), DefaultWidth(90), Filterable(17), DigitGroup
            , Title("جمع ناخالص عملیات")
            , FormulaValue("((Data.IsVorud?(Data.FeeNaKhalesAmaliat*Data.QtyVorud):(Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)))", "Sum({0},Data.IsVorud?(Data.FeeNaKhalesAmaliat*Data.QtyVorud):(Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\")", "Avg({0},Data.IsVorud?(Data.FeeNaKhalesAmaliat*Data.QtyVorud):(Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\")", "Min({0},Data.IsVorud?(Data.FeeNaKhalesAmaliat*Data.QtyVorud):(Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\")", "Max({0},Data.IsVorud?(Data.FeeNaKhalesAmaliat*Data.QtyVorud):(Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\")", "First({0},(Data.IsVorud?(Data.FeeNaKhalesAmaliat*Data.QtyVorud):(Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\"))", "Last({0},(Data.IsVorud?(Data.FeeNaKhalesAmaliat*Data.QtyVorud):(Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)).ToString(\"N0\"))"
                     , true)
            , FooterBandValue("decimal.Parse(cSumRunning({0}, (Data.IsVorud?(Data.FeeNaKhalesAmaliat*Data.QtyVorud):(Data.FeeNaKhalesAmaliat*Data.QtyKhoruj))).ToString())")]
        public decimal TotNaKhalesAmaliat { get; set; }

        /// <summary>
        /// The row value is fee times quantity minus the side's total. For example,
        /// FeeKhalesAmaliat 12,000, QtyKhoruj 3 and TotKhoruj 30,000 give 6,000, and a lower fee
        /// gives a negative figure. The header and footer follow the running-minus-current pattern
        /// with Recent_Sud_Khales added.
        /// </summary>
        [Title("سود خالص عملیات"), ShowIndex(35), Filterable(18), Precistion(true, 0)
            , FormulaValue("(Data.IsVorud?((Data.FeeKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj))"
            , "Sum({0},Data.IsVorud?((Data.FeeKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\")"
            , "Avg({0},Data.IsVorud?((Data.FeeKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\")"
            , "Min({0},Data.IsVorud?((Data.FeeKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\")"
            , "Max({0},Data.IsVorud?((Data.FeeKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\")"
            , "First({0},(Data.IsVorud?((Data.FeeKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\"))"
            , "Last({0},(Data.IsVorud?((Data.FeeKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\"))"
            ,true)
            , HeaderBandValue("(cSumRunning({0}, (Data.IsVorud?((Data.FeeKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)))-cSum({0}, (Data.IsVorud?((Data.FeeKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)))+Recent_Sud_Khales)")
            , FooterBandValue("(cSumRunning({0}, (Data.IsVorud?((Data.FeeKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)))+Recent_Sud_Khales)")
            , DigitGroup, DefaultWidth(90)]
        public decimal SudKhalesAmaliat { get; set; }

        /// <summary>
        /// This mirrors SudKhalesAmaliat with FeeNaKhalesAmaliat and Recent_Sud_NaKhales. Each pair
        /// of expressions must stay in step, since the header, footer and aggregates repeat the row
        /// expression verbatim.
        /// </summary>
        [Title("سود ناخالص عملیات"), Filterable(19), Precistion(true, 0), 
        FormulaValue("(Data.IsVorud?((Data.FeeNaKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj))"
            , "Sum({0},Data.IsVorud?((Data.FeeNaKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\")"
            , "Avg({0},Data.IsVorud?((Data.FeeNaKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\")"
            , "Min({0},Data.IsVorud?((Data.FeeNaKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\")"
            , "Max({0},Data.IsVorud?((Data.FeeNaKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\")"
            , "First({0},(Data.IsVorud?((Data.FeeNaKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\"))"
            , "Last({0},(Data.IsVorud?((Data.FeeNaKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)).ToString(\"N0\"))"
            ,true)
            , HeaderBandValue("(cSumRunning({0}, (Data.IsVorud?((Data.FeeNaKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)))-cSum({0}, (Data.IsVorud?((Data.FeeNaKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)))+Recent_Sud_NaKhales)")
            , FooterBandValue("(cSumRunning({0}, (Data.IsVorud?((Data.FeeNaKhalesAmaliat*Data.QtyVorud)-Data.TotVorud):((Data.FeeNaKhalesAmaliat*Data.QtyKhoruj)-Data.TotKhoruj)))+Recent_Sud_NaKhales)")
            , ShowIndex(36), DigitGroup, DefaultWidth(90)]
        public decimal SudNaKhalesAmaliat { get; set; }

        /// <summary>
        /// Sharh, MyTozihat, Tozihat and PlakMashin are free-text columns shown as stored, with no
        /// formulas or band values.
        /// </summary>
        [Title("شرح"), ShowIndex(37), Filterable(37), DefaultWidth(240)]
        public string Sharh { get; set; }

        [Title("یادداشت"), ShowIndex(38), Filterable(38), DefaultWidth(240)]
        public string MyTozihat { get; set; }

        [Title("توضیحات"), ShowIndex(39), Filterable(39), DefaultWidth(240)]
        public string Tozihat { get; set; }

        [Title("پلاک ماشین"), ShowIndex(40), Filterable(39), DefaultWidth(100)]
        public string PlakMashin { get; set; }
        #endregion

        /// <summary>
        /// The body is empty, so a new row starts with null strings, zero numbers and IsVorud
        /// false.
        /// </summary>
        public GozareshKardeksKala_RPT_M()
        {
        }
    }
}
