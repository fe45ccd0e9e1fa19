/*
 * Encrypts and decrypts strings with DES, exchanging the ciphertext as uppercase hexadecimal text.
 * Both directions build the key and IV the same way from the key string. Both also turn text into
 * bytes with Encoding.Default, so a value decrypts correctly only with the same key string and the
 * same system code page that encrypted it. The one-argument overloads supply the built-in key.
 */
using System;
using System.Text;
using System.Web.Security;

namespace ClassLibrary
{
    public class DESEncrypt
    {
        public DESEncrypt()
        {
        }

        public static string Encrypt(string Text)
        {
            return Encrypt(Text, "<DES_KEY>");
        }
        /// <summary>
        /// 加密 把字符串加密 
        /// </summary>
        public static string Encrypt(string Text, string sKey)
        {
            System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
            byte[] inputByteArray;
            inputByteArray = System.Text.Encoding.Default.GetBytes(Text);
            // The key string is hashed with MD5 into hex text, and its first 8 characters, taken
            // as ASCII bytes, become both the 8-byte DES key and the IV.
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock writes the padded last block. With the default PKCS7 padding, a
            // 5-byte input becomes 8 cipher bytes and so 16 hex characters, while an 8-byte input
            // grows to 16 bytes.
            cs.FlushFinalBlock();
            System.Text.StringBuilder ret = new System.Text.StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // X2 gives two uppercase hex digits per byte, which is the format Decrypt parses
                // back.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        public static string Decrypt(string Text)
        {
            return Decrypt(Text, "<DES_KEY>");
        }
        /// <summary>
        /// 解密 把密文解密
        /// </summary>
        public static string Decrypt(string Text, string sKey)
        {
            System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
            int len;
            // Each byte takes two hex characters. With an odd length the last character is
            // dropped, and a non-hex pair makes Convert.ToInt32 throw FormatException.
            len = Text.Length / 2;
            byte[] inputByteArray = new byte[len];
            int x, i;
            for (x = 0; x < len; x++)
            {
                i = Convert.ToInt32(Text.Substring(x * 2, 2), 16);
                inputByteArray[x] = (byte)i;
            }
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // A wrong key or damaged text usually fails here with a CryptographicException from
            // the padding check.
            cs.FlushFinalBlock();
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }
    }
}
