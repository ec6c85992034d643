using System;

namespace Weighing.Comm
{
    /// <summary>
    /// 时间格式与时间戳（015 的 BLL 用）
    /// </summary>
    public static partial class DateTimeHelper
    {
        /// <summary>
        /// 完整日期时间格式
        /// </summary>
        public const string FullDateTimeFormatString = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 紧凑日期时间格式（到秒）
        /// </summary>
        public const string SecEasyDateTimeFormatString = "yyyyMMddHHmmss";

        /// <summary>
        /// 10 位（秒）Unix 时间戳
        /// </summary>
        public static long GetTimestamp(this DateTime dt)
        {
            return Convert.ToInt64((dt.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
        }
    }
}
