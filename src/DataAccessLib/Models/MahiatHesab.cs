/*
 * An int-backed enum with explicit values 1 through 5, so the default 0 is unnamed.
 */
namespace DataAccessLib.Models
{
    public enum MahiatHesab : int
    {

        Bedehkar_Bestankar = 0x00000001,

        BeduneMandehBestankar = 0x00000002,

        BeduneMandehBedehkar = 0x00000003,

        Bedehkar = 0x00000004,

        Bestankar = 0x00000005
    }
}
