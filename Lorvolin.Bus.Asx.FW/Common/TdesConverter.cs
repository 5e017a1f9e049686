using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// <para>TdesConvertクラスは、3DES暗号化アルゴリズムを使った暗号化と復号化するクラスです。</para>
    /// <para>このクラスは継承できません。</para>
    /// </summary>
    public sealed class TdesConverter
    {

        /// <summary>
        /// Only static members are exposed; the private constructor keeps the class from being
        /// instantiated.
        /// </summary>
        private TdesConverter()
        {
        }

        /// <summary>
        ///     文字列を 3DES で文字列に暗号化（１６進数でエンコード）します。
        /// </summary>
        /// <param name="key">暗号化に使用する key (適当な文字列)</param>
        /// <param name="plaintext">暗号化対象の平文（文字列）</param>
        /// <returns>暗号化された文字列</returns>
        /// <exception cref="System.ArgumentNullException">
        ///     引数 key または plaintext が null です。
        /// </exception>
        public static string Encode(string key, string plaintext)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (plaintext == null)
            {
                throw new ArgumentNullException("plaintext");
            }
            // Encrypt takes (plaintext, key), the reverse of this method's parameter order.
            byte[] encodeData = Encrypt(plaintext, key);
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < encodeData.Length; i++)
            {
                // Each byte becomes exactly two lowercase hex digits, e.g. 0x0F gives "0f", so the
                // output is twice the ciphertext length. Decode relies on this fixed width.
                sb.Append(string.Format(null, "{0:x2}", Convert.ToInt16(encodeData[i])));
            }
            return sb.ToString();
        }

        /// <summary>
        ///     文字列を 3DES （１６進数でエンコード） で文字列に復号化します。
        /// </summary>
        /// <param name="key">暗号化に使用した key (適当な文字列)</param>
        /// <param name="encryptedText">3DES により暗号化された文字列（１６進数でエンコードされている）</param>
        /// <returns>復号化された文字列</returns>
        /// <exception cref="System.ArgumentNullException">
        ///     引数 key または encryptedText が null です。
        /// </exception>
        /// <exception cref="System.FormatException">
        ///     引数 encryptedText は[0-9A-Fa-f]以外の文字を含んでいます。
        /// </exception>
        public static string Decode(string key, string encryptedText)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            if (encryptedText == null)
            {
                throw new ArgumentNullException("encryptedText");
            }

            // ２文字ずつバイトに変換する
            byte[] encodeData = new byte[encryptedText.Length / 2];

            int nCount = 0;

            // An odd-length input loses its last character because the length is halved with
            // integer division, so "0f1" decodes as the single byte 0x0F.
            for (int i = 0; i < encodeData.Length; i++)
            {
                string postfix = encryptedText.Substring(nCount, 2);
                nCount += 2;
                // Throws FormatException on a pair that is not hexadecimal; upper and lower case
                // both parse.
                encodeData[i] = byte.Parse(postfix, NumberStyles.HexNumber, null);
            }
            return Decrypt(encodeData, key);
        }

        /// <summary>
        /// 引数 key から、Key または IV のバイト配列を作成する。
        /// </summary>
        /// <param name="keyString">元になる文字列</param>
        /// <param name="len">作成するバイト数</param>
        /// <returns>作成したバイト配列</returns>
        private static byte[] GenerateKey(string keyString, int len)
        {
            byte[] key = new byte[len];

            for (int i = 0; i < len; i++)
            {
                // Cycles through the string's characters and adds the position, truncated to a
                // byte. For "ab" and len 3 this gives 'a'(97)+0=97, 'b'(98)+1=99 and 'a'(97)+2=99.
                // An empty string throws DivideByZeroException from the modulo.
                key[i] = (byte)(keyString[i % keyString.Length] + i);
            }

            return key;
        }

        /// <summary>
        ///     文字列を 3DES で暗号化し、バイナリデータ（バイト配列）を返す。
        /// </summary>
        /// <param name="plaintext">暗号化対象の平文（文字列）</param>
        /// <param name="key">暗号化に使用する key (適当な文字列)</param>
        /// <returns>バイナリデータを格納した配列</returns>
        private static byte[] Encrypt(string plaintext, string key)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();

            // 引数 key から Key/IV を作る
            des.Key = GenerateKey(key, des.Key.Length);
            // Decrypt must derive Key and IV exactly the same way, or the data will not decrypt
            // back to the original text.
            des.IV = GenerateKey(key, des.IV.Length);

            // 文字列を UNICODE / バイナリデータへ変換
            byte[] plainData = Encoding.Unicode.GetBytes(plaintext);

            // 暗号化
            MemoryStream msEncode = new MemoryStream();

            // Plaintext is UTF-16, two bytes per character, and the provider's default CBC mode
            // with PKCS7 padding rounds up to 8-byte blocks. "abc" is 6 bytes, which becomes 8
            // bytes of ciphertext and 16 hex characters; even an empty string yields one block.
            ICryptoTransform enc = des.CreateEncryptor(des.Key, des.IV);
            CryptoStream csEncode = new CryptoStream(msEncode, enc, CryptoStreamMode.Write);
            csEncode.Write(plainData, 0, plainData.Length);
            // Closing the CryptoStream flushes the final padded block, so msEncode must not be
            // read before this. ToArray still works after the MemoryStream is closed.
            csEncode.Close();

            // 暗号化されたデータは、出力用のメモリストリームに格納されるので
            // 配列へ変換し出力用のメモリストリームを Close して呼び出し側に返す
            byte[] result = msEncode.ToArray();

            msEncode.Close();
            return result;
        }

        /// <summary>
        ///     バイナリデータ（バイト配列）を 3DES で文字列に復号化します。
        /// </summary>
        /// <param name="cryptData">3DES により暗号化されたバイナリデータ</param>
        /// <param name="key">暗号化に使用した key (適当な文字列)</param>
        /// <returns>復号化された文字列</returns>
        private static string Decrypt(byte[] cryptData, string key)
        {
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();

            // 引数 key から Key/IV を作る
            des.Key = GenerateKey(key, des.Key.Length);
            des.IV = GenerateKey(key, des.IV.Length);

            // 復号化
            MemoryStream msEncode = new MemoryStream();

            ICryptoTransform dec = des.CreateDecryptor(des.Key, des.IV);
            CryptoStream csEncode = new CryptoStream(msEncode, dec, CryptoStreamMode.Write);
            csEncode.Write(cryptData, 0, cryptData.Length);
            // Closing flushes the last block and strips the padding; a wrong key or data that is
            // not a whole number of blocks may throw CryptographicException here.
            csEncode.Close();

            // 復号化されたデータは、出力用のメモリストリームに格納されるので
            // 配列へ変換し出力用のメモリストリームを Close する
            byte[] encodeString = msEncode.ToArray();
            msEncode.Close();

            // UNICODE のバイナリデータを文字列へ変換
            return Encoding.Unicode.GetString(encodeString);
        }
    }
}
