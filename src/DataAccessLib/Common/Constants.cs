using System.Collections.Generic;

namespace DataAccessLib.Common
{
    public static class Constants
    {
        /// <summary>
        /// Letters of the Persian alphabet in order; a plate's letter part is an index into it.
        /// </summary>
        public static readonly List<string> Persian_Apabet = new List<string>
        {
            "الف", "ب", "پ", "ت", "ث", "ج", "چ", "ح", "خ", "د", "ذ", "ر", "ز", "ژ", "س", "ش",
            "ص", "ض", "ط", "ظ", "ع", "غ", "ف", "ق", "ک", "گ", "ل", "م", "ن", "و", "ه", "ی"
        };
    }
}
