using DataAccessLib.Models;

namespace LorviTra
{
    /// <summary>
    /// Fixed ledger codes of the year-end vouchers and of the closing stock accounts.
    /// </summary>
    public static class PublicItemsConst
    {
        public const string HesabLocalSanadEftetahieh = "13";
        public const string HesabLocalSanadEkhtetamieh = "9";
        public const string HesabLocalSudOZianSanavati = "11";
        public const string HesabLocalMojudiKalaPayanDorehAnbar = "16274";
    }

    /// <summary>
    /// Code prefix of the per-warehouse stock accounts (the children of 95 are linked to one
    /// warehouse each), as the stock-take voucher finds them.
    /// </summary>
    public static class HesabCodeManager
    {
        public const string Anbar = "95";
    }

    /// <summary>
    /// Text pieces and the miscellaneous-account prefix used by the receipt vouchers.
    /// </summary>
    public static class CommonVariables
    {
        public const string Hesab_MoinMoteferegheh = "176";
        public const string TedadeFaseleh = " - ";
        public const string Daryafttozihate_HashTag = " #";
    }

    public static class TBConst
    {
        /// <summary>
        /// The number a property type carries in formula placeholders such as "[S2]".
        /// </summary>
        public static int ReadPropertyType(PropertyTypeEnum _Type)
        {
            return (int)_Type;
        }
    }

    /// <summary>
    /// A pair of values, e.g. a due date and an amount.
    /// </summary>
    public class PairedValue<T1, T2>
    {
        public T1 Value1 { get; set; }
        public T2 Value2 { get; set; }
    }
}

namespace LorviTra.Properties.CustomQueries
{
    /// <summary>
    /// Ledger codes of the stock-count difference accounts: the loss goes to administrative
    /// expense, the gain to asset revaluation income.
    /// </summary>
    public static class CustomQueriesCommenClass
    {
        public const string AnbarGardaniDaltaliaHezinehHesabeCode = "163";
        public const string AnbarGardaniDaltaliaDaramadHesabeCode = "6001";
    }
}
