/*
 * Sends HTTP requests and returns the response body as a string, or null when the request fails.
 * The public Get sends a GET with a default form content type and UTF-8 decoding. The private
 * overload of the same name sends a POST with a UTF-8 body, a JSON or form content type chosen by
 * a flag, and an optional Authorization header. Both set the process-wide TLS protocol setting
 * before each request, and both catch every exception, log it with the URL, and return null.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Customize
{
    /// <summary>
    /// http请求帮助类
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// get请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="contentType">ContentType 为 application/json;charset=UTF-8 , application/x-www-form-urlencoded</param>
        /// <param name="encoding">编码格式</param>
        /// <returns></returns>
        public static string Get(string url, string contentType = null, Encoding encoding = null)
        {
            string strResult = null;
            // A null, empty or whitespace URL skips the request, so the caller gets null with no
            // log entry.
            if (!string.IsNullOrWhiteSpace(url))
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(contentType))
                    {
                        contentType = "application/x-www-form-urlencoded";
                    }

                    if (encoding == null)
                    {
                        encoding = Encoding.UTF8;
                    }

                    // ServicePointManager is global, so this assignment affects every later
                    // request in the process, not only this one.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;

                    var webRequest = (HttpWebRequest)WebRequest.Create(url);
                    webRequest.Method = "GET";
                    webRequest.ContentType = contentType;
                    // GetResponse throws a WebException for error status codes such as 404, so
                    // those land in the catch below instead of returning the error body.
                    var streamReader = new StreamReader(((HttpWebResponse)webRequest.GetResponse()).GetResponseStream(), encoding);
                    using (streamReader)
                    {
                        strResult = streamReader.ReadToEnd();
                    }
                }
                catch (Exception ex)
                {
                    // strResult stays null here, so the caller cannot tell a failed request from
                    // an invalid URL.
                    Weighing.LogHelper.Error("请求Url：" + url + "出错！错误信息：" + ex.Message);
                }
            }
            return strResult;
        }
        /// <summary>
        /// 请求通过URL
        /// </summary>
        /// <param name="url">请求URL 例子:https://api.weixin.qq.com/sns/jscode2session?appid=%APPID%&secret=%SECRET%&js_code=%CODE%</param>
        /// <param name="data">POST传参json</param>
        /// <param name="joson">为true时ContentType 为 application/json;charset=UTF-8; false 则ContentType 为 application/x-www-form-urlencoded</param>
        /// <returns></returns>
        private static string Get(string url, string data, bool joson, string Authorization)
        {
            string strResult = null;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method =  "POST";
                req.ContentType = joson? "application/json;charset=UTF-8" : "application/x-www-form-urlencoded";
                // A null data string makes GetBytes throw, which is caught and logged like any
                // other failure.
                byte[] postData = Encoding.UTF8.GetBytes(data);
                // ContentLength must equal the bytes written below; for example, the body {"a":1}
                // is 7 UTF-8 bytes, so 7 is sent.
                req.ContentLength = postData.Length;
                if (!string.IsNullOrWhiteSpace(Authorization))
                {
                    req.Headers.Add("Authorization", Authorization);
                }

                // The whole body is written before GetResponse is called, which is the order the
                // request stream requires.
                using (Stream stream = req.GetRequestStream())
                {
                    // 添加请求体
                    stream.Write(postData, 0, postData.Length);

                    // 获取响应结果
                    var streamReader = new StreamReader(((HttpWebResponse)req.GetResponse()).GetResponseStream(), Encoding.UTF8);
                    using (streamReader)
                    {
                        strResult = streamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                Weighing.LogHelper.Error("请求Url：" + url + "出错！错误信息：" + ex.Message);
            }
            return strResult;
        }
    }
}
