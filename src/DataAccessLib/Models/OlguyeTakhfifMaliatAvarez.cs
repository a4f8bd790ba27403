/*
 * Three implicit values: Manual is 0, Public 1 and Vijeh 2.
 */
namespace DataAccessLib.Models
{
    public enum OlguyeTakhfifMaliatAvarez { Manual, Public, Vijeh }
}
