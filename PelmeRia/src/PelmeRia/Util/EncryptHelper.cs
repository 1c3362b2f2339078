/*
 * Computes the MD5 digest of text encoded as UTF-8 and formats it as uppercase hexadecimal.
 */
using System.Security.Cryptography;
using System.Text;

namespace PelmeRia.Util
{
    /// <summary>
    /// 摘要与加密
    /// </summary>
    public static class EncryptHelper
    {
        /// <summary>
        /// 文本（UTF-8）的 MD5 摘要，32 位大写十六进制
        /// </summary>
        public static string MD5Encrypt(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder builder = new StringBuilder(hash.Length * 2);
                // X2 pads each of the 16 digest bytes to two digits, so 0x0A becomes 0A and the
                // result is always 32 characters.
                foreach (byte b in hash)
                    builder.Append(b.ToString("X2"));
                return builder.ToString();
            }
        }
    }
}
