using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Weighing
{
    public static class Json
    {
        #region 对象转JSON
        /// <summary>
        /// 对象转JSON
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>JSON格式的字符串</returns>
        public static string ToJson(this object obj, string datetimeFormats = "yyyy-MM-dd HH:mm:ss")
        {
            string jsonString = string.Empty;
            try
            {
                // Only DateTime values use this format; any other setting stays at the Json.NET
                // default.
                IsoDateTimeConverter timeConverter = new IsoDateTimeConverter { DateTimeFormat = datetimeFormats };
                //使用自定义日期格式的转换器序列化返回数据
                jsonString = JsonConvert.SerializeObject(obj, timeConverter);
            }
            catch (Exception ex)
            {
                // On failure this logs and returns an empty string, not null.
                LogHelper.Error("序列化出错", ex);
            }

            return jsonString;
        }
        #endregion

        #region Json转对象
        /// <summary>
        /// JSON格式的字符串转换为对象
        /// <para>Require Newtonsoft.Json</para>
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="Json">JSON格式字符串</param>
        /// <returns>指定类型对象。</returns>
        public static T ToObject<T>(this string Json)
        {
            // Only null is short-circuited; an empty or malformed string still makes Json.NET
            // throw.
            if (Json == null)
            {
                return default(T);
            }

            return JsonConvert.DeserializeObject<T>(Json);
        }
        #endregion

        #region Json字符串转List<T>

        /// <summary>
        /// JSON格式的字符串转换为对象
        /// <para>Require Newtonsoft.Json</para>
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="Json">JSON格式字符串</param>
        /// <returns>指定类型对象。</returns>
        public static List<T> ToList<T>(this string Json)
        {
            if (Json == null)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<List<T>>(Json);
        }
        #endregion

        #region Json格式字符串转换成 记录集
        /// <summary>
        /// JSON格式的字符串转换为对象
        /// <para>Require Newtonsoft.Json</para>
        /// </summary>
        /// <param name="Json">JSON格式字符串</param>
        /// <returns>指定类型对象。</returns>
        public static DataTable ToTable(this string Json)
        {
            if (Json == null)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<DataTable>(Json);
        }
        #endregion

        #region JSON格式字符串转换为 动态json对象
        /// <summary>
        /// JSON格式的字符串转换为JObject对象.
        /// 格式:
        /// {
        ///     "Html": "",
        ///     "Script": ""
        /// }
        /// </summary>
        /// <param name="Json">JSON格式字符串</param>
        /// <returns>JObject对象。</returns>
        public static JObject ToJObject(this string Json)
        {
            if (Json != null)
            {
                // "&nbsp;" entities are removed before parsing. A null input yields an object with
                // empty Html and Script fields.
                return JObject.Parse(Json.Replace("&nbsp;", ""));
            }

            return JObject.Parse("{\"Html\":\"\",\"Script\":\"\"}");
        }
        #endregion

        #region JsonP
        /// <summary>
        /// 返回如callback({"param":"msg","Message":"msg"})的格式
        /// </summary>
        /// <returns>JsonP数据</returns>
        public static string JsonpCallBack(this string Json)
        {
            // The input is wrapped without being escaped. The removal runs on the already wrapped
            // text.
            return ("callback(" + Json + ")").Replace("\"&#39;", string.Empty);
        }
        #endregion
    }
}
