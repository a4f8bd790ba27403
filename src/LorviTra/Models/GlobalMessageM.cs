namespace LorviTra.Models
{
    /// <summary>
    /// Named messages shown in the goods ledgers. A message's full text is its name.
    /// </summary>
    public static class GlobalMessageM
    {
        public enum MessageNameE { GHAB1 }

        public static string ToMessageFull(this MessageNameE _MessageName)
        {
            return _MessageName.ToString();
        }
    }
}
