/*
 * Encrypts and decrypts strings with DES, using one key string as both key and IV and passing
 * ciphertext as uppercase hex; it also makes a salted MD5 digest and random key strings.
 * MD5Encrypt and MD5Decrypt are a pair: text goes through Encoding.Default to bytes, through a
 * CryptoStream into a MemoryStream, then to or from hex, so both sides need the same key and the
 * same system encoding.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace WxPayAPI.lib
{
    public class MD5
    {

        /// <summary>
        /// 生成DES算法需要的密钥串
        /// </summary>
        /// <returns></returns>
        public static string GenerateKey()
        {

            DESCryptoServiceProvider des = (DESCryptoServiceProvider)System.Security.Cryptography.DES.Create();
            // Each key byte is cut to 7 bits so every char is ASCII, which lets ASCII.GetBytes in
            // MD5Encrypt turn it back into 8 bytes; the masked key is not des.Key itself.
            return new string(des.Key.Select(b => (char)(b & 0x7F)).ToArray());
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="pToEncrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string pToEncrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] source = Encoding.Default.GetBytes(pToEncrypt);
            // ASCII.GetBytes gives one byte per character, so sKey must have exactly 8 characters,
            // the DES key and block size; the setters reject other lengths.
            des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);

            MemoryStream ms = new MemoryStream();
            CryptoStream mStream = new CryptoStream(ms, des.CreateEncryptor(),
                                            CryptoStreamMode.Write);
            mStream.Write(source, 0, source.Length);
            // Writes the last padded block: with the default PKCS7 padding 5 input bytes become 8
            // cipher bytes (16 hex chars), and 8 bytes become 16.
            mStream.FlushFinalBlock();
            StringBuilder outStr = new StringBuilder();

            foreach (byte iByte in ms.ToArray())
            {
                outStr.AppendFormat("{0:X2}", iByte);
            }
            outStr.ToString();
            return (outStr.ToString());
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="pToDecrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string MD5Decrypt(string pToDecrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            //用来存储解密后的字符
            byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
            // Each pair of hex digits becomes one byte; an odd last character is dropped by the
            // integer division.
            for (int x = 0; x < pToDecrypt.Length / 2; x++)
            {
                int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }

            des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream mStream = new CryptoStream(ms, des.CreateDecryptor(),
                                                                        CryptoStreamMode.Write);
            mStream.Write(inputByteArray, 0, inputByteArray.Length);
            // Checks and strips the padding, so a wrong key or damaged hex usually ends in a
            // CryptographicException here.
            mStream.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();

            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }


        //转MD5
        public static string getMD5STR(string str)
        {
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            Encoding enc = Encoding.UTF8;
            // The salt field is put before the input ahead of UTF-8 encoding, so digests match
            // only those made with the same salt.
            byte[] result = md5.ComputeHash(enc.GetBytes(myvalidateMd5 + str));

            string r = "";
            for (int i = 0; i < result.Length; i++)
            {
                // Lowercase hex, two chars per byte: the 16-byte digest gives 32 characters.
                r += result[i].ToString("x2");
            }
            return r;
        }

        private static string myvalidateMd5 = "YOUR_VALIDATE_SALT";

    }
}
