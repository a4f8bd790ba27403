/*
 * Exposes four decimal sale fee slots, FeeForush1 through FeeForush4, on implementing types.
 */
namespace DataAccessLib.Interfaces
{
    public interface IFeeForushs
    {
        decimal FeeForush1 { get; set; }

        decimal FeeForush2 { get; set; }

        decimal FeeForush3 { get; set; }

        decimal FeeForush4 { get; set; }
    }
}
