using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Tcc_UserLibriary.CommFun
{
    /// <summary>
    /// DES for the secrets the program keeps in its tables and settings (operator passwords,
    /// the parameter-screen password): EncryptDES gives Base64 text, DecryptDES reverses it.
    /// </summary>
    public static class DES
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("TccUsrLb");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("LbTccUsr");

        public static string EncryptDES(string plainText)
        {
            byte[] input = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream output = new MemoryStream())
            {
                using (CryptoStream stream = new CryptoStream(output, des.CreateEncryptor(Key, IV), CryptoStreamMode.Write))
                {
                    stream.Write(input, 0, input.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>
        /// Text that is not DES of this class (an empty or hand-written value) comes back as it
        /// was given.
        /// </summary>
        public static string DecryptDES(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }
            try
            {
                byte[] input = Convert.FromBase64String(cipherText);
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                using (MemoryStream output = new MemoryStream())
                {
                    using (CryptoStream stream = new CryptoStream(output, des.CreateDecryptor(Key, IV), CryptoStreamMode.Write))
                    {
                        stream.Write(input, 0, input.Length);
                    }
                    return Encoding.UTF8.GetString(output.ToArray());
                }
            }
            catch (FormatException)
            {
                return cipherText;
            }
            catch (CryptographicException)
            {
                return cipherText;
            }
        }
    }
}
