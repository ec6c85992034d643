/*
 * Computes MD5 digests of strings and returns them as hex text. Md5 hashes the UTF-8 bytes and
 * writes lowercase hex. GetMD5String hashes through GetMD5Bytes with a chosen encoding, UTF-8 by
 * default, and MD5BytesToString formats the result as uppercase hex. For the same UTF-8 input the
 * two paths give the same digest in different letter case.
 */
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Weighing.Comm
{
    public static class Md5Helper
    {
        /// <summary>
        /// MD5进行加密
        /// </summary>
        public static string Md5(string str)
        {
            // Each 16-byte digest becomes 32 lowercase hex characters; a null str throws from
            // GetBytes.
            StringBuilder sb = new StringBuilder();
            MD5CryptoServiceProvider m5 = new MD5CryptoServiceProvider();
            //计算指定字节数组的哈希值
            byte[] md5s = m5.ComputeHash(Encoding.GetEncoding("UTF-8").GetBytes(str));
            for (int i = 0; i < md5s.Length; i++)
            {
                //根据计算得到的字节转换为相应的16进制数的字符串
                sb.AppendFormat("{0:x2}", md5s[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 获取MD5值
        /// </summary>
        /// <param name="str">字符串</param> 
        /// <param name="encoding">编码,需要自己知道字符串的编码</param>
        /// <returns>返回MD5值</returns>
        public static string GetMD5String(string str, Encoding encoding = null)
        {
            return MD5BytesToString(GetMD5Bytes(str, encoding));
        }

        /// <summary>
        /// 获取MD5值
        /// </summary>
        /// <param name="str">字符串</param> 
        /// <param name="encoding">编码,需要自己知道字符串的编码</param>
        /// <returns>返回MD5值字节列表</returns>
        public static byte[] GetMD5Bytes(string str, Encoding encoding = null)
        {
            // A null str skips hashing and returns null, which MD5BytesToString turns into an
            // empty string.
            byte[] ret = null;

            if (str != null)
            {
                //确定编码,默认utf8
                if (encoding == null)
                    encoding = Encoding.UTF8;

                //1、将"字符"转换为相应的字节数据
                byte[] bytes = encoding.GetBytes(str);
                //2、获取MD5对象
                using (var md5 = MD5.Create())
                {
                    //3、使用MD5进行对字节数据加密
                    ret = md5.ComputeHash(bytes);
                }
            }
            return ret;
        }

        /// <summary> 
        /// MD5 转 字符串
        /// </summary> 
        /// <param name="md5s">字节数据</param> 
        /// <returns>字符串</returns> 
        private static string MD5BytesToString(byte[] md5s)
        {
            var str = new StringBuilder();
            if (md5s != null)
            {
                foreach (var b in md5s)
                {
                    // X2 writes two uppercase digits per byte, so 0x0A becomes 0A.
                    str.Append(b.ToString("X2"));
                }
            }
            return str.ToString();
        }
    }
}
