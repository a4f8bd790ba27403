namespace DataAccessLib.Models
{
    /// <summary>
    /// Whether an item is made by production (Tolid) or is a raw material that production consumes.
    /// </summary>
    public enum KalaTolidStateEnum : byte { None, Tolid, Masrafi }
}
