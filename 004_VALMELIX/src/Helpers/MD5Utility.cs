using System.Security.Cryptography;
using System.Text;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// MD5-хэш строки в шестнадцатеричном виде (32 символа).
    /// </summary>
    public static class MD5Utility
    {
        public static string GetMd5Hash(MD5 md5Hash, string input)
        {
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input ?? string.Empty));
            var builder = new StringBuilder();
            foreach (byte b in data)
            {
                builder.Append(b.ToString("x2"));
            }
            return builder.ToString();
        }
    }
}
