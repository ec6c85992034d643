/*
 * Extension methods that turn strings, boxed objects and enum values into typed values without
 * throwing on bad input. String conversions use the TryParse methods and fall back to the type's
 * default, so a failed parse returns 0, false or DateTime.MinValue; only the OrNull variants
 * signal failure with null. Object conversions try Convert first and then parse the object's
 * ToString text as a second chance. The remaining helpers copy properties into dictionaries,
 * remove entries from collections, and decode hex text into bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Weighing
{
	/// <summary>
	/// 常用类型扩展
	/// </summary>
	public static class BaseTypeExt
    {

        /// <summary>
        /// 获取可空类型的基础类型
        /// </summary>
        public static Type GetUnderlyingType(this Type type)
        {
            // For int? this returns int; for a type that is not Nullable<T>, such as string, the
            // type itself is returned.
            return Nullable.GetUnderlyingType(type) ?? type;
        }

        /// <summary>
        /// 是否Nullable类型
        /// </summary>
        public static bool IsNullable(this Type type)
        {
            // Only Nullable<T> counts, so reference types like string give false even though they
            // accept null.
            return Nullable.GetUnderlyingType(type) != null;
        }

        /// <summary>
        /// 将枚举转换为int
        /// </summary>
        public static int ToInt32<TEnum>(this TEnum e) where TEnum : Enum => Convert.ToInt32(e);

        /// <summary>
        /// 将int转换为枚举
        /// </summary>
        public static TEnum ToEnum<TEnum>(this int num) where TEnum : Enum
        {
            // A number that is not a declared member, such as a combination of flag values, falls
            // through and returns default(TEnum), the zero value, whether or not any member has
            // the value 0.
            TEnum value = default;
            if (Enum.IsDefined(typeof(TEnum), num))
            {
                try
                {
                    value = (TEnum)Enum.ToObject(typeof(TEnum), num);
                }
                catch (Exception)
                {
                }

            }
            return value;
        }

        /// <summary>
        /// 将字符串转换为枚举
        /// </summary>
        public static TEnum ToEnum<TEnum>(this String str, bool ignoreCase = true) where TEnum : struct
        {
            TEnum enumType;
            // The success flag is ignored, so unparseable text yields default(TEnum). A numeric
            // string parses even when no member has that value.
            Enum.TryParse<TEnum>(str, ignoreCase, out enumType);
            return enumType;
        }

        /// <summary>
        /// 获取枚举类型的描述
        /// </summary>
        public static string GetDescription<TEnum>(this TEnum e) where TEnum : Enum
        {
            var type = typeof(TEnum);
            // The field is looked up by the value's name, so a value that is not a single named
            // member finds no field and gives an empty string.
            var memInfo = type.GetField(e.ToString());
            var desc = memInfo?.GetCustomAttribute<DescriptionAttribute>()?.Description;
            return desc ?? string.Empty;
        }

        /// <summary>
        /// 将字符串转换成DateTime
        /// </summary>
        public static DateTime ToDateTime(this string str)
        {
            DateTime dt;
            // Parsing follows the current culture, and failure leaves dt as DateTime.MinValue.
            DateTime.TryParse(str, out dt);

            return dt;
        }

        /// <summary>
        /// 将字符串转换成DateTime?
        /// </summary>
        public static DateTime? ToDateTimeOrNull(this string str)
        {
            Nullable<DateTime> datetime;
            DateTime dt;
            // Returning null on failure lets callers tell bad text apart from a real date, which
            // ToDateTime cannot do.
            datetime = DateTime.TryParse(str, out dt) ? dt : null;

            return datetime;
        }

        /// <summary>
        /// 将字符串转换成Int
        /// </summary>
        public static int ToInt32(this string str)
        {
            // A call with no extra arguments binds to this overload rather than the clamping one,
            // because overloads without optional parameters are preferred.
            int.TryParse(str, out int result);
            return result;
        }

        /// <summary>
        /// File name of a path without folder and extension, e.g. "a\\b\\c.txt" gives "c"
        /// </summary>
        public static string FileName(this string path)
        {
            // A path with no folder or extension, such as "c", is returned unchanged.
            return System.IO.Path.GetFileNameWithoutExtension(path);
        }

        /// <summary>
        /// 将字符串转换成byte; text that is not a number from 0 to 255 gives 0
        /// </summary>
        public static byte ToByte(this string str)
        {
            byte.TryParse(str, out byte result);
            return result;
        }

        /// <summary>
        /// 将字符串转换成UInt
        /// </summary>
        public static uint ToUInt32(this string str)
        {
            uint.TryParse(str, out uint result);
            return result;
        }

        /// <summary>
        /// 将字符串转换成Int，并限制在最小值和最大值之间
        /// </summary>
        public static int ToInt32(this string str, int? min = null, int? max = null)
        {
            // Unparseable text becomes 0 before clamping, so "abc" with min 5 returns 5.
            int.TryParse(str, out int result);

            // Clamping runs only when at most one bound is given or min is below max. With min 0
            // and max 100, "150" returns 100; with min 10 and max 10 no clamping happens and "150"
            // stays 150.
            if (min == null || max == null || min < max)
            {
                if (min != null && result < min)
                    result = (int)min;
                if (max != null && result > max)
                    result = (int)max;
            }

            return result;
        }

        /// <summary>
        /// 将字符串转换成ushort
        /// </summary>
        public static ushort ToUshort(this string str)
        {
            ushort.TryParse(str, out ushort result);
            return result;
        }

        /// <summary>
        /// 将字符串转换成Int64
        /// </summary>
        public static long ToInt64(this string str)
        {
            long.TryParse(str, out long result);
            return result;
        }

        /// <summary>
        /// 将字符串转换成float
        /// </summary>
        public static float ToSingle(this string str)
        {
            float.TryParse(str, out float result);
            return result;
        }

        /// <summary>
        /// 将字符串转换成double
        /// </summary>
        public static double ToDouble(this string str)
        {
            double.TryParse(str, out double result);
            return result;
        }

        /// <summary>
        /// 将字符串转换成double?
        /// </summary>
        public static double? ToDoubleOrNull(this string str)
        {
            if (double.TryParse(str, out double result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// 将字符串转换成decimal
        /// </summary>
        public static decimal ToDecimal(this string str)
        {
            decimal.TryParse(str, out var decimalT);
            return decimalT;
        }

        /// <summary>
        /// 将字符串转换成bool
        /// </summary>
        public static bool ToBoolean(this string str)
        {
            // Only "true" or "false" text parses, in any letter case and with surrounding spaces;
            // "1" gives false.
            bool.TryParse(str, out var result);
            return result;
        }

        /// <summary>
        /// 判断是否为整数
        /// </summary>
        public static bool IsInt(this string str)
        {
            var result = int.TryParse(str, out _);
            return result;
        }

        /// <summary>
        /// 判断是否为浮点数
        /// </summary>
        public static bool IsFloat(this string str)
        {
            var result = double.TryParse(str, out _);
            return result;
        }

        /// <summary>
        /// 是否是数值字符
        /// </summary>
        public static bool IsNumeric(this string str)
        {
            var flag = false;

            // The decimal parse runs only as a second attempt after the double parse fails.
            if (double.TryParse(str, out _))
            {
                flag = true;
            }
            else if (decimal.TryParse(str, out _))
            {
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// 是否是NullOrEmpty(null||"")
        /// </summary>
        public static bool IsNullOrEmpty(this string str) => string.IsNullOrEmpty(str);

        /// <summary>
        /// 是否是NullOrEmpty(null||""||"  ")
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string str) => string.IsNullOrWhiteSpace(str);

        /// <summary>
        /// 提取成对的字符(不包括包围字符)
        /// </summary>
        /// <param name="leftSign">左包围符号</param>
        /// <param name="rightSign">右包围符号</param>
        public static string[] ExtractPairSignWords(this string exp, char leftSign, char rightSign)
        {
            // begin holds the index of the most recent left sign, or -1 when no pair is open.
            var begin = -1;
            var words = new List<string>();
            if (!exp.IsNullOrWhiteSpace())
            {
                for (int i = 0; i < exp.Length; i++)
                {
                    // A new left sign replaces the open one, so "(a(b)c)" yields only "b". If both
                    // signs are the same character, this test always matches first and nothing is
                    // extracted.
                    if (exp[i] == leftSign)
                    {
                        begin = i;
                        continue;
                    }
                    // A pair with no characters between the signs is not added.
                    if (exp[i] == rightSign && begin > -1 && i - begin - 1 > 0)
                    {
                        var literal = exp.Substring(begin + 1, i - begin - 1);
                        words.Add(literal);
                        begin = -1;
                    }
                }
            }
            return words.ToArray();
        }

        /// <summary>
        /// 被序列化的object转换成int
        /// </summary>
        public static int ToInt32(this object obj, int? min = null, int? max = null)
        {
            int result;

            try
            {
                // Convert rounds floating values to the nearest even integer, so 12.5 gives 12 and
                // 13.5 gives 14. A null object gives 0 here.
                result = Convert.ToInt32(obj);
            }
            catch
            {
                // Reached when Convert throws, for example on "12.5" as a string, which this parse
                // also rejects and leaves as 0.
                int.TryParse(obj?.ToString(), out result);
            }

            // Same clamping rule as the string overload.
            if (min == null || max == null || min < max)
            {
                if (min != null && result < min)
                    result = (int)min;
                if (max != null && result > max)
                    result = (int)max;
            }

            return result;
        }

        /// <summary>
        /// 被序列化的object可空类型转换成Int
        /// </summary>
        public static int? ToNullableInt32(this object obj)
        {
            int? result = null;

            try
            {
                // Convert turns a null object into 0, so null input returns 0. Null is returned
                // only when both Convert and the text parse fail.
                result = Convert.ToInt32(obj);
            }
            catch (Exception)
            {
                if (int.TryParse(obj?.ToString(), out int retint))
                    result = retint;
            }

            return result;
        }

        /// <summary>
        /// 被序列化的object转换成float
        /// </summary>
        public static float ToSingle(this object obj)
        {
            float result;

            try
            {
                result = Convert.ToSingle(obj);
            }
            catch
            {
                float.TryParse(obj?.ToString(), out result);
            }

            return result;
        }

        /// <summary>
        /// 被序列化的object转换成double
        /// </summary>
        public static double ToDouble(this object obj)
        {
            double result;

            try
            {
                result = Convert.ToDouble(obj);
            }
            catch (Exception)
            {
                double.TryParse(obj?.ToString(), out result);
            }

            return result;
        }

        /// <summary>
        /// 被序列化的object可空类型转换成double
        /// </summary>
        public static double? ToNullableDouble(this object obj)
        {
            double? result = null;

            try
            {
                // As in ToNullableInt32, a null object converts to 0 rather than staying null.
                result = Convert.ToDouble(obj);
            }
            catch
            {
                if (double.TryParse(obj?.ToString(), out double retint))
                    result = retint;
            }

            return result;
        }
        /// <summary>
        /// 被序列化的object转换成decimal
        /// </summary>
        public static decimal ToDecimal(this object obj)
        {
            decimal result;

            try
            {
                result = Convert.ToDecimal(obj);
            }
            catch (Exception)
            {
                decimal.TryParse(obj?.ToString(), out result);
            }

            return result;
        }

        /// <summary>
        /// 被序列化的object转换成bool
        /// </summary>
        public static bool ToBoolean(this object obj)
        {
            bool result;

            try
            {
                // Convert treats any nonzero number as true, while text such as "1" throws and
                // then fails the fallback parse, giving false.
                result = Convert.ToBoolean(obj);
            }
            catch
            {
                bool.TryParse(obj?.ToString(), out result);
            }

            return result;
        }

        /// <summary>
        /// 转换成DateTime
        /// </summary>
        public static DateTime ToDateTime(this object obj)
        {
            DateTime result;

            try
            {
                // A null object converts to DateTime.MinValue without reaching the fallback.
                result = Convert.ToDateTime(obj);
            }
            catch
            {
                DateTime.TryParse(obj?.ToString(), out result);
            }

            return result;
        }

        /// <summary>
        /// 将对象的属性作为Key，属性的值为Value组成键值对数组
        /// </summary>
        /// <param name="ignoreNull">是否忽略NULL的属性</param>
        public static Dictionary<string, object> ToObjectDictionary(this object obj, bool ignoreNull = false)
        {
            var dictionary = new Dictionary<string, object>();

            try
            {
                if (obj != null)
                {
                    // GetProperties with no arguments returns the public properties of the runtime
                    // type, including static ones.
                    var infos = obj.GetType().GetProperties();
                    foreach (var info in infos)
                    {
                        var value = info.GetValue(obj);
                        // With ignoreNull set, both null and DBNull values are skipped; without it
                        // every property is stored.
                        if (!ignoreNull || value != null && Convert.DBNull != value)
                        {
                            dictionary[info.Name] = value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A property that throws on read, such as an indexer, stops the loop. The entries
                // read before it are still returned.
                LogHelper.Error("转换键值对数组失败" + ex.Message);
            }

            return dictionary;
        }

        /// <summary>
        /// 移除值为NULL的键
        /// </summary>
        public static void RemoveNull(this Dictionary<string, object> dic)
        {
            if (dic != null && dic.Count() > 0)
            {
                // The keys are copied first because removing from the dictionary while enumerating
                // its Keys would throw.
                var keys = dic.Keys.ToArray();
                foreach (var key in keys)
                {
                    var val = dic[key];
                    if (val == null || val == Convert.DBNull)
                    {
                        dic.Remove(key);
                    }
                }
            }
        }

        /// <summary>
        /// 16进制字符串转换成字节
        /// </summary>
        public static byte HexToByte(this string hex)
        {
            byte result = 0;
            try
            {
                // Text that is not valid hex, or that exceeds FF, throws and is swallowed, leaving
                // 0.
                result = Convert.ToByte(hex, 16);
            }
            catch
            {

            }


            return result;
        }

        /// <summary>
        /// 16进制字符串转换成字节数组
        /// </summary>
        public static byte[] HexToBytes(this string hex)
        {
            // The input must not be null, since Trim is called before any check.
            hex = hex.Trim();
            var result = new byte[0];

            if (string.IsNullOrEmpty(hex))
            {
                return result;
            }

            // Separated text is split into tokens that are each read as one byte, so "0A BC-1"
            // gives 0x0A, 0xBC, 0x01.
            if (hex.Contains(" ") || hex.Contains("-"))
            {
                var arr = hex.Split(new string[] { " ", "-" }, StringSplitOptions.RemoveEmptyEntries);
                result = arr.Select(o => o.HexToByte()).ToArray();
            }
            else
            {
                if (hex.Length % 2 != 0)
                {
                    // Odd-length text is padded on the left, so "SOLMEREN" becomes "0SOLMEREN" and gives
                    // 0x0A, 0xBC.
                    hex = "0" + hex;
                }

                // Contiguous text is read two characters per byte, so "0ABC" gives 0x0A, 0xBC. Any
                // pair that fails to parse becomes 0 rather than stopping the conversion.
                result = new byte[hex.Length / 2];

                for (int i = 0; i < result.Length; i++)
                {
                    var item = hex.Substring(i * 2, 2);
                    result[i] = item.HexToByte();
                }
            }

            return result;
        }


        /// <summary>
        /// 将集合数组用特定字符组合成字符串
        /// </summary>
        public static string Join<T>(this IEnumerable<T> list, string separator)
        {
            string result = null;
            if (list != null)
            {
                // Elements are joined using their ToString text.
                result = string.Join(separator, list);
            }
            // A null sequence returns null, not an empty string.
            return result;
        }

        /// <summary>
        /// 将集合转换成键值对
        /// </summary>
        public static IEnumerable<KeyValuePair<TKey, TValue>> ToKeyValuePairs<TSource, TKey, TValue>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TValue> elementSelector)
        {
            // The pairs are produced lazily, so both selectors run again on each enumeration of
            // the result.
            return source.Select(o => new KeyValuePair<TKey, TValue>(keySelector(o), elementSelector(o)));
        }

        /// <summary>
        /// 设置对象的属性
        /// </summary>
        public static T SetProperty<T>(this T source, KeyValuePair<string, object> keyValuePair) where T : class
        {
            // Only public instance properties are searched, and names must match exactly,
            // including letter case.
            var infos = source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            var info = infos.FirstOrDefault(o => o.Name.Equals(keyValuePair.Key));
            if (info != null)
            {
                // An unmatched key leaves the object unchanged. A value of the wrong type, or a
                // property without a setter, throws out of this call.
                info.SetValue(source, keyValuePair.Value);
            }
            return source;
        }

        public static BindingCollection<T> ToBindingCollection<T>(this IEnumerable<T> source)
        {
            // Wraps the sequence in a new BindingCollection built from it.
            return new BindingCollection<T>(source);
        }

        /// <summary>
        /// 移除集合中满足条件的项
        /// </summary>
        public static void RemoveItem<TSource>(this ICollection<TSource> list, Func<TSource, bool> predicate)
        {
            // Matches are copied into an array before any removal, so the collection is not
            // modified while Where is still enumerating it. Each matching occurrence gets its own
            // Remove call.
            var removeItems = list?.Where(predicate).ToArray();
            if (removeItems != null && removeItems.Count() > 0)
            {
                foreach (var item in removeItems)
                {
                    list.Remove(item);
                }
            }

        }

        /// <summary>
        /// 移除字典中满足条件的项
        /// </summary>
        public static void RemoveItem<TKey, TValue>(this IDictionary<TKey, TValue> list, Func<KeyValuePair<TKey, TValue>, bool> predicate)
        {
            // The matching pairs are taken before removal for the same reason, and each one is
            // removed by its key.
            var removeItems = list?.Where(predicate).ToArray();
            if (removeItems != null && removeItems.Count() > 0)
            {
                foreach (var item in removeItems)
                {
                    list.Remove(item.Key);
                }
            }

        }
    }
}
