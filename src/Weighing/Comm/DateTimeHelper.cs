/*
 * Static helpers that convert between DateTime values and Unix-epoch seconds or milliseconds, in
 * local or UTC terms.
 */
using System;

namespace Weighing.Comm
{
    /// <summary>
    /// 日期帮助类
    /// </summary>
    public static partial class DateTimeHelper
    {
        /// <summary>
        /// 将System.DateTime时间格式转换为数据库时间格式
        /// </summary>
        /// <param name="time">DateTime类型</param>
        /// <returns>数据库时间格式</returns>
        public static int ConvertDateTimeInt(DateTime time)
        {
            // TimeZone.ToLocalTime treats the Unspecified epoch as UTC, so startTime is the epoch
            // on the local clock. At UTC+8, startTime is 08:00 local, and a local time of 08:00:10
            // gives 10 seconds.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return (int)(time - startTime).TotalSeconds;
        }

        /// <summary>
        /// 获取1970至今的毫秒、秒
        /// </summary>
        /// <param name="millisecond"></param>
        /// <returns>毫秒数</returns>
        public static long GetUnixTimestamp(bool millisecond = true)
        {
            if (millisecond)
            {
                return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            }
            // Seconds are returned only when millisecond is false.
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>
        /// 装Unix时间戳
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static long ToMillisecondTimestamp(this DateTime dt)
        {
            // The UTC epoch kind makes the subtraction independent of the machine's time zone; an
            // Unspecified dt is still read as local time by ToUniversalTime.
            DateTime time2 = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return (long)((dt.ToUniversalTime() - time2).TotalMilliseconds);
        }

        /// <summary>
        /// Unix时间戳(毫秒)转本地时间
        /// </summary>
        /// <param name="milliseconds"></param>
        /// <returns></returns>
        public static DateTime FromUnixTimeMilliseconds(long milliseconds)
        {
            DateTime dt = new DateTime();
            try
            {
                // Out-of-range values throw ArgumentOutOfRangeException, which is logged; the
                // default DateTime.MinValue is then returned.
                dt = DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).LocalDateTime;
            }
            catch (Exception ex)
            {
                LogHelper.Error("DataTimeExt.FromUnixTimeMilliseconds fail" + ex.Message);
            }
            return dt;
        }
    }
}
