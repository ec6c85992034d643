using System;
using System.Text;

namespace SydaDor.Common
{
    /// <summary>
    /// 常用工具
    /// </summary>
    public static class Utils
    {
        private static readonly Random random = new Random();
        private const string CheckCodeChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// 转换为Int32 (the same conversion as Weighing.Utils.StrToInt)
        /// </summary>
        public static int StrToInt(object expression, int defValue)
        {
            return Weighing.Utils.StrToInt(expression, defValue);
        }

        /// <summary>
        /// 生成指定长度的随机校验码 (digits and letters)
        /// </summary>
        public static string GetCheckCode(int length)
        {
            var sb = new StringBuilder(length);
            lock (random)
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append(CheckCodeChars[random.Next(CheckCodeChars.Length)]);
                }
            }
            return sb.ToString();
        }
    }
}
