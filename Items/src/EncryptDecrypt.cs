/*
 * Adds string extension methods that DES-encrypt text into Base64 and turn it back, using one
 * fixed key and IV, so Decrypt recovers only text that Encrypt produced.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace Program {
    public static class EncryptDecrypt {

        /// <summary>
        /// Both methods share this key and the IV below, and DES needs 8 bytes for each. Changing
        /// either one makes earlier ciphertext fail to decrypt.
        /// </summary>
        private static readonly byte[] key = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
        private static readonly byte[] iv = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        public static string Encrypt(this string text) {
            SymmetricAlgorithm algorithm = DES.Create();
            ICryptoTransform transform = algorithm.CreateEncryptor(key, iv);
            // The text is encoded as UTF-16 bytes, so Decrypt must decode with the same encoding.
            byte[] inputbuffer = Encoding.Unicode.GetBytes(text);
            byte[] outputBuffer = transform.TransformFinalBlock(inputbuffer, 0, inputbuffer.Length);
            return Convert.ToBase64String(outputBuffer);
        }

        public static string Decrypt(this string text) {
            SymmetricAlgorithm algorithm = DES.Create();
            ICryptoTransform transform = algorithm.CreateDecryptor(key, iv);
            // Input that is not valid Base64 throws a FormatException here, before decryption
            // starts.
            byte[] inputbuffer = Convert.FromBase64String(text);
            byte[] outputBuffer = transform.TransformFinalBlock(inputbuffer, 0, inputbuffer.Length);
            return Encoding.Unicode.GetString(outputBuffer);
        }

    }
}
