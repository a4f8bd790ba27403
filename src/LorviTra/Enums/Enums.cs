/*
 * Declares two enums in separate namespaces: a byte-backed print size and a sort direction.
 */
namespace LorviTra.Enums
{
    public enum FactorForushSizeEnum : byte { ISO_A5, ISO_A4, Label_Fish }
}

namespace LorviTra.Models.ReportModels
{
    public enum SortDirectionE { None, Ascending, Descending }
}
