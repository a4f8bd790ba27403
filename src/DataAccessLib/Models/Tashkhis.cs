/*
 * Tasvieh is listed last yet holds 0, so it is the default.
 */
namespace DataAccessLib.Models
{
    public enum Tashkhis : byte { Bedehkar = 0x01, Bestankar = 0x02, Tasvieh = 0x00}
}
