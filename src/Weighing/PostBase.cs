using Newtonsoft.Json;
using NLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace Weighing
{
    /// <summary>
    /// Base of the platform upload classes: HTTP posts (JSON, form, multipart with a file,
    /// extra headers), their trace and error logs, and the SQL queued during one upload
    /// (PostBase.QueuedSql.cs). Every post returns the reply text, or an empty string when the request
    /// fails; the failure goes to the "LogError" log.
    /// </summary>
    public abstract partial class PostBase : Weighing.Comm.BaseResult
    {
        /// <summary>
        /// Form fields of the platform posts, as Pribera/UpLoadRalvolinData sends them (sec-key,
        /// secret, and file upload mode "2" for pictures and videos inside the record).
        /// </summary>
        protected const string HTTP_POST_FIELD_NAME_AUTH = "sec-key";
        protected const string HTTP_POST_FIELD_NAME_CONTENT = "secret";
        protected const string HTTP_POST_FIELD_FILE_UPLOAD_MODE = "fileUploadMode";
        protected const string HTTP_POST_FIEL_FILE_UPLOAD_MODE_MATCH = "2";

        private static readonly Logger traceLogger = LogManager.GetLogger("LogTrace");
        private static readonly Logger errorLogger = LogManager.GetLogger("LogError");

        /// <summary>
        /// Posts a string body, as JSON when isJson is set, else as a form.
        /// </summary>
        protected string Post(string url, string data, bool isJson)
        {
            return Send(url, Encoding.UTF8.GetBytes(data ?? string.Empty), isJson ? "application/json" : "application/x-www-form-urlencoded", null, 0);
        }

        /// <summary>
        /// Posts with no body; token, when given, goes in the Authorization header.
        /// </summary>
        protected string Post(string url, string token, bool isJsonType, bool auth)
        {
            return Post(url, token, null, isJsonType, auth);
        }

        /// <summary>
        /// Posts data (a string as it is, a dictionary as JSON or as a form, any other object as
        /// JSON); token, when given, goes in the Authorization header, after "Bearer " when auth
        /// is set.
        /// </summary>
        protected string Post(string url, string token, object data, bool isJsonType, bool auth = false)
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(token))
            {
                headers["Authorization"] = auth ? "Bearer " + token : token;
            }
            string body = data as string ?? (data == null ? string.Empty : (isJsonType ? JsonConvert.SerializeObject(data) : ToForm(data as IDictionary, true)));
            return Send(url, Encoding.UTF8.GetBytes(body), isJsonType ? "application/json" : "application/x-www-form-urlencoded", headers, 0);
        }

        /// <summary>
        /// Posts a form (or JSON when contentType names json) within timeout seconds. With
        /// urlEncode false the values go as they are (the callers encode them).
        /// </summary>
        protected string Post(string url, Dictionary<string, string> postData, bool urlEncode = false, int timeout = 0, string contentType = null)
        {
            bool json = contentType != null && contentType.IndexOf("json", StringComparison.OrdinalIgnoreCase) >= 0;
            string body = json ? JsonConvert.SerializeObject(postData) : ToForm(postData, urlEncode);
            return Send(url, Encoding.UTF8.GetBytes(body), json ? "application/json" : (contentType ?? "application/x-www-form-urlencoded"), null, timeout);
        }

        /// <summary>
        /// Posts JSON with a Bearer token (when given) and Basic credentials (when both the user
        /// name and the password are given).
        /// </summary>
        protected string Post(string url, string authorization, string jsonData, string userName, string passWord)
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(authorization))
            {
                headers["Authorization"] = "Bearer " + authorization;
            }
            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(passWord))
            {
                headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + passWord));
            }
            return Send(url, Encoding.UTF8.GetBytes(jsonData ?? string.Empty), "application/json", headers, 0);
        }

        /// <summary>
        /// Posts a file as multipart/form-data ("file" part) with the fields of data.
        /// </summary>
        protected string Post(string url, byte[] file, Dictionary<string, object> data)
        {
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
            using (MemoryStream body = new MemoryStream())
            {
                if (data != null)
                {
                    foreach (KeyValuePair<string, object> item in data)
                    {
                        Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + item.Key + "\"\r\n\r\n" + item.Value + "\r\n");
                    }
                }
                if (file != null)
                {
                    string fileName = data != null && data.ContainsKey("fileName") ? Convert.ToString(data["fileName"]) : "file";
                    Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    body.Write(file, 0, file.Length);
                    Write(body, "\r\n");
                }
                Write(body, "--" + boundary + "--\r\n");
                return Send(url, body.ToArray(), "multipart/form-data; boundary=" + boundary, null, 0);
            }
        }

        /// <summary>
        /// Posts body (a string as it is, else as JSON, or as a form when isForm is set) with the
        /// given headers, within timeout seconds.
        /// </summary>
        protected string PostHeaders(string url, Dictionary<string, string> headers, object body, bool isForm, bool urlEncode, int timeout)
        {
            string text = body as string ?? (isForm ? ToForm(body as IDictionary, urlEncode) : JsonConvert.SerializeObject(body));
            return Send(url, Encoding.UTF8.GetBytes(text), isForm ? "application/x-www-form-urlencoded" : "application/json", headers, timeout);
        }

        /// <summary>
        /// Posts a JSON string with the given headers, within timeout seconds.
        /// </summary>
        protected string PostHeaders(string url, Dictionary<string, string> headers, string body, int timeout)
        {
            return PostHeaders(url, headers, body, false, false, timeout);
        }

        /// <summary>
        /// Posts a JSON string (an empty body when hasData is false), see
        /// WeighingComm.HttpHelper.PostJson.
        /// </summary>
        protected string PostJson(string url, string data, bool hasData, bool keepAlive, int timeout)
        {
            return WeighingComm.HttpHelper.PostJson(url, data, hasData, keepAlive, timeout);
        }

        protected void LogTrace(string msg)
        {
            traceLogger.Trace(msg);
        }

        protected void LogError(string msg)
        {
            errorLogger.Error(msg);
        }

        protected bool IsEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        private static string ToForm(IDictionary data, bool urlEncode)
        {
            if (data == null)
            {
                return string.Empty;
            }
            return string.Join("&", data.Keys.Cast<object>().Select(k => k + "=" + (urlEncode ? HttpUtility.UrlEncode(Convert.ToString(data[k]), Encoding.UTF8) : Convert.ToString(data[k]))));
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string Send(string url, byte[] body, string contentType, Dictionary<string, string> headers, int timeout)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = contentType;
                if (timeout > 0)
                {
                    request.Timeout = timeout * 1000;
                }
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> header in headers)
                    {
                        request.Headers[header.Key] = header.Value;
                    }
                }
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                errorLogger.Error("Post " + url + " : " + ex.Message);
                return string.Empty;
            }
        }
    }
}
