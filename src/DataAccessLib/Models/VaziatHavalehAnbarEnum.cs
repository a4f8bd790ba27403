/*
 * An int-backed enum with values 1 through 7, so the default 0 names no state.
 */
namespace DataAccessLib.Models
{
    public enum VaziatHavalehAnbarEnum : int
    {
        DarJaryan = 0x00000001,
        KartablHesabdari = 0x00000002,
        SanadKhorde = 0x00000003,
        MarjooiAzHesabradi = 0x00000004,
        Deleted = 0x00000005,
        BayganiAnbar = 0x00000006,
        BayganiHesabdari = 0x00000007,
    }
}
