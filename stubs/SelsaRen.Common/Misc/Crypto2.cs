// Stands in for the maker's password encryption (SelsaRen.Common.Misc.Crypto2): AES-256-CBC with a
// fixed key of this program and an HMAC-SHA256 tag, written as Base64 (safe inside an XML attribute).
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SelsaRen.Common.Misc
{
    /// <summary>
    /// Reversible encryption of the passwords kept in database list files.
    /// </summary>
    public static class Crypto2
    {
        private static readonly byte[] s_key = Hash("Propagate database list password key");
        private static readonly byte[] s_macKey = Hash("Propagate database list password tag");

        /// <summary>
        /// Base64 of IV + cipher text + tag.
        /// </summary>
        public static string Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(s_key, aes.IV))
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] body = aes.IV.Concat(encryptor.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
                return Convert.ToBase64String(body.Concat(Tag(body)).ToArray());
            }
        }

        /// <summary>
        /// Throws (FormatException or CryptographicException) on text that Encrypt did not make.
        /// </summary>
        public static string Decrypt(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            byte[] body = data.Take(data.Length - 32).ToArray();
            if (!Tag(body).SequenceEqual(data.Skip(body.Length)))
            {
                throw new CryptographicException("The text is not an encrypted password.");
            }
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(s_key, body.Take(16).ToArray()))
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(body, 16, body.Length - 16));
            }
        }

        private static byte[] Hash(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(text));
            }
        }

        private static byte[] Tag(byte[] body)
        {
            using (HMACSHA256 hmac = new HMACSHA256(s_macKey))
            {
                return hmac.ComputeHash(body);
            }
        }
    }
}
