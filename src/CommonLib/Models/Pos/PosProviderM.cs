/*
 * Pairs a POS provider enum value with its display title.
 */
using CommonLib.Enums;

namespace CommonLib.Models.Pos
{
    public class PosProviderM
    {
        public PosProviderEnum Provider { get; set; }
        public string Title { get; set; }
    }
}
