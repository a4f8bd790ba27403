namespace LorviTra.Helpers
{
    public partial class FactorHelper
    {
    }
}
