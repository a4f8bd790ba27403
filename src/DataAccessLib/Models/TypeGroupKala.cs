namespace DataAccessLib.Models
{
    /// <summary>
    /// Normal : گروه آماده فروش
    /// </summary>
    public enum TypeGroupKala : byte { Normal, Khadamat, Takhfif, Null }
}
