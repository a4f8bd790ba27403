// Stand-in for the obfuscator's hidden string table (Protection.StringTable). It decodes
// nothing: every lookup returns null.
namespace Protection
{
    public static class StringTable
    {
        public static string Get(int id) => null;
    }
}
