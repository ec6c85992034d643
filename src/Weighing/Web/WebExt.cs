/*
 * Extension methods for string-keyed dictionaries: one joins the entries into a
 * "key=value&key=value" parameter string, one swaps null and DBNull values for empty strings, and
 * one removes entries whose value is null or DBNull.
 */
using System.Collections.Generic;
using System.Linq;

namespace Weighing.Web
{
    public static class WebExt
    {
        /// <summary>
        /// 获取传参
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static string ToUrlParam<TValue>(this Dictionary<string, TValue> dic)
        {
            string param = string.Empty;
            // A null or empty dictionary yields string.Empty rather than null, so callers can
            // append the result directly.
            if (dic != null && dic.Count() > 0)
            {
                // Each pair is formatted with string.Format and inserted as is, without encoding;
                // for example {"a":1,"b":"x"} becomes "a=1&b=x", and a null value gives "a=".
                var paramlist = dic.Select(b => string.Format(@"{0}={1}", b.Key, b.Value));
                param = string.Join("&", paramlist);
            }
            return param;
        }

        /// <summary>
        /// 将null值替换为字符串空
        /// </summary>
        /// <param name="dic"></param>
        public static void ReplaceNullToEmpty(this Dictionary<string, object> dic)
        {
            if (dic != null && dic.Count() > 0)
            {
                // The keys are copied to an array first, because assigning through the indexer
                // while enumerating dic.Keys would invalidate that enumerator and throw.
                var keys = dic.Keys.ToArray();
                foreach (var key in keys)
                {
                    var value = dic[key];
                    // IsDBNull also catches DBNull.Value, which database rows use for missing
                    // columns and which is not equal to null.
                    if (value == null || System.Convert.IsDBNull(value))
                    {
                        dic[key] = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// 移除空值
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static void RemoveNull<TValue>(this Dictionary<string, TValue> dic)
        {

            if (dic != null && dic.Count() > 0)
            {
                // Keys are snapshotted because removing entries while enumerating the live key
                // collection would throw.
                var keys = dic.Keys.ToArray();
                foreach (var key in keys)
                {
                    var value = dic[key];
                    if (value == null || System.Convert.IsDBNull(value))
                    {
                        dic.Remove(key);
                    }
                }
            }

        }
    }
}
