/*
 * Encrypts strings with DES and decrypts them back. EncryptString turns the text into UTF-8 bytes,
 * encrypts them and returns the result as Base64. DecryptString reverses those steps and reads the
 * plaintext back as UTF-8. Both methods pass the UTF-8 bytes of the key through ResizeBytesArray
 * to build the DES key and the IV. Every failure, and any null or empty input, gives "" instead of
 * an exception. The one-argument overloads use EncryptKey.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace FenriRix
{
    /// <summary>
    /// 暗号化クラス 
    /// </summary>
    public class AlreRel
    {
        /// <summary>
        /// 暗号化キー
        /// </summary>
        public const string EncryptKey = "PLACEHOLDER_KEY1";   // DES暗号化キー (外国語、数字を入れてください。10文字以上)

        /// <summary>
        /// 文字列を暗号化
        /// </summary>
        /// <param name="str">暗号化する文字列</param>
        /// <param name="key">暗号化キー(10文字以上外国語かつ数字を入れてください)</param>
        /// <returns>暗号化した文字列</returns>
        public static string EncryptString(string str, string key)
        {
            // Null and "" return "" without encrypting, so the caller sees the same result as for
            // a failure.
            if (str == null || str == "")
                return "";
            byte[] buffer = null;

            try
            {
                byte[] OriginalByte = Encoding.UTF8.GetBytes(str);
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] OriginalKey = Encoding.UTF8.GetBytes(key);
                // A DES key is 8 bytes, so a longer key string is folded down and a shorter one is
                // padded with zeros.
                des.Key = ResizeBytesArray(OriginalKey, des.Key.Length);
                // The IV is also 8 bytes and comes from the same key bytes, so it ends up equal to
                // the key.
                des.IV = ResizeBytesArray(OriginalKey, des.IV.Length);
                MemoryStream MStream = new MemoryStream();
                ICryptoTransform ICTransform = des.CreateEncryptor();
                CryptoStream CStream = new CryptoStream(MStream, ICTransform, CryptoStreamMode.Write);
                CStream.Write(OriginalByte, 0, OriginalByte.Length);
                // This writes the final padded block into MStream; without it, ToArray would miss
                // the last block.
                CStream.FlushFinalBlock();
                buffer = MStream.ToArray();
                CStream.Close();
                MStream.Close();
            }
            catch (Exception)
            {
                // Any exception, such as a null key reaching Encoding.GetBytes, gives "" and not
                // an error.
                return "";
            }

            if (buffer != null)
                return Convert.ToBase64String(buffer);
            else
                return "";
        }

        /// <summary>
        /// 文字列を暗号化
        /// </summary>
        /// <param name="str">暗号化する文字列</param>
        /// <returns>暗号化した文字列</returns>
        public static string EncryptString(string str)
        {
            // Text encrypted here can only be decrypted with the same EncryptKey, for example
            // through DecryptString(string).
            return EncryptString(str, EncryptKey);
        }

        // 任意の長さのバイト配列を受け取り，
        // DESCryptoServiceProviderクラスのプロパティKey/IVに格納する際の変換処理
        //
        // 引数 ：元のバイト配列, 変換後のサイズ
        // 戻り値 ：指定サイズのバイト配列
        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            // New elements start at zero, so a short input leaves its trailing bytes as 0.
            byte[] newBytes = new byte[newSize];
            if (bytes.Length <= newSize)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[i] = bytes[i];
                }
            }
            else
            {
                // Bytes past newSize wrap around and are XORed into earlier slots. With 10 bytes
                // and newSize 8, bytes 8 and 9 are XORed into slots 0 and 1.
                int pointer = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[pointer++] ^= bytes[i];
                    // 最大要素数を超えたら先頭に戻る
                    if (pointer >= newBytes.Length)
                        pointer = 0;
                }
            }
            return newBytes;
        }

        /// <summary>
        /// 文字列を復号化
        /// </summary>
        /// <param name="str">復号化する文字列</param>
        /// <param name="key">暗号化キー(10文字以上外国語かつ数字を入れてください)</param>
        /// <returns>復号化した文字列</returns>
        public static string DecryptString(string str, string key)
        {
            // As in EncryptString, an empty result can mean empty input or a failed decryption.
            if (str == null || str == "")
                return "";
            string ret = "";

            try
            {

                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] OriginalKey = Encoding.UTF8.GetBytes(key);
                des.Key = ResizeBytesArray(OriginalKey, des.Key.Length);
                des.IV = ResizeBytesArray(OriginalKey, des.IV.Length);
                // Text that is not valid Base64 throws FormatException here, and the catch below
                // turns it into "".
                byte[] OriginalByte = Convert.FromBase64String(str);
                MemoryStream MStream = new MemoryStream(OriginalByte);
                ICryptoTransform ICTransform = des.CreateDecryptor();
                CryptoStream CStream = new CryptoStream(MStream, ICTransform, CryptoStreamMode.Read);
                StreamReader SReader = new StreamReader(CStream, Encoding.UTF8);
                // Decryption happens as the reader pulls data. A padding error, as on damaged data
                // or a different key, throws here and is caught.
                ret = SReader.ReadToEnd();
                SReader.Close();
                CStream.Close();
                MStream.Close();

            }
            catch (Exception)
            {
                return "";
            }

            return ret;
        }

        /// <summary>
        /// 文字列を復号化
        /// </summary>
        /// <param name="str">復号化する文字列</param>
        /// <returns>復号化した文字列</returns>
        public static string DecryptString(string str)
        {
            return DecryptString(str, EncryptKey);
        }

    }
}
