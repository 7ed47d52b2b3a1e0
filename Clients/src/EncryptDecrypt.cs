/*
 * Extension methods turn a string into Base64 DES ciphertext and back. Both directions share one
 * static key and IV, so Decrypt only reverses text made by Encrypt with the same values.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Program
{
    #region EncryptDecrypt Class

    public static class EncryptDecrypt
    {
        static readonly byte[] key = { 1, 2, 3, 4, 5, 6, 7, 8 };
        static readonly byte[] iv = { 1, 2, 3, 4, 5, 6, 7, 8 };

        public static string Encrypt(this string text)
        {
            var cipher = DES.Create();

            var encryptor =
                cipher.CreateEncryptor(key, iv);

            // Text becomes UTF-16 bytes, so Decrypt must decode with Encoding.Unicode too.
            var input =
                Encoding.Unicode.GetBytes(text);

            var output =
                encryptor.TransformFinalBlock(input, 0, input.Length);

            return Convert.ToBase64String(output);
        }

        public static string Decrypt(this string text)
        {
            var cipher = DES.Create();

            var decryptor =
                cipher.CreateDecryptor(key, iv);

            // Input that isn't valid Base64 throws FormatException before any decryption is tried.
            var input =
                Convert.FromBase64String(text);

            var output =
                decryptor.TransformFinalBlock(input, 0, input.Length);

            return Encoding.Unicode.GetString(output);
        }
    }

    #endregion
}
