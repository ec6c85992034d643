/*
 * Turns an enum or other convertible value into its integer text, treating null, unconvertible
 * input and zero alike as empty.
 */
using System;

namespace Weighing.BLL.Payment
{
    public class EnumHelper
    {
        public EnumHelper() { }

        public static string GetValue<T>(T request)
        {
            if (request == null) return string.Empty;

            int value;
            try
            {
                value = Convert.ToInt32(request);
            }
            catch (Exception)
            {
                value = 0;
            }

            // Zero counts as no value: PayWay.None gives an empty string, while PayWay.微信扫码 (3)
            // gives "3".
            if (value != 0)
            {
                return value.ToString();
            }

            return string.Empty;

        }
    }
}
