using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Weighing
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// 默认日期时间格式
        /// </summary>
        public const string DefaultDataTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>上传成功/失败标记与重量单位 (DorsaNexUpload; hidden strings of the original code).</summary>
        public static readonly string OK = Weighing.Comm.Extensions.JoinStr();
        public static readonly string NG = Weighing.Comm.Extensions.JoinStr();
        public static readonly string kg = Weighing.Comm.Extensions.JoinStr();

        /// <summary>
        /// 转换为Int32: whole numbers as they are, decimal text truncated; empty or unparsable text gives defValue
        /// </summary>
        public static int StrToInt(object expression, int defValue)
        {
            string s = expression?.ToString().Trim();
            if (string.IsNullOrEmpty(s))
            {
                return defValue;
            }
            if (int.TryParse(s, out int i))
            {
                return i;
            }
            return decimal.TryParse(s, out decimal d) && d >= int.MinValue && d <= int.MaxValue ? (int)d : defValue;
        }

        /// <summary>
        /// 对象转换为Int32
        /// </summary>
        public static int ObjToInt(object expression, int defValue)
        {
            return StrToInt(expression, defValue);
        }

        /// <summary>
        /// 转换为decimal; empty or unparsable text gives defValue
        /// </summary>
        public static decimal StrToDecimal(object expression, decimal defValue)
        {
            string s = expression?.ToString().Trim();
            return decimal.TryParse(s, out decimal d) ? d : defValue;
        }

        /// <summary>
        /// 对象转换为decimal
        /// </summary>
        public static decimal ObjToDecimal(object expression, decimal defValue)
        {
            return StrToDecimal(expression, defValue);
        }

        /// <summary>
        /// 转换为float; empty or unparsable text gives defValue
        /// </summary>
        public static float StrToFloat(object strValue, float defValue)
        {
            string s = strValue?.ToString().Trim();
            return float.TryParse(s, out float f) ? f : defValue;
        }

        /// <summary>
        /// 转换为double; empty or unparsable text gives defValue
        /// </summary>
        public static double StrToDouble(object strValue, double defValue)
        {
            string s = strValue?.ToString().Trim();
            return double.TryParse(s, out double d) ? d : defValue;
        }

        /// <summary>
        /// 转换为bool: "true"/"false" in any case; anything else gives defValue
        /// </summary>
        public static bool StrToBool(object expression, bool defValue)
        {
            string s = expression?.ToString().Trim();
            return bool.TryParse(s, out bool b) ? b : defValue;
        }

        /// <summary>
        /// 转换为时间; empty or unparsable text gives defValue
        /// </summary>
        public static DateTime StrToDateTime(object str, DateTime defValue)
        {
            string s = str?.ToString().Trim();
            return DateTime.TryParse(s, out DateTime dt) ? dt : defValue;
        }

        /// <summary>
        /// 转换为时间; empty or unparsable text gives the current time
        /// </summary>
        public static DateTime StrToDateTime(object str)
        {
            return StrToDateTime(str, DateTime.Now);
        }

        /// <summary>
        /// 对象转换为时间
        /// </summary>
        public static DateTime ObjectToDateTime(object obj)
        {
            return StrToDateTime(obj);
        }

        /// <summary>
        /// 时间转换为UTC时间文本（ISO 8601，如 2024-05-10T01:02:03Z）
        /// </summary>
        public static string UtcTime(DateTime time)
        {
            return time.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'");
        }

        /// <summary>
        /// 按分隔字符串拆分, keeping empty items; text without the separator gives itself, null or empty text an empty array
        /// </summary>
        public static string[] SplitString(string strContent, string strSplit)
        {
            if (string.IsNullOrEmpty(strContent))
            {
                return new string[0];
            }
            return strContent.Split(new[] { strSplit }, StringSplitOptions.None);
        }

        /// <summary>
        /// 按分隔符拆分字符串, leaving out empty items; null or empty text gives an empty list
        /// </summary>
        public static List<string> SplitToList(string str, string separator)
        {
            if (string.IsNullOrEmpty(str))
            {
                return new List<string>();
            }
            return str.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// 拼接为字符串, the items joined by the separator
        /// </summary>
        public static string GetArrayStr(List<string> list, string speater)
        {
            return list == null ? string.Empty : string.Join(speater, list);
        }

        /// <summary>
        /// 获取目录下匹配的文件 (full paths); a missing directory throws DirectoryNotFoundException
        /// </summary>
        /// <param name="isSearchChild">是否搜索子目录</param>
        /// <summary>Each byte as two upper-case hex digits, joined by the separator.</summary>
        public static string ByteToHexStr(byte[] bytes, string separator)
        {
            return string.Join(separator, bytes.Select(b => b.ToString("X2")));
        }

        public static string[] GetFileNames(string directoryPath, string searchPattern, bool isSearchChild)
        {
            return Directory.GetFiles(directoryPath, searchPattern, isSearchChild ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
        }

        /// <summary>
        /// Base64 编码 of the text's UTF-8 bytes
        /// </summary>
        public static string Base64(string str)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str ?? string.Empty));
        }

        /// <summary>
        /// 获取时间戳 (Unix time, UTC)
        /// </summary>
        /// <param name="bflag">为真时获取10位(秒)时间戳,为假时获取13位(毫秒)时间戳</param>
        public static long GetTimestamp(bool bflag = true)
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return bflag ? Convert.ToInt64(ts.TotalSeconds) : Convert.ToInt64(ts.TotalMilliseconds);
        }
    }
}
