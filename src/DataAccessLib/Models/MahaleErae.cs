/*
 * None is 0x14, which is 20, not 0, so default(MahaleErae) names no member.
 */
namespace DataAccessLib.Models
{
    public enum MahaleErae { Sud_o_Zian = 0x00000001, Taraznameh = 0x00000002, Taraznameh_Sud_o_Zian = 0x00000003, Surat_Gardesh_Vojuh_Naghd = 0x00000004, Surat_Hesab_Sud_Anbashte = 0x00000005, None = 0x00000014 }
}
