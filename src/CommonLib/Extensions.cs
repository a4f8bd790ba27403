namespace CommonLib
{
    public static class Extensions
    {
        /// <summary>
        /// Replaces the Arabic yeh (ي, ى) and kaf (ك) with the Persian yeh (ی) and keheh (ک).
        /// </summary>
        public static string CorrectArabicAlphabetic(this string _Text)
        {
            return _Text?.Replace('\u064A', '\u06CC').Replace('\u0649', '\u06CC').Replace('\u0643', '\u06A9');
        }
    }
}
