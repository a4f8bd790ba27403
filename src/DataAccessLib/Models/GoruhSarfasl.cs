/*
 * Groups run from 1 to 9 with explicit hex values, so the default 0 matches no named group.
 */
namespace DataAccessLib.Models
{
    public enum GoruhSarfasl
    {
        DaraiJari = 0x00000001,
        DaraiSabet = 0x00000002,
        BedehiJari = 0x00000003,
        BedehiBolandModatVaZakhayer = 0x00000004,
        SarmayehVaHoghughSahebanSaham = 0x00000005,
        Daramad = 0x00000006,
        GheymatTamamShode = 0x00000007,
        Hazineh = 0x00000008,
        Entezami = 0x00000009
    }
}
