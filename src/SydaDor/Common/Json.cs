/*
 * Extension methods wrapping Newtonsoft.Json that parse a string into an untyped token, a typed
 * object, a list, a DataTable or a JObject, and serialize any object to compact JSON with a fixed
 * or caller-chosen date format. Most parse methods return null or default for a null string
 * instead of calling the parser, while ToJObject returns an empty object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;

namespace SydaDor.Common
{
    /// <summary>  
    /// Json扩展 
    /// </summary>  
    public static class Json
    {
        #region Json转换

        /// <summary>  
        /// Json字符串转成对象  
        /// </summary>  
        /// <param name="Json">Json字符</param>  
        public static Object ToJson(this String Json)
        {
            // An untyped parse yields Json.NET's own token types, such as JObject or JArray, not a
            // model class.
            return Json == null ? null : JsonConvert.DeserializeObject(Json);
        }

        /// <summary>  
        /// 对象转Json  
        /// </summary>  
        /// <param name="obj">对象</param>  
        public static String ToJson(this object obj)
        {
            // The converter writes DateTime values with slashes and a space before the time,
            // instead of the ISO "T" form.
            var timeConverter = new IsoDateTimeConverter { DateTimeFormat = "yyyy/MM/dd HH:mm:ss" };
            // A receiver whose static type is string binds to the String overload above, which
            // parses rather than serializes, so serializing a string needs a cast to object.
            return JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.None, new JsonConverter[] { timeConverter });
        }

        /// <summary>
        /// Same as the fixed-format overload, but the caller picks the pattern; for example
        /// "yyyy-MM-dd" drops the time part.
        /// </summary>
        public static string ToJson(this Object obj, string datetimeformats)
        {
            var timeConverter = new IsoDateTimeConverter { DateTimeFormat = datetimeformats };
            return JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.None, new JsonConverter[] { timeConverter });
        }

        /// <summary>  
        /// Json对象转对象  
        /// </summary>  
        /// <typeparam name="T">实体类</typeparam>  
        /// <param name="Json">Json字符</param>  
        public static T ToObject<T>(this String Json)
        {
            return Json == null ? default(T) : JsonConvert.DeserializeObject<T>(Json);
        }

        /// <summary>  
        /// Json对象转对象集合  
        /// </summary>  
        /// <typeparam name="T">实体类</typeparam>  
        /// <param name="Json">Json字符</param>  
        public static List<T> ToList<T>(this String Json)
        {
            return Json == null ? null : JsonConvert.DeserializeObject<List<T>>(Json);
        }

        /// <summary>  
        /// Json字符转DataTable  
        /// </summary>  
        public static DataTable ToTable(this String Json)
        {
            // The DataTable converter reads an array of flat objects and builds the columns from
            // their property names.
            return Json == null ? null : JsonConvert.DeserializeObject<DataTable>(Json);
        }

        public static JObject ToJObject(this String Json)
        {
            // A null input gives an empty object, so callers can read properties without a null
            // check.
            if (Json == null)
                return JObject.Parse("{}");
            // Every "&nbsp;" is removed before parsing, and JObject.Parse throws if the remaining
            // text is not a JSON object, for example a top-level array.
            return JObject.Parse(Json.Replace("&nbsp;", string.Empty));
        }
        #endregion
    }
}
