/*
 * Computes the MD5 of a string encoded as GBK and returns the digest as lowercase hex text.
 */
using System.Security.Cryptography;
using System.Text;

namespace SydaDor.Common
{
    public class Md5Helper
    {
        /// <summary>
        /// MD5 加密
        /// </summary>
        /// <param name="str">要加密的字符串</param>
        /// <returns>返回加密后的字符串</returns>
        public static string Md5(string str)
        {
            StringBuilder sb = new StringBuilder();
            MD5 md5 = new MD5CryptoServiceProvider();
            // On .NET Core, GetEncoding("GBK") throws unless the code-pages encoding provider is
            // registered.
            byte[] t = md5.ComputeHash(Encoding.GetEncoding("GBK").GetBytes(str));
            for (int i = 0; i < t.Length; i++)
            {
                // "{0:x}" does not pad, so byte 0x0A becomes "a" rather than "0a", and the result
                // can be shorter than 32 characters.
                sb.AppendFormat("{0:x}", t[i]);
            }
            return sb.ToString();
        }
    }
}
