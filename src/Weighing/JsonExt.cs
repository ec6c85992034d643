/*
 * Extension helpers over Newtonsoft.Json for checking, serializing and deserializing JSON, plus a
 * reflection helper that maps an object's properties into a dictionary. Failures are logged and
 * turned into null or false instead of propagating, except when DeserializeObject is asked to
 * rethrow. Blank input short-circuits before Newtonsoft is called.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Weighing
{
    /// <summary>
    /// Json扩展类库。
    /// </summary>
    public static class JsonExt
    {
        #region JSON 检查
        /// <summary>
        /// 判断输入的字符串是否是一个合法的Json格式
        /// </summary>
        public static bool IsJson(this string str)
        {
            // Only a JSON object counts: JObject.Parse rejects arrays and scalars, so [1,2] or 42
            // return false even though they are valid JSON. The failure text goes to the console,
            // not to the log.
            if (string.IsNullOrWhiteSpace(str))
            {
                return false;
            }

            bool isJson = false;
            try
            {
                JToken jt = JObject.Parse(str);
                isJson = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("字符串不是Json格式！{0}", ex));
            }

            return isJson;
        }

        #endregion

        #region JSON序列化和反序列化
        /// <summary>
        /// 将一个object序列化，返回JSON字符串
        /// </summary>
        /// <param name="obj">Object对象</param>
        /// <param name="ignoreNull">忽略null值</param>
        /// <param name="datetimeFormat">datetimeFormat 设置日期格式。默认yyyy-MM-dd HH:mm:ss</param>
        public static string SerializeObject(this object obj, bool ignoreNull = false, string datetimeFormat = "yyyy-MM-dd HH:mm:ss")
        {
            // A null object returns null rather than the text null. Reference loops are skipped
            // instead of failing, DateTime values use datetimeFormat, and null properties are kept
            // unless ignoreNull is set.
            string returnValue = null;
            if (obj != null)
            {
                try
                {
                    JsonSerializerSettings settings = new JsonSerializerSettings
                    {
                        ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                        DateFormatString = datetimeFormat,
                        NullValueHandling = ignoreNull ? NullValueHandling.Ignore : NullValueHandling.Include
                    };
                    returnValue = JsonConvert.SerializeObject(obj, settings);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(obj?.GetType().Name + " 对象序列化出错：" + ex.Message);
                }
            }

            return returnValue;
        }


        /// <summary>
        /// 返回类型安全的对象。
        /// </summary>
        /// <typeparam name="T">一个类型。</typeparam>
        /// <param name="str">JSON字符串。</param>
        /// <param name="throwException">反序列出错时是否抛出异常。</param>
        /// <returns>类型T对象。</returns>
        public static T DeserializeObject<T>(this string str, bool throwException = false) where T : class
        {
            // Blank input returns null without calling Newtonsoft, and the error log message
            // contains the whole input string.
            T result = null;
            if (!string.IsNullOrWhiteSpace(str))
            {
                try
                {
                    result = JsonConvert.DeserializeObject<T>(str);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("反序列化" + typeof(T).Name + " [" + str + "] 出错：" + ex.Message);
                    // With throwException set, the caught exception is rethrown after logging;
                    // otherwise the result stays null.
                    if (throwException)
                    {
                        throw ex;
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// 返回类型安全的对象.
        /// </summary>
        /// <typeparam name="T">一个类型。</typeparam>
        /// <param name="str">JSON字符串。</param>
        /// <returns>类型T对象。</returns>
        public static T DeserializeTwoObject<T>(this string str) where T : class
        {
            // For JSON that was itself serialized as a string: the outer literal is first
            // unwrapped into its text, for example {"Id":1}, and that text is then parsed as T.
            // Failures are logged and give null.
            T result = null;
            if (!string.IsNullOrWhiteSpace(str))
            {
                try
                {
                    result = JsonConvert.DeserializeObject<T>(JsonConvert.DeserializeObject<string>(str));
                }
                catch (Exception ex)
                {
                    LogHelper.Error("反序列化" + typeof(T).Name + " [" + str + "] 出错：" + ex.Message);
                }
            }

            return result;
        }
        #endregion

        #region 获取所有属性

        /// <summary>
        /// 将对象转换键值对。
        /// </summary>
        /// <param name="obj">对象。</param>
        /// <param name="excludeNull">排除空值。</param>
        /// <returns>键值对。</returns>
        private static Dictionary<string, object> GetAllProperties(this object obj, bool excludeNull)
        {
            // Reads every public property through reflection; with excludeNull, null and DBNull
            // values are left out. An exception from any getter, for example an indexer that needs
            // arguments, ends the loop and returns the entries gathered so far.
            Dictionary<string, object> temp = new Dictionary<string, object>();
            object o;
            try
            {
                if (obj != null)
                {
                    PropertyInfo[] properties = obj.GetType().GetProperties();
                    foreach (PropertyInfo pi in properties)
                    {
                        o = pi.GetValue(obj);
                        if (excludeNull && (o == null || Convert.DBNull == o))
                        {
                            continue;
                        }

                        temp[pi.Name] = o;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return temp;
        }
        #endregion
    }
}
