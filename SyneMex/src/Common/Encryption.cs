/*
 * Encrypts and decrypts registration text with DES in the library's default CBC mode with PKCS7
 * padding. The key string's 16-byte MD5 digest supplies both the 8-byte key (first half) and the
 * IV (second half). EncryPW returns the ciphertext of the UTF-8 text as Base64; DisEncryPW
 * reverses this after trimming whitespace.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SyneMex.Common
{
    /// <summary>
    /// 注册信息加密解密: DES over the UTF-8 text, keyed by the MD5 of the key, written as one Base64 line.
    /// </summary>
    public static class Encryption
    {
        public static string EncryPW(string text, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (DES des = CreateDes(key))
            using (ICryptoTransform enc = des.CreateEncryptor())
            {
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string DisEncryPW(string text, string key)
        {
            // Invalid Base64 throws FormatException, and a wrong key usually fails the padding
            // check with CryptographicException.
            byte[] data = Convert.FromBase64String(text.Trim());
            using (DES des = CreateDes(key))
            using (ICryptoTransform dec = des.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static DES CreateDes(string key)
        {
            byte[] hash;
            using (MD5 md5 = MD5.Create())
            {
                hash = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            byte[] desKey = new byte[8];
            byte[] desIV = new byte[8];
            // Digest bytes 0–7 become the key and bytes 8–15 the IV.
            Array.Copy(hash, 0, desKey, 0, 8);
            Array.Copy(hash, 8, desIV, 0, 8);
            DES des = DES.Create();
            des.Key = desKey;
            des.IV = desIV;
            return des;
        }
    }
}
