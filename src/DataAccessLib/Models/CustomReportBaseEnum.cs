
/*
 * Report bases run from 1 to 5, so the default 0 names no member.
 */
namespace DataAccessLib.Models
{
    public enum CustomReportBaseEnum { Hesabha = 0x00000001, Kalaha = 0x00000002, KardeksHesab = 0x00000003, KardeksKala = 0x00000004, Factors = 0x00000005 }
}
