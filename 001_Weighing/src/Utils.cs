using System;
using System.Collections.Generic;
using System.Linq;

namespace Weighing
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class Utils
    {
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
