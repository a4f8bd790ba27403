namespace LorviTra
{
    /// <summary>
    /// IDs of the CommonInfos rows the database seed writes; setters Find and Reload the row, so
    /// each member names a seeded row. HesabBedehkarMaliatKharid is the same row as
    /// SpacialItems.HesabBedehkarMaliat, which its reader uses.
    /// </summary>
    public enum CommonInfoEnum
    {
        CustomerCompanyLogo = 1,
        CustomerCompanyName = 10,
        PrintHeader = 11,
        CustomerCompanyCodeEghtesadi = 14,
        HesabBedehkarTakhfifKharid = 21,
        HesabBestankarTakhfifForush = 23,
        HesabBedehkarMaliatKharid = 24,
        DarsadPublicMaliat = 29,
        DefaultIDSanadGenerationType = 30,
        DarsadPublicAvarez = 33,
        KarmozdForushAghsatiDarsad = 34,
        DarsadPublicTakhfif = 38,
        PrintFooter = 41,
        FactorForushCommonTozihat = 43,
    }

    /// <summary>
    /// CommonInfos row IDs of the special accounts and weighed-barcode layout. Rows the setters
    /// create on first use (production formula name, commission-agency accounts) lie above the
    /// seeded range; DefaultHesabHagholAmalkari is row 63, which SetDefaltHesabHagholAmalkari writes.
    /// </summary>
    public enum SpacialItems
    {
        ShenasehBarcodeVazniValue = 12,
        BarcodeVazniAsharVaznIndex = 13,
        BarcodeVazniAsharVaznLength = 15,
        MarkazDaramad = 22,
        HesabBedehkarMaliat = 24,
        HesabBestankarMaliat = 25,
        HesabBedehkarAvarez = 26,
        HesabBestankarAvarez = 27,
        MarkazHazineh = 28,
        ShenasehBarcodeVazniIndex = 32,
        BarcodeVazniCodeKalaIndex = 37,
        SerialFactorForushTypeIndex = 39,
        SerialFactorForushMarkazi = 40,
        BarcodeVazniFeeVahedIndex = 47,
        BarcodeVazniFeeVahedLength = 48,
        BarcodeVazniEnabled = 53,
        BarcodeVazniCodeKalaLength = 60,
        BarcodeVazniVaznAsliIndex = 61,
        BarcodeVazniVaznAsliLength = 62,
        DefaultHesabHagholAmalkari = 63,
        FormulTolidHesabName = 67,
        HesabMosharekatHagholAmalkari = 68,
        DaramadMosharekatHagholAmalkari = 69,
        HazinehMosharekatHagholAmalkari = 70,
    }

    /// <summary>
    /// UsersSettings keys. All the key enums share the one Key column, so their values are
    /// distinct from each other and from the literal keys used by the Read/Set methods;
    /// بازیابسنادفروش is key 75, which ReadEnableBazaryabForush reads.
    /// </summary>
    public enum EnumKeyUserSetting
    {
        بازیابسنادفروش = 75,
        کاربرپالتاکسنت = 222,
        کاربرپالتاصلی = 223,
        کاربرعکس = 224,
        کاربرنماپیش_فرماهیت = 225,
    }

    public enum UserSettingsKeyEnum
    {
        SamaneForushForoshDetails = 231,
        SamaneForushInvoiceModAndValue = 232,
        FolderPathSamandehiForushFactor = 233,
        FolderPathSamandehiHavalehForush = 234,
    }
}

namespace LorviTra.Enums
{
    /// <summary>
    /// The expiry-check key is 53, the key ReadDefaultDaysBeforCheckDateForAlert reads.
    /// </summary>
    public enum UserSettingsEnums
    {
        کنترل_کردن_تاریخ_در_هشدار_انقضای_کالا = 53,
        خروجی_فاکتور_فروش_به_چه_صورت = 201,
        الگوی_چاپ_فاکتور_در_قالب_کاغذی_a4 = 202,
        تجمیع_کالای_تکراری_در_سبد_صدور_فاکتور_فروش = 203,
        فعال_بودن_فاکتور_فروش_در_فروشگاه = 204,
        فعال_بودن_چاپ_حواله_انبار = 205,
        نمایش_بازاریاب_در_فاکتور = 206,
        نمایش_بازاریاب_در_حواله = 207,
    }

    /// <summary>
    /// AllaccessInfo is the key Users.Helper writes the mobile-POS access modes under.
    /// </summary>
    public enum ProgramSettings
    {
        ashkhasFavoriteParents = 241,
        MonitoringKardeksKalaState = 242,
        CallerIDEnabled = 243,
        DefaultDashboardPageIndex = 244,
        AllaccessInfo = 245,
    }
}

namespace DataAccessLib.Models
{
    /// <summary>
    /// Print-template keys; the receipt template is key 118, which ReadDaryaftYaPardakhtVajh reads.
    /// </summary>
    public enum AppSetting
    {
        DaftarKolAddPrintTemplate_Daryaft = 118,
        DaftarKolAddPrintTemplate_PardakhtOrEsterdad = 211,
        DaftarKolAddPrintTemplate_Safi = 212,
        DaftarKolAddPrintTemplate_KardeksHesab = 213,
        DaftarKolAddPrintTemplate_KardeksAnbar = 214,
        DaftarKolAddPrintTemplate_SanadHesabdari = 215,
    }

    public static class KeyValue
    {
        public enum UserSettingKey
        {
            PosFactorAccessMode = (int)LorviTra.Enums.ProgramSettings.AllaccessInfo,
        }
    }
}
