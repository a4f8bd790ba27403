/*
 * Declares one row of an account report as a flat set of settable properties, with no methods or
 * logic of its own. Each visible property carries attributes that give its column title, default
 * width, display position and filter group, along with formatting hints for amounts, Shamsi dates
 * and precision. Many amount columns also carry a footer expression string, and two columns carry
 * formula strings. These strings reach other columns through a "Data." prefix followed by the
 * property name. The class-level attribute names HesabID and ParentID as strings, which links rows
 * into a parent and child tree.
 */
using LorviTra.Attributes;
using System;

namespace LorviTra.Models.ReportModels
{
    /// <summary>
    /// Marked serializable and given a fixed GUID identifier. The hierarchy attribute refers to
    /// HesabID and ParentID by string literal, so renaming either property leaves the attribute
    /// naming a property that no longer exists, and the compiler will not report it. Serialization
    /// of this type also depends on Base_RPT_M being serializable, because .NET refuses to
    /// serialize a [Serializable] type whose base is not.
    /// </summary>
    [Serializable]
    [Identifier("DE7F37B5-EF9F-4D86-80DD-06B5FE0BBB50")]
    [HierarchicalModel(-20, "HesabID", "ParentID")]
    public class GozareshHesab_RPT_M : Base_RPT_M
    {

        #region CodeDesign: 
        #region HesabID
        /// <summary>
        /// Row key for the hierarchy declared on the class. It has no Title, width or ShowIndex,
        /// unlike the visible columns, and carries only Ignore. Its one other use here is through
        /// the class attribute's string argument.
        /// </summary>
        [Ignore]
        public long HesabID { get; set; }
        #endregion

        #region ParentID
        /// <summary>
        /// Nullable, so a row can exist with no parent value at all. It is the same underlying long
        /// type as HesabID, so a parent value compares directly against another row's key with no
        /// conversion.
        /// </summary>
        [Ignore]
        public long? ParentID { get; set; }
        #endregion

        #region Tel
        /// <summary>
        /// Plain text column with no number formatting. ShowIndex 7 follows the name and code
        /// columns, which use positions 2 through 6 further down the class.
        /// </summary>
        [Title("تلفن"), DefaultWidth(110), ShowIndex(7)]
        public string Tel { get; set; }
        #endregion

        #region Mob
        /// <summary>
        /// This is the only property with DefaultSMSMobNumber, and it takes the argument 0. Storing
        /// the number as a string keeps leading zeros and any separators exactly as they were
        /// entered.
        /// </summary>
        [Title("موبایل"), DefaultWidth(110), DefaultSMSMobNumber(0), ShowIndex(8)]
        public string Mob { get; set; }
        #endregion

        #region Address
        /// <summary>
        /// Free text column with no formatting or filter attributes.
        /// </summary>
        [Title("آدرس"), DefaultWidth(110), ShowIndex(9)]
        public string Address { get; set; }
        #endregion

        #region Sahm
        /// <summary>
        /// Unlike the monetary columns, this decimal has neither DigitGroup nor a footer
        /// expression. It is shown as a plain number and declares no footer total.
        /// </summary>
        [Title("تعداد سهم"), DefaultWidth(110), ShowIndex(9)]
        public decimal Sahm { get; set; }
        #endregion

        #region MahiatHesab
        /// <summary>
        /// Stored text column filled by whoever builds the row. It is independent of Tashkhis,
        /// which is derived by formula from the balance sums.
        /// </summary>
        [Title("ماهیت حساب"), DefaultWidth(110), ShowIndex(10)]
        public string MahiatHesab { get; set; }
        #endregion

        #region CodeEghtesadiHesab
        /// <summary>
        /// Kept as a string so that codes with leading zeros or mixed characters are not altered by
        /// numeric conversion.
        /// </summary>
        [Title("کد ملی/اقتصادی"), DefaultWidth(110), ShowIndex(11)]
        public string CodeEghtesadiHesab { get; set; }
        #endregion

        #region SaghfeEtebar
        /// <summary>
        /// Digit-grouped amount with no FooterBandValue. Unlike the transaction sums below, it
        /// declares no footer expression.
        /// </summary>
        [Title("سقف اعتبار"), DefaultWidth(110), ShowIndex(12), DigitGroup]
        public decimal SaghfeEtebar { get; set; }
        #endregion

        #region GoruhSarfasl
        /// <summary>
        /// Descriptive text column with no formatting, filter or footer attributes.
        /// </summary>
        [Title("گروه سرفصل"), DefaultWidth(110), ShowIndex(13)]
        public string GoruhSarfasl { get; set; }
        #endregion

        #region MahaleErae
        /// <summary>
        /// Descriptive text column with no formatting, filter or footer attributes.
        /// </summary>
        [Title("محل ارائه"), DefaultWidth(110), ShowIndex(14)]
        public string MahaleErae { get; set; }
        #endregion

        #region PoorsantAfzayeshi
        /// <summary>
        /// This is the only property with the Precistion attribute, given true, 2 and an empty
        /// third argument. It also lacks DigitGroup, so its formatting is driven by that attribute
        /// alone.
        /// </summary>
        [Title("پورسانت افزایشی"), DefaultWidth(110), ShowIndex(15), Precistion(true, 2, "")]
        public decimal PoorsantAfzayeshi { get; set; }
        #endregion

        #region SumKharid
        /// <summary>
        /// Opens the Kharid block, which holds a gross total, a Khales total, and the first and
        /// last fee and date, each with a Khales pair. The same layout repeats for Forush, both
        /// Bargasht kinds and the six PishFactor groups. The footer string names this property
        /// after "Data.", so any rename must also be made inside the string by hand.
        /// </summary>
        [Title("خرید"), DefaultWidth(110), ShowIndex(16), DigitGroup, Filterable(1)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumKharid)")]
        public decimal SumKharid { get; set; }
        #endregion

        #region SumKharidKhales
        /// <summary>
        /// Khales counterpart of SumKharid. Its footer follows the same running-sum form and names
        /// its own property, and it sits in filter group 2.
        /// </summary>
        [Title("خرید خالص"), DefaultWidth(110), ShowIndex(17), DigitGroup, Filterable(2)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumKharidKhales)")]
        public decimal SumKharidKhales { get; set; }
        #endregion

        #region FeeAkharinKharid
        /// <summary>
        /// Although this holds a single last fee per row, the footer still applies cSumRunning to
        /// it. The footer therefore totals the last fees across rows, in the same way as the sums
        /// above.
        /// </summary>
        [Title("آخرین خرید"), DefaultWidth(110), ShowIndex(18), DigitGroup, Filterable(3)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinKharid)")]
        public decimal FeeAkharinKharid { get; set; }
        #endregion

        #region FeeAkharinKharidKhales
        /// <summary>
        /// Khales form of the last purchase fee, with a running-sum footer over this property.
        /// </summary>
        [Title("آخرین خرید خالص"), DefaultWidth(110), ShowIndex(19), DigitGroup, Filterable(4)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinKharidKhales)")]
        public decimal FeeAkharinKharidKhales { get; set; }
        #endregion

        #region TarikhAkharinKharid
        /// <summary>
        /// The date is kept as a string flagged IsDateShamsi, not as a DateTime. Any ordering or
        /// comparison on the raw value is textual unless the reader parses it, and it carries no
        /// footer.
        /// </summary>
        [Title("تاریخ آخرین خرید"), DefaultWidth(110), ShowIndex(20), IsDateShamsi, Filterable(5)]
        public string TarikhAkharinKharid { get; set; }
        #endregion

        #region FeeAvalinKharid
        /// <summary>
        /// Shares Filterable(3) with FeeAkharinKharid. Throughout the class, each Avalin column
        /// reuses the filter number of its Akharin counterpart, so the two fall in the same filter
        /// group.
        /// </summary>
        [Title("اولین خرید"), DefaultWidth(110), ShowIndex(21), DigitGroup, Filterable(3)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinKharid)")]
        public decimal FeeAvalinKharid { get; set; }
        #endregion

        #region FeeAvalinKharidKhales
        /// <summary>
        /// Shares Filterable(4) with FeeAkharinKharidKhales, which keeps the first and last Khales
        /// fees grouped together.
        /// </summary>
        [Title("اولین خرید خالص"), DefaultWidth(110), ShowIndex(22), DigitGroup, Filterable(4)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinKharidKhales)")]
        public decimal FeeAvalinKharidKhales { get; set; }
        #endregion

        #region TarikhAvalinKharid
        /// <summary>
        /// Shamsi date string paired with TarikhAkharinKharid through Filterable(5).
        /// </summary>
        [Title("تاریخ اولین خرید"), DefaultWidth(110), ShowIndex(23), IsDateShamsi, Filterable(5)]
        public string TarikhAvalinKharid { get; set; }
        #endregion

        #region SumForush
        /// <summary>
        /// Opens the Forush block, which mirrors the Kharid layout with filter groups 6 through 10.
        /// The footer running sum names SumForush.
        /// </summary>
        [Title("فروش"), DefaultWidth(110), ShowIndex(24), DigitGroup, Filterable(6)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumForush)")]
        public decimal SumForush { get; set; }
        #endregion

        #region SumForushKhales
        /// <summary>
        /// Khales Forush total in filter group 7, with a footer that names its own property.
        /// </summary>
        [Title("فروش خالص"), DefaultWidth(110), ShowIndex(25), DigitGroup, Filterable(7)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumForushKhales)")]
        public decimal SumForushKhales { get; set; }
        #endregion

        #region FeeAkharinForush
        /// <summary>
        /// Last Forush fee. The running-sum footer adds these per-row last fees together across
        /// rows.
        /// </summary>
        [Title("آخرین فروش"), DefaultWidth(110), ShowIndex(26), DigitGroup, Filterable(8)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinForush)")]
        public decimal FeeAkharinForush { get; set; }
        #endregion

        #region FeeAkharinForushKhales
        /// <summary>
        /// Khales form of the last Forush fee, in filter group 9.
        /// </summary>
        [Title("آخرین فروش خالص"), DefaultWidth(110), ShowIndex(27), DigitGroup, Filterable(9)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinForushKhales)")]
        public decimal FeeAkharinForushKhales { get; set; }
        #endregion

        #region TarikhAkharinForush
        /// <summary>
        /// Shamsi date string in filter group 10, with no footer expression.
        /// </summary>
        [Title("تاریخ آخرین فروش"), DefaultWidth(110), ShowIndex(28), IsDateShamsi, Filterable(10)]
        public string TarikhAkharinForush { get; set; }
        #endregion

        #region FeeAvalinForush
        /// <summary>
        /// First Forush fee. It reuses filter group 8 from the last-fee column and has the same
        /// footer form.
        /// </summary>
        [Title("اولین فروش"), DefaultWidth(110), ShowIndex(29), DigitGroup, Filterable(8)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinForush)")]
        public decimal FeeAvalinForush { get; set; }
        #endregion

        #region FeeAvalinForushKhales
        /// <summary>
        /// First Khales Forush fee, grouped with its Akharin pair under Filterable(9).
        /// </summary>
        [Title("اولین فروش خالص"), DefaultWidth(110), ShowIndex(30), DigitGroup, Filterable(9)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinForushKhales)")]
        public decimal FeeAvalinForushKhales { get; set; }
        #endregion

        #region TarikhAvalinForush
        /// <summary>
        /// Shamsi date string for the first Forush entry, sharing filter group 10.
        /// </summary>
        [Title("تاریخ اولین فروش"), DefaultWidth(110), ShowIndex(31), IsDateShamsi, Filterable(10)]
        public string TarikhAvalinForush { get; set; }
        #endregion
        #region SumBargashtAzKharid
        /// <summary>
        /// Opens the BargashtAzKharid block, which uses filter groups 11 through 15 in the same
        /// total, fee and date layout as Kharid.
        /// </summary>
        [Title("برگشت از خرید"), DefaultWidth(110), ShowIndex(26), DigitGroup, Filterable(11)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumBargashtAzKharid)")]
        public decimal SumBargashtAzKharid { get; set; }
        #endregion

        #region SumBargashtAzKharidKhales
        /// <summary>
        /// Khales total for this block. The footer string must match the property name exactly.
        /// </summary>
        [Title("برگشت از خرید خالص"), DefaultWidth(110), ShowIndex(27), DigitGroup, Filterable(12)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumBargashtAzKharidKhales)")]
        public decimal SumBargashtAzKharidKhales { get; set; }
        #endregion

        #region FeeAkharinBargashtAzKharid
        /// <summary>
        /// Last fee in this block, summed across rows by its footer.
        /// </summary>
        [Title("آخرین برگشت از خرید"), DefaultWidth(110), ShowIndex(28), DigitGroup, Filterable(13)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinBargashtAzKharid)")]
        public decimal FeeAkharinBargashtAzKharid { get; set; }
        #endregion

        #region FeeAkharinBargashtAzKharidKhales
        /// <summary>
        /// Khales last fee in this block, in filter group 14.
        /// </summary>
        [Title("آخرین برگشت از خرید خالص"), DefaultWidth(110), ShowIndex(29), DigitGroup, Filterable(14)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinBargashtAzKharidKhales)")]
        public decimal FeeAkharinBargashtAzKharidKhales { get; set; }
        #endregion

        #region TarikhAkharinBargashtAzKharid
        /// <summary>
        /// Shamsi date string in filter group 15, with no footer.
        /// </summary>
        [Title("تاریخ آخرین برگشت از خرید"), DefaultWidth(110), ShowIndex(30), IsDateShamsi, Filterable(15)]
        public string TarikhAkharinBargashtAzKharid { get; set; }
        #endregion

        #region FeeAvalinBargashtAzKharid
        /// <summary>
        /// First fee, paired with FeeAkharinBargashtAzKharid through filter group 13.
        /// </summary>
        [Title("اولین برگشت از خرید"), DefaultWidth(110), ShowIndex(28), DigitGroup, Filterable(13)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinBargashtAzKharid)")]
        public decimal FeeAvalinBargashtAzKharid { get; set; }
        #endregion

        #region FeeAvalinBargashtAzKharidKhales
        /// <summary>
        /// First Khales fee, paired through filter group 14.
        /// </summary>
        [Title("اولین برگشت از خرید خالص"), DefaultWidth(110), ShowIndex(29), DigitGroup, Filterable(14)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinBargashtAzKharidKhales)")]
        public decimal FeeAvalinBargashtAzKharidKhales { get; set; }
        #endregion

        #region TarikhAvalinBargashtAzKharid
        /// <summary>
        /// First date string, paired through filter group 15.
        /// </summary>
        [Title("تاریخ اولین برگشت از خرید"), DefaultWidth(110), ShowIndex(30), IsDateShamsi, Filterable(15)]
        public string TarikhAvalinBargashtAzKharid { get; set; }
        #endregion

        #region SumBargashtAzForush
        /// <summary>
        /// Opens the BargashtAzForush block, which uses filter groups 16 through 20 in the same
        /// layout.
        /// </summary>
        [Title("برگشت از فروش"), DefaultWidth(110), ShowIndex(31), DigitGroup, Filterable(16)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumBargashtAzForush)")]
        public decimal SumBargashtAzForush { get; set; }
        #endregion

        #region SumBargashtAzForushKhales
        /// <summary>
        /// Khales total for BargashtAzForush, with a running-sum footer over this property.
        /// </summary>
        [Title("برگشت از فروش خالص"), DefaultWidth(110), ShowIndex(32), DigitGroup, Filterable(17)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumBargashtAzForushKhales)")]
        public decimal SumBargashtAzForushKhales { get; set; }
        #endregion

        #region FeeAkharinBargashtAzForush
        /// <summary>
        /// Last fee, whose footer sums the per-row values.
        /// </summary>
        [Title("آخرین برگشت از فروش"), DefaultWidth(110), ShowIndex(33), DigitGroup, Filterable(18)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinBargashtAzForush)")]
        public decimal FeeAkharinBargashtAzForush { get; set; }
        #endregion

        #region FeeAkharinBargashtAzForushKhales
        /// <summary>
        /// Khales last fee in filter group 19.
        /// </summary>
        [Title("آخرین برگشت از فروش خالص"), DefaultWidth(110), ShowIndex(34), DigitGroup, Filterable(19)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinBargashtAzForushKhales)")]
        public decimal FeeAkharinBargashtAzForushKhales { get; set; }
        #endregion

        #region TarikhAkharinBargashtAzForush
        /// <summary>
        /// Shamsi date string in filter group 20.
        /// </summary>
        [Title("تاریخ آخرین برگشت از فروش"), DefaultWidth(110), ShowIndex(35), IsDateShamsi, Filterable(20)]
        public string TarikhAkharinBargashtAzForush { get; set; }
        #endregion

        #region FeeAvalinBargashtAzForush
        /// <summary>
        /// First fee, sharing filter group 18 with the last fee.
        /// </summary>
        [Title("اولین برگشت از فروش"), DefaultWidth(110), ShowIndex(33), DigitGroup, Filterable(18)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinBargashtAzForush)")]
        public decimal FeeAvalinBargashtAzForush { get; set; }
        #endregion

        #region FeeAvalinBargashtAzForushKhales
        /// <summary>
        /// First Khales fee, sharing filter group 19.
        /// </summary>
        [Title("اولین برگشت از فروش خالص"), DefaultWidth(110), ShowIndex(34), DigitGroup, Filterable(19)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinBargashtAzForushKhales)")]
        public decimal FeeAvalinBargashtAzForushKhales { get; set; }
        #endregion

        #region TarikhAvalinBargashtAzForush
        /// <summary>
        /// First date string, sharing filter group 20.
        /// </summary>
        [Title("تاریخ اولین برگشت از فروش"), DefaultWidth(110), ShowIndex(35), IsDateShamsi, Filterable(20)]
        public string TarikhAvalinBargashtAzForush { get; set; }
        #endregion

        #region SumPishFactorForush
        /// <summary>
        /// Opens the first of six PishFactor groups: Forush and Kharid, each in a "کل", a Baygani
        /// and a DarJaryan variant. All six use filter groups 21 through 25 in the same slot order,
        /// so matching columns across the groups land in the same filter group.
        /// </summary>
        [Title("پیش فاکتور فروش[ناخالص کل]"), DefaultWidth(110), ShowIndex(36), DigitGroup, Filterable(21)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorForush)")]
        public decimal SumPishFactorForush { get; set; }
        #endregion

        #region SumPishFactorForushKhales
        /// <summary>
        /// Khales total for the PishFactorForush "کل" group, in filter group 22.
        /// </summary>
        [Title("پیش فاکتور فروش[خالص کل]"), DefaultWidth(110), ShowIndex(37), DigitGroup, Filterable(22)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorForushKhales)")]
        public decimal SumPishFactorForushKhales { get; set; }
        #endregion

        #region FeeAkharinPishFactorForush
        /// <summary>
        /// Gross last fee for this group. Its footer totals the per-row last fees.
        /// </summary>
        [Title("آخرین پیش فاکتور فروش[ناخالص کل]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorForush)")]
        public decimal FeeAkharinPishFactorForush { get; set; }
        #endregion

        #region FeeAkharinPishFactorForushKhales
        /// <summary>
        /// Khales last fee for this group, in filter group 24.
        /// </summary>
        [Title("آخرین پیش فاکتور فروش[خالص کل]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorForushKhales)")]
        public decimal FeeAkharinPishFactorForushKhales { get; set; }
        #endregion

        #region TarikhAkharinPishFactorForush
        /// <summary>
        /// Shamsi date string of the last entry, in filter group 25.
        /// </summary>
        [Title("تاریخ آخرین پیش فاکتور فروش[کل]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAkharinPishFactorForush { get; set; }
        #endregion

        #region FeeAvalinPishFactorForush
        /// <summary>
        /// First gross fee, in the same filter group 23 as the last gross fee.
        /// </summary>
        [Title("اولین پیش فاکتور فروش[ناخالص کل]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorForush)")]
        public decimal FeeAvalinPishFactorForush { get; set; }
        #endregion

        #region FeeAvalinPishFactorForushKhales
        /// <summary>
        /// First Khales fee, in filter group 24.
        /// </summary>
        [Title("اولین پیش فاکتور فروش[خالص کل]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorForushKhales)")]
        public decimal FeeAvalinPishFactorForushKhales { get; set; }
        #endregion

        #region TarikhAvalinPishFactorForush
        /// <summary>
        /// First date string, in filter group 25.
        /// </summary>
        [Title("تاریخ اولین پیش فاکتور فروش[کل]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAvalinPishFactorForush { get; set; }
        #endregion

       
        #region SumPishFactorForush_Baygani
        /// <summary>
        /// Baygani variant of the PishFactorForush totals. Its property names carry the "_Baygani"
        /// infix, and the footer strings repeat those suffixed names exactly.
        /// </summary>
        [Title("پیش فاکتور فروش[ناخالص بایگانی]"), DefaultWidth(110), ShowIndex(36), DigitGroup, Filterable(21)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorForush_Baygani)")]
        public decimal SumPishFactorForush_Baygani { get; set; }
        #endregion

        #region SumPishFactorForush_BayganiKhales
        /// <summary>
        /// Khales Baygani total. In this property name "Khales" comes after "_Baygani", and the
        /// footer string follows the same order.
        /// </summary>
        [Title("پیش فاکتور فروش[خالص بایگانی]"), DefaultWidth(110), ShowIndex(37), DigitGroup, Filterable(22)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorForush_BayganiKhales)")]
        public decimal SumPishFactorForush_BayganiKhales { get; set; }
        #endregion

        #region FeeAkharinPishFactorForush_Baygani
        /// <summary>
        /// Last gross Baygani fee, summed across rows by its footer.
        /// </summary>
        [Title("آخرین پیش فاکتور فروش[ناخالص بایگانی]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorForush_Baygani)")]
        public decimal FeeAkharinPishFactorForush_Baygani { get; set; }
        #endregion

        #region FeeAkharinPishFactorForush_BayganiKhales
        /// <summary>
        /// Last Khales Baygani fee, in filter group 24.
        /// </summary>
        [Title("آخرین پیش فاکتور فروش[خالص بایگانی]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorForush_BayganiKhales)")]
        public decimal FeeAkharinPishFactorForush_BayganiKhales { get; set; }
        #endregion

        #region TarikhAkharinPishFactorForush_Baygani
        /// <summary>
        /// Baygani last-entry Shamsi date string.
        /// </summary>
        [Title("تاریخ آخرین پیش فاکتور فروش[بایگانی]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAkharinPishFactorForush_Baygani { get; set; }
        #endregion

        #region FeeAvalinPishFactorForush_Baygani
        /// <summary>
        /// First gross Baygani fee, in filter group 23.
        /// </summary>
        [Title("اولین پیش فاکتور فروش[ناخالص بایگانی]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorForush_Baygani)")]
        public decimal FeeAvalinPishFactorForush_Baygani { get; set; }
        #endregion

        #region FeeAvalinPishFactorForush_BayganiKhales
        /// <summary>
        /// First Khales Baygani fee, in filter group 24.
        /// </summary>
        [Title("اولین پیش فاکتور فروش[خالص بایگانی]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorForush_BayganiKhales)")]
        public decimal FeeAvalinPishFactorForush_BayganiKhales { get; set; }
        #endregion

        #region TarikhAvalinPishFactorForush_Baygani
        /// <summary>
        /// Baygani first-entry Shamsi date string.
        /// </summary>
        [Title("تاریخ اولین پیش فاکتور فروش[بایگانی]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAvalinPishFactorForush_Baygani { get; set; }
        #endregion


        #region SumPishFactorForush_DarJaryan
        /// <summary>
        /// DarJaryan variant of the PishFactorForush totals, built from the same filter groups 21
        /// through 25.
        /// </summary>
        [Title("پیش فاکتور فروش[ناخالص درجریان]"), DefaultWidth(110), ShowIndex(36), DigitGroup, Filterable(21)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorForush_DarJaryan)")]
        public decimal SumPishFactorForush_DarJaryan { get; set; }
        #endregion

        #region SumPishFactorForush_DarJaryanKhales
        /// <summary>
        /// Khales DarJaryan total, with a footer that names this exact property.
        /// </summary>
        [Title("پیش فاکتور فروش[خالص درجریان]"), DefaultWidth(110), ShowIndex(37), DigitGroup, Filterable(22)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorForush_DarJaryanKhales)")]
        public decimal SumPishFactorForush_DarJaryanKhales { get; set; }
        #endregion

        #region FeeAkharinPishFactorForush_DarJaryan
        /// <summary>
        /// Last gross DarJaryan fee, summed by its footer.
        /// </summary>
        [Title("آخرین پیش فاکتور فروش[ناخالص درجریان]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorForush_DarJaryan)")]
        public decimal FeeAkharinPishFactorForush_DarJaryan { get; set; }
        #endregion

        #region FeeAkharinPishFactorForush_DarJaryanKhales
        /// <summary>
        /// Last Khales DarJaryan fee.
        /// </summary>
        [Title("آخرین پیش فاکتور فروش[خالص درجریان]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorForush_DarJaryanKhales)")]
        public decimal FeeAkharinPishFactorForush_DarJaryanKhales { get; set; }
        #endregion

        #region TarikhAkharinPishFactorForush_DarJaryan
        /// <summary>
        /// DarJaryan last-entry Shamsi date string.
        /// </summary>
        [Title("تاریخ آخرین پیش فاکتور فروش[درجریان]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAkharinPishFactorForush_DarJaryan { get; set; }
        #endregion

        #region FeeAvalinPishFactorForush_DarJaryan
        [Title("اولین پیش فاکتور فروش[ناخالص درجریان]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorForush_DarJaryan)")]
        public decimal FeeAvalinPishFactorForush_DarJaryan { get; set; }
        #endregion

        #region FeeAvalinPishFactorForush_DarJaryanKhales
        /// <summary>
        /// First Khales DarJaryan fee.
        /// </summary>
        [Title("اولین پیش فاکتور فروش[خالص درجریان]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorForush_DarJaryanKhales)")]
        public decimal FeeAvalinPishFactorForush_DarJaryanKhales { get; set; }
        #endregion

        #region TarikhAvalinPishFactorForush_DarJaryan
        /// <summary>
        /// DarJaryan first-entry Shamsi date string.
        /// </summary>
        [Title("تاریخ اولین پیش فاکتور فروش[درجریان]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAvalinPishFactorForush_DarJaryan { get; set; }
        #endregion


        #region SumPishFactorKharid
        /// <summary>
        /// PishFactorKharid "کل" group, which repeats the Forush layout and filter groups 21
        /// through 25 with Kharid in every name.
        /// </summary>
        [Title("پیش فاکتور خرید[ناخالص کل]"), DefaultWidth(110), ShowIndex(36), DigitGroup, Filterable(21)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorKharid)")]
        public decimal SumPishFactorKharid { get; set; }
        #endregion

        #region SumPishFactorKharidKhales
        /// <summary>
        /// Khales total for the PishFactorKharid "کل" group.
        /// </summary>
        [Title("پیش فاکتور خرید[خالص کل]"), DefaultWidth(110), ShowIndex(37), DigitGroup, Filterable(22)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorKharidKhales)")]
        public decimal SumPishFactorKharidKhales { get; set; }
        #endregion

        #region FeeAkharinPishFactorKharid
        /// <summary>
        /// Last gross fee, running-summed in the footer.
        /// </summary>
        [Title("آخرین پیش فاکتور خرید[ناخالص کل]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorKharid)")]
        public decimal FeeAkharinPishFactorKharid { get; set; }
        #endregion

        #region FeeAkharinPishFactorKharidKhales
        /// <summary>
        /// Last Khales fee.
        /// </summary>
        [Title("آخرین پیش فاکتور خرید[خالص کل]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorKharidKhales)")]
        public decimal FeeAkharinPishFactorKharidKhales { get; set; }
        #endregion

        #region TarikhAkharinPishFactorKharid
        /// <summary>
        /// Last-entry Shamsi date string.
        /// </summary>
        [Title("تاریخ آخرین پیش فاکتور خرید[کل]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAkharinPishFactorKharid { get; set; }
        #endregion

        #region FeeAvalinPishFactorKharid
        /// <summary>
        /// First gross fee, in filter group 23.
        /// </summary>
        [Title("اولین پیش فاکتور خرید[ناخالص کل]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorKharid)")]
        public decimal FeeAvalinPishFactorKharid { get; set; }
        #endregion

        #region FeeAvalinPishFactorKharidKhales
        /// <summary>
        /// First Khales fee, in filter group 24.
        /// </summary>
        [Title("اولین پیش فاکتور خرید[خالص کل]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorKharidKhales)")]
        public decimal FeeAvalinPishFactorKharidKhales { get; set; }
        #endregion

        #region TarikhAvalinPishFactorKharid
        /// <summary>
        /// First-entry Shamsi date string.
        /// </summary>
        [Title("تاریخ اولین پیش فاکتور خرید[کل]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAvalinPishFactorKharid { get; set; }
        #endregion

        #region SumPishFactorKharid_Baygani
        /// <summary>
        /// Baygani variant of the PishFactorKharid group.
        /// </summary>
        [Title("پیش فاکتور خرید[ناخالص بایگانی]"), DefaultWidth(110), ShowIndex(36), DigitGroup, Filterable(21)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorKharid_Baygani)")]
        public decimal SumPishFactorKharid_Baygani { get; set; }
        #endregion

        #region SumPishFactorKharid_BayganiKhales
        /// <summary>
        /// Khales Baygani total, with "Khales" after the "_Baygani" infix in both the property name
        /// and the footer string.
        /// </summary>
        [Title("پیش فاکتور خرید[خالص بایگانی]"), DefaultWidth(110), ShowIndex(37), DigitGroup, Filterable(22)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorKharid_BayganiKhales)")]
        public decimal SumPishFactorKharid_BayganiKhales { get; set; }
        #endregion

        #region FeeAkharinPishFactorKharid_Baygani
        /// <summary>
        /// Last gross Baygani fee.
        /// </summary>
        [Title("آخرین پیش فاکتور خرید[ناخالص بایگانی]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorKharid_Baygani)")]
        public decimal FeeAkharinPishFactorKharid_Baygani { get; set; }
        #endregion

        #region FeeAkharinPishFactorKharid_BayganiKhales
        /// <summary>
        /// Last Khales Baygani fee.
        /// </summary>
        [Title("آخرین پیش فاکتور خرید[خالص بایگانی]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorKharid_BayganiKhales)")]
        public decimal FeeAkharinPishFactorKharid_BayganiKhales { get; set; }
        #endregion

        #region TarikhAkharinPishFactorKharid_Baygani
        /// <summary>
        /// Baygani last-entry date string.
        /// </summary>
        [Title("تاریخ آخرین پیش فاکتور خرید[بایگانی]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAkharinPishFactorKharid_Baygani { get; set; }
        #endregion

        #region FeeAvalinPishFactorKharid_Baygani
        /// <summary>
        /// First gross Baygani fee.
        /// </summary>
        [Title("اولین پیش فاکتور خرید[ناخالص بایگانی]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorKharid_Baygani)")]
        public decimal FeeAvalinPishFactorKharid_Baygani { get; set; }
        #endregion

        #region FeeAvalinPishFactorKharid_BayganiKhales
        /// <summary>
        /// First Khales Baygani fee.
        /// </summary>
        [Title("اولین پیش فاکتور خرید[خالص بایگانی]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorKharid_BayganiKhales)")]
        public decimal FeeAvalinPishFactorKharid_BayganiKhales { get; set; }
        #endregion

        #region TarikhAvalinPishFactorKharid_Baygani
        /// <summary>
        /// Baygani first-entry date string.
        /// </summary>
        [Title("تاریخ اولین پیش فاکتور خرید[بایگانی]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAvalinPishFactorKharid_Baygani { get; set; }
        #endregion


        #region SumPishFactorKharid_DarJaryan
        /// <summary>
        /// DarJaryan variant of the PishFactorKharid group.
        /// </summary>
        [Title("پیش فاکتور خرید[ناخالص درجریان]"), DefaultWidth(110), ShowIndex(36), DigitGroup, Filterable(21)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorKharid_DarJaryan)")]
        public decimal SumPishFactorKharid_DarJaryan { get; set; }
        #endregion

        #region SumPishFactorKharid_DarJaryanKhales
        /// <summary>
        /// Khales DarJaryan total.
        /// </summary>
        [Title("پیش فاکتور خرید[خالص درجریان]"), DefaultWidth(110), ShowIndex(37), DigitGroup, Filterable(22)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPishFactorKharid_DarJaryanKhales)")]
        public decimal SumPishFactorKharid_DarJaryanKhales { get; set; }
        #endregion

        #region FeeAkharinPishFactorKharid_DarJaryan
        /// <summary>
        /// Last gross DarJaryan fee.
        /// </summary>
        [Title("آخرین پیش فاکتور خرید[ناخالص درجریان]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorKharid_DarJaryan)")]
        public decimal FeeAkharinPishFactorKharid_DarJaryan { get; set; }
        #endregion

        #region FeeAkharinPishFactorKharid_DarJaryanKhales
        /// <summary>
        /// Last Khales DarJaryan fee.
        /// </summary>
        [Title("آخرین پیش فاکتور خرید[خالص درجریان]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPishFactorKharid_DarJaryanKhales)")]
        public decimal FeeAkharinPishFactorKharid_DarJaryanKhales { get; set; }
        #endregion

        #region TarikhAkharinPishFactorKharid_DarJaryan
        /// <summary>
        /// DarJaryan last-entry date string.
        /// </summary>
        [Title("تاریخ آخرین پیش فاکتور خرید[درجریان]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAkharinPishFactorKharid_DarJaryan { get; set; }
        #endregion

        #region FeeAvalinPishFactorKharid_DarJaryan
        /// <summary>
        /// First gross DarJaryan fee.
        /// </summary>
        [Title("اولین پیش فاکتور خرید[ناخالص درجریان]"), DefaultWidth(110), ShowIndex(38), DigitGroup, Filterable(23)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorKharid_DarJaryan)")]
        public decimal FeeAvalinPishFactorKharid_DarJaryan { get; set; }
        #endregion

        #region FeeAvalinPishFactorKharid_DarJaryanKhales
        /// <summary>
        /// First Khales DarJaryan fee.
        /// </summary>
        [Title("اولین پیش فاکتور خرید[خالص درجریان]"), DefaultWidth(110), ShowIndex(39), DigitGroup, Filterable(24)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPishFactorKharid_DarJaryanKhales)")]
        public decimal FeeAvalinPishFactorKharid_DarJaryanKhales { get; set; }
        #endregion

        #region TarikhAvalinPishFactorKharid_DarJaryan
        /// <summary>
        /// DarJaryan first-entry date string.
        /// </summary>
        [Title("تاریخ اولین پیش فاکتور خرید[درجریان]"), DefaultWidth(110), ShowIndex(40), IsDateShamsi, Filterable(25)]
        public string TarikhAvalinPishFactorKharid_DarJaryan { get; set; }
        #endregion


        #region SumBedehkar
        /// <summary>
        /// One of five properties marked IsChecked. The MandehHesab and Tashkhis formula strings
        /// read it by name as Data.SumBedehkar, so renaming it breaks those strings without any
        /// compile error.
        /// </summary>
        [Title("جمع بدهکار"), DefaultWidth(110), ShowIndex(41), DigitGroup, IsChecked, Filterable(26)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumBedehkar)")]
        public decimal SumBedehkar { get; set; }
        #endregion

        #region FeeAkharinBedehkar
        /// <summary>
        /// Bedehkar has no Khales variant, unlike the trade blocks above. The footer sums the
        /// per-row last amounts.
        /// </summary>
        [Title("آخرین بدهکاری"), DefaultWidth(110), ShowIndex(42), DigitGroup, Filterable(27)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinBedehkar)")]
        public decimal FeeAkharinBedehkar { get; set; }
        #endregion

        #region TarikhAkharinBedehkar
        /// <summary>
        /// Shamsi date string of the last Bedehkar entry, in filter group 28.
        /// </summary>
        [Title("تاریخ آخرین بدهکاری"), DefaultWidth(110), ShowIndex(43), IsDateShamsi, Filterable(28)]
        public string TarikhAkharinBedehkar { get; set; }
        #endregion

        #region FeeAvalinBedehkar
        /// <summary>
        /// First Bedehkar amount, sharing filter group 27 with the last amount.
        /// </summary>
        [Title("اولین بدهکاری"), DefaultWidth(110), ShowIndex(42), DigitGroup, Filterable(27)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinBedehkar)")]
        public decimal FeeAvalinBedehkar { get; set; }
        #endregion

        #region TarikhAvalinBedehkar
        /// <summary>
        /// First Bedehkar date string, sharing filter group 28.
        /// </summary>
        [Title("تاریخ اولین بدهکاری"), DefaultWidth(110), ShowIndex(43), IsDateShamsi, Filterable(28)]
        public string TarikhAvalinBedehkar { get; set; }
        #endregion

        #region SumBestankar
        /// <summary>
        /// Second input to the balance formulas, marked IsChecked. Both MandehHesab and Tashkhis
        /// compute SumBestankar minus SumBedehkar, in that order.
        /// </summary>
        [Title("جمع بستانکار"), DefaultWidth(110), ShowIndex(44), DigitGroup, IsChecked, Filterable(29)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumBestankar)")]
        public decimal SumBestankar { get; set; }
        #endregion

        #region FeeAkharinBestankar
        /// <summary>
        /// Last Bestankar amount, in filter group 30.
        /// </summary>
        [Title("آخرین بستانکاری"), DefaultWidth(110), ShowIndex(45), DigitGroup, Filterable(30)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinBestankar)")]
        public decimal FeeAkharinBestankar { get; set; }
        #endregion

        #region TarikhAkharinBestankar
        /// <summary>
        /// Shamsi date string of the last Bestankar entry.
        /// </summary>
        [Title("تاریخ آخرین بستانکاری"), DefaultWidth(110), ShowIndex(46), IsDateShamsi, Filterable(31)]
        public string TarikhAkharinBestankar { get; set; }
        #endregion

        #region FeeAvalinBestankar
        /// <summary>
        /// First Bestankar amount, sharing filter group 30.
        /// </summary>
        [Title("اولین بستانکاری"), DefaultWidth(110), ShowIndex(45), DigitGroup, Filterable(30)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinBestankar)")]
        public decimal FeeAvalinBestankar { get; set; }
        #endregion

        #region TarikhAvalinBestankar
        /// <summary>
        /// First Bestankar date string, sharing filter group 31.
        /// </summary>
        [Title("تاریخ اولین بستانکاری"), DefaultWidth(110), ShowIndex(46), IsDateShamsi, Filterable(31)]
        public string TarikhAvalinBestankar { get; set; }
        #endregion


        #region MandehHesab
        /// <summary>
        /// Balance magnitude, computed as the absolute value of SumBestankar minus SumBedehkar, so
        /// the sign is dropped. For SumBestankar 500 and SumBedehkar 800, Abs(-300) gives 300. The
        /// seven FormulaValue strings cover the row value, then Sum, Avg, Min, Max, First and Last
        /// over {0}. The footer instead takes Abs of the difference of the two running sums. For
        /// rows (100, 0) and (0, 100), Sum gives 200 while the footer gives Abs(100-100), which is
        /// 0.
        /// </summary>
        [Title("مانده"), DefaultWidth(110), ShowIndex(47), DigitGroup, IsChecked, Filterable(32)]
        [FormulaValue(
"Abs(Data.SumBestankar-Data.SumBedehkar)",
"Sum({0},Abs(Data.SumBestankar-Data.SumBedehkar))",
"Avg({0},Abs(Data.SumBestankar-Data.SumBedehkar))",
"Min({0},Abs(Data.SumBestankar-Data.SumBedehkar))",
"Max({0},Abs(Data.SumBestankar-Data.SumBedehkar))",
"First({0},Abs(Data.SumBestankar-Data.SumBedehkar))",
"Last({0},Abs(Data.SumBestankar-Data.SumBedehkar))",
false)]
        [FooterBandValueAttribute("Abs(cSumRunning({0}, Data.SumBestankar)-cSumRunning({0}, Data.SumBedehkar))")]
        public decimal MandehHesab { get; set; }
        #endregion

        #region Tashkhis
        /// <summary>
        /// Sign label for the same difference. It shows "بس" when SumBestankar minus SumBedehkar is
        /// positive, "بد" when it is negative, and "--" when it is exactly zero. It is a string, so
        /// the Avg, Min and Max slots are null. The Sum slot labels the summed difference, so rows
        /// at +50 and -80 give -30 and "بد". The footer labels the difference of the running sums,
        /// using the same three outcomes.
        /// </summary>
        [Title("تشخیص"), DefaultWidth(110), ShowIndex(48), IsChecked, Filterable(33)]
        [FormulaValue(
"(Data.SumBestankar-Data.SumBedehkar)>0?\"بس\":(Data.SumBestankar-Data.SumBedehkar<0)?\"بد\":\"--\"",
"Sum({0},Data.SumBestankar-Data.SumBedehkar)>0?\"بس\":Sum({0},Data.SumBestankar-Data.SumBedehkar)<0?\"بد\":\"--\"",
null,
null,
null,
"First({0},Data.SumBestankar-Data.SumBedehkar)>0?\"بس\":First({0},Data.SumBestankar-Data.SumBedehkar)<0?\"بد\":\"--\"",
"Last({0},Data.SumBestankar-Data.SumBedehkar)>0?\"بس\":Last({0},Data.SumBestankar-Data.SumBedehkar)<0?\"بد\":\"--\"",
true)]
        [FooterBandValueAttribute("(cSumRunning({0}, Data.SumBestankar)-cSumRunning({0}, Data.SumBedehkar))>0?\"بس\":(cSumRunning({0}, Data.SumBestankar)-cSumRunning({0}, Data.SumBedehkar)<0)?\"بد\":\"--\"")]
        public string Tashkhis { get; set; }
        #endregion


        #region SumDaryaft
        /// <summary>
        /// Total Daryaft amount, in filter group 34, with a running-sum footer.
        /// </summary>
        [Title("جمع دریافت"), DefaultWidth(110), ShowIndex(49), DigitGroup, Filterable(34)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumDaryaft)")]
        public decimal SumDaryaft { get; set; }
        #endregion

        #region FeeAkharinDaryaft
        /// <summary>
        /// Last Daryaft amount, whose footer sums the per-row values.
        /// </summary>
        [Title("آخرین دریافت"), DefaultWidth(110), ShowIndex(50), DigitGroup, Filterable(35)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinDaryaft)")]
        public decimal FeeAkharinDaryaft { get; set; }
        #endregion

        #region TarikhAkharinDaryaft
        /// <summary>
        /// Shamsi date string of the last Daryaft.
        /// </summary>
        [Title("تاریخ آخرین دریافت"), DefaultWidth(110), ShowIndex(51), IsDateShamsi, Filterable(36)]
        public string TarikhAkharinDaryaft { get; set; }
        #endregion

        #region FeeAvalinDaryaft
        /// <summary>
        /// First Daryaft amount, sharing filter group 35.
        /// </summary>
        [Title("اولین دریافت"), DefaultWidth(110), ShowIndex(50), DigitGroup, Filterable(35)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinDaryaft)")]
        public decimal FeeAvalinDaryaft { get; set; }
        #endregion

        #region TarikhAvalinDaryaft
        /// <summary>
        /// First Daryaft date string, sharing filter group 36.
        /// </summary>
        [Title("تاریخ اولین دریافت"), DefaultWidth(110), ShowIndex(51), IsDateShamsi, Filterable(36)]
        public string TarikhAvalinDaryaft { get; set; }
        #endregion


        #region SumPardakht
        /// <summary>
        /// Total Pardakht amount, in filter group 37.
        /// </summary>
        [Title("جمع پرداخت"), DefaultWidth(110), ShowIndex(52), DigitGroup, Filterable(37)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.SumPardakht)")]
        public decimal SumPardakht { get; set; }
        #endregion

        #region FeeAkharinPardakht
        /// <summary>
        /// Last Pardakht amount.
        /// </summary>
        [Title("آخرین پرداخت"), DefaultWidth(110), ShowIndex(53), DigitGroup, Filterable(38)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAkharinPardakht)")]
        public decimal FeeAkharinPardakht { get; set; }
        #endregion

        #region TarikhAkharinPardakht
        /// <summary>
        /// Shamsi date string of the last Pardakht.
        /// </summary>
        [Title("تاریخ آخرین پرداخت"), DefaultWidth(110), ShowIndex(54), IsDateShamsi, Filterable(39)]
        public string TarikhAkharinPardakht { get; set; }
        #endregion
        #region FeeAvalinPardakht
        /// <summary>
        /// First Pardakht amount, sharing filter group 38.
        /// </summary>
        [Title("اولین پرداخت"), DefaultWidth(110), ShowIndex(53), DigitGroup, Filterable(38)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.FeeAvalinPardakht)")]
        public decimal FeeAvalinPardakht { get; set; }
        #endregion

        #region TarikhAvalinPardakht
        /// <summary>
        /// First Pardakht date string, sharing filter group 39.
        /// </summary>
        [Title("تاریخ اولین پرداخت"), DefaultWidth(110), ShowIndex(54), IsDateShamsi, Filterable(39)]
        public string TarikhAvalinPardakht { get; set; }
        #endregion

        #region Checkhaye_Daryafti
        /// <summary>
        /// Amount column whose companion Ras_ string follows it. Only the decimal carries
        /// DigitGroup and a footer sum.
        /// </summary>
        [Title("اسناد دریافتی"), DefaultWidth(110), ShowIndex(55), DigitGroup, Filterable(40)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.Checkhaye_Daryafti)")]
        public decimal Checkhaye_Daryafti { get; set; }
        #endregion

        #region Ras_Checkhaye_Daryafti
        /// <summary>
        /// Text companion to Checkhaye_Daryafti. Being a string, it has no footer running sum and
        /// no digit grouping.
        /// </summary>
        [Title("راس اسناد دریافتی"), DefaultWidth(110), ShowIndex(56), Filterable(41)]
        public string Ras_Checkhaye_Daryafti { get; set; }
        #endregion

        #region Checkhaye_Pardakhti
        /// <summary>
        /// Pardakhti amount, with a running-sum footer that names this property.
        /// </summary>
        [Title("اسناد پرداختی"), DefaultWidth(110), ShowIndex(57), DigitGroup, Filterable(42)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.Checkhaye_Pardakhti)")]
        public decimal Checkhaye_Pardakhti { get; set; }
        #endregion

        #region Ras_Checkhaye_Pardakhti
        /// <summary>
        /// Text companion to Checkhaye_Pardakhti, with no footer.
        /// </summary>
        [Title("راس اسناد پرداختی"), DefaultWidth(110), ShowIndex(58), Filterable(43)]
        public string Ras_Checkhaye_Pardakhti { get; set; }
        #endregion


        #region Checkhaye_Daryaftani
        /// <summary>
        /// Daryaftani amount, in filter group 44.
        /// </summary>
        [Title("اسناد دریافتنی"), DefaultWidth(110), ShowIndex(59), DigitGroup, Filterable(44)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.Checkhaye_Daryaftani)")]
        public decimal Checkhaye_Daryaftani { get; set; }
        #endregion

        #region Ras_Checkhaye_Daryaftani
        /// <summary>
        /// Text companion in filter group 45.
        /// </summary>
        [Title("راس اسناد دریافتنی"), DefaultWidth(110), ShowIndex(60), Filterable(45)]
        public string Ras_Checkhaye_Daryaftani { get; set; }
        #endregion

        #region Checkhaye_Pardakhtani
        /// <summary>
        /// Pardakhtani amount, in filter group 46.
        /// </summary>
        [Title("اسناد پرداختنی"), DefaultWidth(110), ShowIndex(61), DigitGroup, Filterable(46)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.Checkhaye_Pardakhtani)")]
        public decimal Checkhaye_Pardakhtani { get; set; }
        #endregion

        #region Ras_Checkhaye_Pardakhtani
        /// <summary>
        /// Text companion in filter group 47.
        /// </summary>
        [Title("راس اسناد پرداختنی"), DefaultWidth(110), ShowIndex(62), Filterable(47)]
        public string Ras_Checkhaye_Pardakhtani { get; set; }
        #endregion

        #region Checkhaye_Bargashti
        /// <summary>
        /// Bargashti amount, in filter group 48.
        /// </summary>
        [Title("اسناد برگشتی"), DefaultWidth(110), ShowIndex(63), DigitGroup, Filterable(48)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.Checkhaye_Bargashti)")]
        public decimal Checkhaye_Bargashti { get; set; }
        #endregion

        #region Ras_Checkhaye_Bargashti
        /// <summary>
        /// Text companion in filter group 49.
        /// </summary>
        [Title("راس اسناد برگشتی"), DefaultWidth(110), ShowIndex(64), Filterable(49)]
        public string Ras_Checkhaye_Bargashti { get; set; }
        #endregion

        #region Checkhaye_Mostarad
        /// <summary>
        /// Mostarad amount, in filter group 50.
        /// </summary>
        [Title("اسناد مسترد"), DefaultWidth(110), ShowIndex(65), DigitGroup, Filterable(50)]
        [FooterBandValueAttribute("cSumRunning({0}, Data.Checkhaye_Mostarad)")]
        public decimal Checkhaye_Mostarad { get; set; }
        #endregion

        #region Ras_Checkhaye_Mostarad
        /// <summary>
        /// Text companion in filter group 51.
        /// </summary>
        [Title("راس اسناد مسترد"), DefaultWidth(110), ShowIndex(66), Filterable(51)]
        public string Ras_Checkhaye_Mostarad { get; set; }
        #endregion


        #region Parent_CodeHesab
        /// <summary>
        /// Display text for the parent account. It is held apart from ParentID, so the hierarchy
        /// link and these labels are separate values that the row builder has to keep consistent.
        /// </summary>
        [Title("کد حساب والد"), DefaultWidth(110), ShowIndex(67)]
        public string Parent_CodeHesab { get; set; }
        #endregion

        #region Parent_NameHesab
        /// <summary>
        /// Parent account name text.
        /// </summary>
        [Title("نام حساب والد"), DefaultWidth(110), ShowIndex(68)]
        public string Parent_NameHesab { get; set; }
        #endregion

        #region Parent_NameHesab_Code
        /// <summary>
        /// Combined name and code text. Its width is 250 rather than 110, like the other Name_Code
        /// columns for NameHesab, Parent and Kol.
        /// </summary>
        [Title("نام حساب والد - کد"), DefaultWidth(250), ShowIndex(69)]
        public string Parent_NameHesab_Code { get; set; }
        #endregion

        #region Parent_FullHesabName
        /// <summary>
        /// Parent full-name text.
        /// </summary>
        [Title("نام کامل حساب والد"), DefaultWidth(110), ShowIndex(70)]
        public string Parent_FullHesabName { get; set; }
        #endregion

        #region Parent_FullHesabName_Code
        /// <summary>
        /// Parent full name with code. It keeps the default 110 width, unlike
        /// Parent_NameHesab_Code.
        /// </summary>
        [Title("نام کامل حساب والد - کد"), DefaultWidth(110), ShowIndex(71)]
        public string Parent_FullHesabName_Code { get; set; }
        #endregion


        #region CodeMoaref
        /// <summary>
        /// Moaref code text, with no filter or formatting attributes.
        /// </summary>
        [Title("کد معرف"), DefaultWidth(110), ShowIndex(72)]
        public string CodeMoaref { get; set; }
        #endregion

        #region NameMoaref
        /// <summary>
        /// Moaref name text.
        /// </summary>
        [Title("نام معرف"), DefaultWidth(110), ShowIndex(73)]
        public string NameMoaref { get; set; }
        #endregion

        #region Name_Code_Moaref
        /// <summary>
        /// Combined Moaref name and code text.
        /// </summary>
        [Title("نام معرف - کد"), DefaultWidth(110), ShowIndex(74)]
        public string Name_Code_Moaref { get; set; }
        #endregion


        #region Kol_CodeHesab
        /// <summary>
        /// Kol account code text, with no filter attribute.
        /// </summary>
        [Title("کد حساب کل"), DefaultWidth(110), ShowIndex(67)]
        public string Kol_CodeHesab { get; set; }
        #endregion

        #region Kol_NameHesab
        /// <summary>
        /// Kol account name text.
        /// </summary>
        [Title("نام حساب کل"), DefaultWidth(110), ShowIndex(68)]
        public string Kol_NameHesab { get; set; }
        #endregion

        #region Kol_NameHesab_Code
        /// <summary>
        /// Combined Kol name and code text, at width 250.
        /// </summary>
        [Title("نام حساب کل - کد"), DefaultWidth(250), ShowIndex(69)]
        public string Kol_NameHesab_Code { get; set; }
        #endregion


        #region CodeHesab
        /// <summary>
        /// This is the only property with OrderIndex, set to ascending at position 1. It is
        /// declared near the end but given ShowIndex 2. Because the value is a string, a plain
        /// string sort would place "10" before "9".
        /// </summary>
        [ShowIndex(2), OrderIndex(1, SortDirectionE.Ascending)]
        [Title("کد حساب"), DefaultWidth(110)]
        public string CodeHesab { get; set; }
        #endregion


        #region NameHesab
        /// <summary>
        /// Account name column at position 3.
        /// </summary>
        [Title("نام حساب"), DefaultWidth(110), ShowIndex(3)]
        public string NameHesab { get; set; }
        #endregion

        #region NameHesab_Code
        /// <summary>
        /// Marked IsChecked along with the balance columns, and widened to 250.
        /// </summary>
        [Title("نام حساب - کد"), DefaultWidth(250), ShowIndex(4), IsChecked]
        public string NameHesab_Code { get; set; }
        #endregion

        #region FullHesabName
        /// <summary>
        /// Full account name at position 5.
        /// </summary>
        [Title("نام کامل حساب"), DefaultWidth(110), ShowIndex(5)]
        public string FullHesabName { get; set; }
        #endregion

        #region FullHesabName_Code
        /// <summary>
        /// Full account name with code at position 6, which closes the run of identity columns from
        /// 2 to 6.
        /// </summary>
        [Title("نام کامل حساب - کد"), DefaultWidth(110), ShowIndex(6)]
        public string FullHesabName_Code { get; set; }
        #endregion
        #endregion
    }
}
