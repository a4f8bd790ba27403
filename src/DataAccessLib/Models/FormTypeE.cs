/*
 * Declares FormTypeE, which numbers form kinds implicitly from Unknown = 0, and TypeSanad, whose
 * members carry explicit values 0 through 6. In FormTypeE most kinds come as a pair followed by
 * its All variant, so Kharid is 1, KharidAll 2 and Forush 3.
 */
namespace DataAccessLib.Models
{
    public enum FormTypeE
    {
        Unknown = 0,
        Kharid,
        KharidAll,
        Forush,
        ForushAll,
        Daryaft,
        DaryaftAll,
        Pardakht,
        PardakhtAll,
        SanadDasti,
        SanadDastiAll,
        GozashtanCheckBeHesab,
        GozashtanCheckBeHesabAll,
        NaghdCheckMoshteri,
        NaghdCheckMoshteriAll,
        VosulCheckMoshteri,
        VosulCheckMoshteriAll,
        NaghdCheckKhodeman,
        NaghdCheckKhodemanAll,
        PassCheckKhodeman,
        PassCheckKhodemanAll,
        BargashtAzKharid,
        BargashtAzKharidAll,
        BargashtAzForush,
        BargashtAzForushAll,
        Tolid,
        TolidAll,
        JabejaiKalaBeineAnbar,
        JabejaiKalaBeineAnbarAll,
        Anbargardani,
        AnbargardaniAll,
        BargashtCheck,
        BargashtCheckAll,
        /// <summary>
        /// From here on members have no All partner, and because every value is implicit, inserting
        /// a member above renumbers all that follow.
        /// </summary>
        PoorsantForush,
        PoorsantBargashtAzForush,
        EsterdadYaOudatCheck,
        Barnameh,
        ForushHagholAmalkari,
        ViewBarnameh,
        AddEditManualSanad,
        ViewKardeksHesab,
        SearchHesabs,
        SearchKalas,
        SafiBarnameh,
        MergedSanad,
        SamaneForushForush,
    }


    /// <summary>
    /// نوع فرها
    /// </summary>
    public enum TypeSanad
    {
        None = 0x00000000,
        FactorForush = 1,
        FactorKharid = 2,
        Daryaft = 3,
        Pardakht = 4,
        BargashtAzForush = 5,
        BargashtAzKharid = 6
    }


}
