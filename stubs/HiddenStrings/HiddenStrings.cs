// Stands in for the hidden-string classes an obfuscator left in DataAccessLib's model and
// migrations (their string tables are not in the checkout). They decode nothing: every string
// method returns null and every init method does nothing.
namespace QHrhyeaQ1RiMrcKS9F
{
    public static class NdPwhrWYu5Ifj9v3J2
    {
        public static string m64v3r4np3Q(int id) => null;
    }
}

namespace TrvBtDprHRQt0tWfSr
{
    public static class P6BKD1OZYq7asmieTM
    {
        public static void XaiPimlzJuto8() { }
    }
}

namespace StringProtection
{
    public static class ProtectedStrings
    {
        public static string Get(int id) => null;
    }
}

namespace EncodedStrings
{
    public static class Table
    {
        public static string Get(int id) => null;
    }
}

public static class StringDecryptor
{
    public static string GetString(int id) => null;
}
