/*
 * Offers reversible text encode and decode, both passing the text as the sole argument to
 * hh.bbb().aof with a fixed string and casting the result, plus a salted MD5 digest returned as
 * uppercase hex.
 */
using System.Security.Cryptography;
using System.Text;

namespace Customize
{
    public static class KDCrypto
    {
        public static string KDEncode(string text)
        {
            return (string)hh.bbb().aof(hh.baz(), "dWTbTF)l7n", new object[]
            {
                text
            });
        }

        public static string KDDecode(string text)
        {
            return (string)hh.bbb().aof(hh.baz(), "jE>ZfF)l7q", new object[]
            {
                text
            });
        }

        public static string KDMD5(string source)
        {
            // Null or empty input yields an empty string without hashing.
            if (source == null || source.Length < 1)
            {
                return string.Empty;
            }
            // The prefix salts the digest, so "abc" is hashed as "KDabc".
            source = "KD" + source;
            return KDCrypto.Md5Hex(source);
        }

        private static string Md5Hex(string source)
        {
            StringBuilder stringBuilder = new StringBuilder();
            MD5 md = new MD5CryptoServiceProvider();
            byte[] array = md.ComputeHash(Encoding.GetEncoding("GB2312").GetBytes(source));
            for (int i = 0; i < array.Length; i++)
            {
                // Each of the 16 digest bytes becomes two uppercase hex digits, giving a
                // 32-character string.
                stringBuilder.AppendFormat("{0:X2}", array[i]);
            }
            return stringBuilder.ToString();
        }
    }
}
