using System.Security.Cryptography;
using System.Text;

namespace CommonLib
{
    /// <summary>
    /// One-way hash of a password: SHA-256 of its UTF-8 bytes, as lower-case hex. The seeded user
    /// and the login check both go through HashString, so they always agree.
    /// </summary>
    public static class HashHelper
    {
        public static string HashString(string _Text)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(_Text ?? string.Empty));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
