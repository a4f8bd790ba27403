/*
 * Requires a string SarResid and a decimal Fee on implementing types.
 */
namespace LorviTra.Interfaces
{
    public interface ICalcRasOfObject
    {
        string SarResid { get; set; }

        decimal Fee { get; set; }
    }
}
