using System;

namespace SydaDor.Common
{
    /// <summary>
    /// 类型转换扩展 (a value that does not convert gives the type's default)
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 是否为空 (null, DBNull or blank text)
        /// </summary>
        public static bool IsEmpty(this object value)
        {
            return Weighing.ObjectExtensions.IsEmpty(value);
        }

        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static int ToInt(this object value)
        {
            if (value.IsEmpty()) return 0;
            if (value is bool b) return b ? 1 : 0;
            if (int.TryParse(value.ToString(), out int i)) return i;
            return decimal.TryParse(value.ToString(), out decimal d) ? (int)d : 0;
        }

        public static int ToInt32(this object value)
        {
            return value.ToInt();
        }

        public static bool ToBool(this object value)
        {
            if (value.IsEmpty()) return false;
            string s = value.ToString().Trim();
            if (bool.TryParse(s, out bool b)) return b;
            return s == "1";
        }

        public static decimal ToDecimal(this object value)
        {
            if (value.IsEmpty()) return 0m;
            return decimal.TryParse(value.ToString(), out decimal d) ? d : 0m;
        }

        public static DateTime ToDateTime(this object value)
        {
            return Weighing.BaseTypeExt.ToDateTime(value);
        }

        public static T ToEnum<T>(this string value, bool ignoreCase = true) where T : struct
        {
            return Enum.TryParse(value, ignoreCase, out T result) ? result : default(T);
        }

        /// <summary>
        /// 时间的4位十六进制散列码
        /// </summary>
        public static string HashCode(this DateTime value)
        {
            return (value.GetHashCode() & 0xFFFF).ToString("x4");
        }
    }
}
