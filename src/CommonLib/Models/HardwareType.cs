/*
 * Declares a byte-backed hardware kind in which Optional is the default 0.
 */
namespace CommonLib.Models
{
    public enum HardwareType : byte { Optional, HDD, Processor }
}
