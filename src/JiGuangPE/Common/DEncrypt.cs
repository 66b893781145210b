/*
 * Encrypts strings with DES into uppercase hex and decrypts that hex back. The key and IV both
 * come from an MD5 digest of a built-in constant, and the MD5 class produces that uppercase hex
 * digest.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace JiGuangPE.Common.DEncrypt
{
    /// <summary>
    /// DES 加密/解密（密文为十六进制大写字符串）
    /// </summary>
    public class DEncrypt
    {
        private const string DefaultKey = "JiGuangPE";

        public static string Encrypt(string original)
        {
            using (DES des = CreateDes())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(original);
                    cs.Write(data, 0, data.Length);
                }
                StringBuilder sb = new StringBuilder();
                // Each cipher byte becomes two uppercase hex digits. With DES's default PKCS7
                // padding, the output length is always a multiple of 16 characters.
                foreach (byte b in ms.ToArray()) sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }

        public static string Decrypt(string original)
        {
            if (string.IsNullOrEmpty(original)) return string.Empty;
            // Input is read two hex digits per byte, so an odd trailing character is ignored and a
            // non-hex pair throws FormatException.
            byte[] data = new byte[original.Length / 2];
            for (int i = 0; i < data.Length; i++) data[i] = Convert.ToByte(original.Substring(i * 2, 2), 16);
            using (DES des = CreateDes())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static DES CreateDes()
        {
            DES des = DES.Create();
            // The first 8 characters of the 16-character digest slice are taken as ASCII bytes to
            // form the 8-byte key. The same bytes serve as the IV, so equal plaintexts always give
            // equal ciphertext.
            byte[] key = Encoding.ASCII.GetBytes(MD5.md5_upper(DefaultKey, 16).Substring(0, 8));
            des.Key = key;
            des.IV = key;
            return des;
        }
    }

    /// <summary>
    /// MD5 摘要
    /// </summary>
    public class MD5
    {
        /// <summary>大写MD5：code 为 16 时取32位结果的中间16位</summary>
        public static string md5_upper(string str, int code)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(str))) sb.Append(b.ToString("X2"));
                string hash = sb.ToString();
                // For code 16, the result is characters 8 to 23 of the 32-character hex digest, so
                // 0123456789ABCDEF0123456789ABCDEF gives 89ABCDEF01234567. Any other code returns
                // all 32 characters.
                return code == 16 ? hash.Substring(8, 16) : hash;
            }
        }
    }
}
