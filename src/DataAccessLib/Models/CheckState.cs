/*
 * Byte-backed check state in which None is the default 0.
 */
namespace DataAccessLib.Models
{
    public enum CheckState : byte { None, Naghd, Bargasht }
}
