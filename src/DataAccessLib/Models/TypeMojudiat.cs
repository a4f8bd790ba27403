namespace DataAccessLib.Models
{
    /// <summary>
    /// Every value is explicit, so the order of lines does not affect the numbers; new entries need
    /// a fresh number.
    /// </summary>
    public enum TypeMojudiat : int
    {
        None = 0,
        Anbar = 1,
        GroupAnbar = 2,
        Sanad = 3,
        FactorKharid = 4,
        FactorForush = 5,
        Kala = 6,
        GroupKala = 7,
        Bank = 8,
        HesabJari = 9,
        Takhfif = 10,
        VajheNaghd = 11,
        SarmayehAvaleDoreh = 12,
        MojudiKalaAvaleDoreh = 13,
        Check = 14,
        BargashtAzKharid = 15,
        BargashtAzForush = 16,
        Tolid = 17,
        Helper = 18,
        JabejaiKalaBeineAnbars = 19,
        AnbarGardani = 20,
        PayWithPOS = 21,
        CheckBeHesabKhabandan = 22,
        CheckMoshteryNaghdKardan = 23,
        PishFactorForush = 24,
        PoorsantForush = 25,
        PoorsantKharid = 26,
        PoorsantBargashtAzForush = 27,
        PoorsantBargashtAzKharid = 28,
        BastanHesabSudoZianiPayanDoreh = 29,
        SanadEftetahief = 30,
        SanadEkhtetamief = 31,
        SearchKalas = 32,
        ForushForushgah = 33,
        ForushKitchen = 34,
        Barnameh = 35,
        KardeksKala = 36,
        FactorForushHagholAmalkari = 37,
        /// <summary>
        /// ثبت فروشهای موجودی (فروش های داخل سیستم اما در حساب داری دستی ثبت میگردند
        /// </summary>
        ForushhayeSabtShode = 38,
        KardeksKalaHagholAmali = 39,
        ForushKhati = 40,
        Daryaft = 41,
        Pardakht = 42,
        SearchHesabs = 43,
        PishFactorKharid = 44,
        SafiBarnameh = 45,
        ResidAmaniKhadamati = 45,
        HavalehAmaniKhadamati = 46,
        MergedSanad = 47,
        Hesab = 48,
        SamanehForushForush = 49,
        SamanehForushForushSearchKala = 50,
        // Voucher types the trial balance leaves out (rial, floating, floating general) or sets
        // apart (sale receipt/payment offsets); nothing in this model writes them yet.
        RIAL = 51,
        Float = 52,
        FloatGeneral = 53,
        VaarezGhabzForoosh = 54,
        VaarezPardakhtForoosh = 55,
    }

}
