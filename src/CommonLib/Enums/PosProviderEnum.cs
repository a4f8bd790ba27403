/*
 * Lists three POS providers with explicit values starting at 1, so 0 has no named member.
 */
namespace CommonLib.Enums
{
    public enum PosProviderEnum { PardakhtElectornicSamanKish = 1, BehPardakhtMellat = 2, Sadad = 3 }
}
