using System.Security.Cryptography;
using System.Text;

namespace Program
{
    /// <summary>
    /// The hash the user passwords are stored with: MD5 of the UTF-8 text as lower-case hex.
    /// </summary>
    static class Encryption128bit
    {
        public static string GetMd5Hash(MD5 md5Hash, string input)
        {
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            foreach (byte b in data)
                sBuilder.Append(b.ToString("x2"));
            return sBuilder.ToString();
        }
    }
}
