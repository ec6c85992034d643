using System;

namespace Weighing
{
    /// <summary>
    /// 对象扩展: the checks that the ORM makes on values read from a DataRow or a column.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// 是否为空: null, DBNull or blank text
        /// </summary>
        public static bool IsEmpty(this object value)
        {
            return value == null || value is DBNull || string.IsNullOrWhiteSpace(value.ToString());
        }

        /// <summary>
        /// 转换成bool: true, "True" or a number other than 0; anything else, empty included, is false
        /// </summary>
        public static bool ToBool(this object value)
        {
            if (value.IsEmpty())
            {
                return false;
            }
            string s = value.ToString().Trim();
            if (bool.TryParse(s, out bool b))
            {
                return b;
            }
            return decimal.TryParse(s, out decimal d) && d != 0;
        }
    }
}
