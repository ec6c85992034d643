/*
 * Extends DateTime with a conversion to milliseconds since the Unix epoch, going through UTC
 * first.
 */
using System;

namespace Weighing.Comm
{
    public  static class DateTimeExt
    {
        /// <summary>
        /// 时间装Unix时间戳
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public  static long ToUixTimestamp(this DateTime time)
        {
            DateTime time2 = new DateTime(1970, 1, 1);
            // Local and Unspecified values are shifted by the machine's time zone before
            // subtraction.
            return (long)((time.ToUniversalTime() - time2).TotalMilliseconds);
        }
    }
}
