/*
 * Wraps HttpWebRequest for GET, raw-text POST and multipart/form-data POST, each returning the
 * response body as a UTF-8 string, or null on failure with the error logged through LogHelper;
 * PostText also hands back the body of a 400 or 500 reply. Every request method first overwrites
 * the process-wide ServicePointManager.SecurityProtocol. PostFormData reads files from disk
 * through GetFileStream, GetFileExtensionWithoutPoint and GetContentType, while PostFormDataCore
 * takes in-memory FormDataFile parts and logs a copy of the body it sends. ToHttpParamString and
 * ToStringDictionary are extension methods that flatten an object's public properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Weighing;

namespace Customize
{
    public static class HttpHelper
    {
        /// <summary>
        /// Get请求 调用Api返回字符串
        /// </summary>
        public static string Get(string url, Dictionary<string, string> header = null, Encoding encoding = null, int timeout = 0)
        {
            string result = null;
            // A null or whitespace url returns null without sending a request or logging anything.
            if (!string.IsNullOrWhiteSpace(url))
            {
                try
                {
                    // SecurityProtocol is a static setting, so this line changes the allowed
                    // protocols for every later request in the process, not only this one.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    var request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "GET";
                    // Timeouts of 500 ms or less, including the default 0, leave HttpWebRequest's
                    // own default timeout in place; a value of 3000 would be applied.
                    if (timeout > 500) request.Timeout = timeout;
                    if (header != null && header.Any())
                        foreach (var item in header) request.Headers.Add(item.Key, item.Value);
                    if (encoding == null) encoding = Encoding.UTF8;
                    // The body is decoded as UTF-8, and any failure from connecting to reading
                    // lands in the catch below, which leaves the result null.
                    using (var sr = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream(), Encoding.UTF8)) { result = sr.ReadToEnd(); }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("Get失败 " + url + "\n" + ex.Message);
                }
            }
            return result;
        }


        /// <summary>
        /// Get请求 调用Api返回字符串
        /// </summary>
        public static string Get(string url, Dictionary<string, object> dic, Dictionary<string, string> header = null, Encoding encoding = null, int timeout = 0)
        {
            string result = null;
            if (!string.IsNullOrWhiteSpace(url))
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    var sb = new StringBuilder();
                    sb.Append(url);
                    // Builds the query from dic in enumeration order with keys and values inserted
                    // as their text, e.g. {a:1, b:"x"} appends ?a=1&b=x; an empty dic leaves url
                    // unchanged, and a null dic throws inside the try, so the call logs and
                    // returns null.
                    if (dic.Count > 0)
                    {
                        sb.Append('?');
                        var index = 0;
                        foreach (var item in dic)
                        {
                            if (index > 0) sb.Append('&');
                            sb.AppendFormat("{0}={1}", item.Key, item.Value);
                            index++;
                        }
                    }
                    var request = (HttpWebRequest)WebRequest.Create(sb.ToString());
                    request.Method = "GET";
                    if (timeout > 500) request.Timeout = timeout;
                    if (header != null && header.Any())
                        foreach (var item in header) request.Headers.Add(item.Key, item.Value);
                    if (encoding == null) encoding = Encoding.UTF8;
                    using (var sr = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream(), Encoding.UTF8)) { result = sr.ReadToEnd(); }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("Get失败 " + url + "\n" + ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// 发送文本点对点请求
        /// </summary>
        public static string PostText(string url, string text, string contentType = null, Dictionary<string, string> headers = null, Encoding encoding = null)
        {
            // Unlike Get, a blank url is not pre-checked; WebRequest.Create throws and the general
            // catch logs it and returns null.
            string result = null;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                if (string.IsNullOrWhiteSpace(contentType)) contentType = "application/json";
                request.ContentType = contentType;
                if (encoding == null) encoding = Encoding.UTF8;
                // ContentLength is the encoded byte count, not text.Length: in UTF-8 a Chinese
                // character takes three bytes, so a two-character text sets 6. A null text throws
                // here and ends in the general catch.
                var data = encoding.GetBytes(text);
                request.ContentLength = data.Length;
                if (headers != null && headers.Count() > 0)
                {
                    foreach (var item in headers)
                    {
                        request.Headers.Add(item.Key, item.Value);
                    }

                }
                using (var requestStream = request.GetRequestStream())
                {
                    requestStream.Write(data, 0, data.Length);
                    using (var sr = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream(), Encoding.UTF8)) { result = sr.ReadToEnd(); }
                }
            }
            catch (WebException wex)//捕获异常
            {
                // A WebException carries the server's reply for HTTP error statuses; that body is
                // always logged, but only a 500 or 400 body becomes the result, so a 404 body is
                // logged and null returned. A connection failure has no reply and leaves result
                // null without a log line here.
                var hwr = wex.Response as HttpWebResponse;
                if (hwr != null)
                {
                    try
                    {
                        string body = null;
                        using (var stream = hwr.GetResponseStream())
                        {
                            using (var sr = new StreamReader(stream, Encoding.UTF8))
                            {
                                body = sr.ReadToEnd();
                                LogHelper.Error(url + "\n" + body);
                            }
                            // && binds tighter than ||, so the condition reads as status 500 or
                            // status 400.
                            if (hwr != null && hwr.StatusCode == HttpStatusCode.InternalServerError || hwr != null && hwr.StatusCode == HttpStatusCode.BadRequest)
                            {
                                result = body;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(url + "异常响应错误\n" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("POST失败 " + url + "\n" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Posts text fields followed by files read from disk as multipart/form-data; each files
        /// entry pairs a form field name (Key) with a file path (Value). Returns the response body,
        /// or null with a log line when any step throws.
        /// </summary>
        public static string PostFormData(string url, Dictionary<string, string> contents, IEnumerable<KeyValuePair<string, string>> files = null,
            Dictionary<string, string> header = null, Encoding encoding = null, int timeout = 100000)
        {
            string result = null;
            if (encoding == null) encoding = Encoding.UTF8;

            try
            {
                //1.分界线  
                string boundary = string.Format("----------------------------{0}", DateTime.Now.Ticks);
                //请求放送的数据流格式  
                byte[] boundaryBytes = encoding.GetBytes("--" + boundary + "\r\n");
                // Parts open with --boundary CRLF and the body closes with --boundary-- CRLF; the
                // boundary ends in the current tick count, so it changes between calls.
                byte[] endBoundaryBytes = encoding.GetBytes("--" + boundary + "--\r\n");
                byte[] CRLF = encoding.GetBytes("\r\n");

                //2.初始化 HttpWebRequest  
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.Accept = "*/*";
                request.KeepAlive = true;
                // With Expect100Continue off, the body is sent at once instead of waiting for a
                // 100 Continue interim reply.
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "KDWeb";
                if (header != null && header.Any())
                    foreach (var itemHeader in header) request.Headers.Add(itemHeader.Key, itemHeader.Value);
                // Unlike Get, the timeout is applied as given; the default of 100000 ms is 100
                // seconds.
                request.Timeout = timeout;

                var datalist = new List<string>();
                // 设置http请求的流写入  
                using (Stream postStream = request.GetRequestStream())
                {
                    //标准参数  
                    if (contents != null && contents.Count > 0)
                    {
                        // All text fields are built as strings and encoded in one GetBytes call,
                        // then written before any file part; a null or empty contents writes
                        // nothing here.
                        foreach (KeyValuePair<string, string> keyValuePair in contents)
                        {
                            datalist.Add("--" + boundary + "\r\n");
                            // Each text part carries only its own Content-Disposition header.
                            datalist.Add("Content-Disposition: form-data; name=\"" + keyValuePair.Key + "\"\r\n\r\n");
                            datalist.Add(keyValuePair.Value + "\r\n");
                        }

                        string dataformat = string.Join(string.Empty, datalist);
                        byte[] data = encoding.GetBytes(dataformat);
                        postStream.Write(data, 0, data.Length);
                    }

                    //文件  
                    if (files != null && files.Count() > 0)
                    {
                        foreach (KeyValuePair<string, string> file in files)
                        {
                            // Trace for a path ending in photo.bpm: Filename is photo and the
                            // extension maps to .png, so the part is named photo.png, while
                            // GetContentType sees .bpm and gives image/bpm and GetFileStream
                            // passes the file to KDImage.DecodeToBytes.
                            var Filename = Path.GetFileNameWithoutExtension(file.Value);
                            var Extension = GetFileExtensionWithoutPoint(Path.GetExtension(file.Value));
                            var contentType = GetContentType(Path.GetExtension(file.Value)) ?? "application/octet-stream";

                            var fileBytes = GetFileStream(file.Value);
                            // Files that fail to load or are empty are skipped entirely, so no
                            // delimiter or header is written for them; GetFileStream has already
                            // logged any load error.
                            if (fileBytes == null || fileBytes.Length == 0) continue;
                            postStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                            var formdata = "Content-Disposition: form-data; name=\"" + file.Key + "\"; filename=\"" + Filename + Extension + "\"\r\nContent-Type: " + contentType + "\r\n\r\n";
                            byte[] formdatabytes = encoding.GetBytes(formdata);
                            postStream.Write(formdatabytes, 0, formdatabytes.Length);
                            //文件内容  
                            postStream.Write(fileBytes, 0, fileBytes.Length);
                            // The CRLF ends the file content so the next delimiter starts on its
                            // own line.
                            postStream.Write(CRLF, 0, CRLF.Length);
                        }
                    }

                    //结尾  
                    postStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                    //获取响应  
                    using (var sr = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream(), Encoding.UTF8)) { result = sr.ReadToEnd(); }
                }
            }
            catch (Exception ex)
            {
                // With no text fields and no usable files, the body is only the closing delimiter.
                LogHelper.Error("接口出错:" + ex.Message + "\n" + url);
            }
            return result;
        }

        /// <summary>  
        /// 发送文件文件  
        /// </summary>  
        /// <param name="url">api地址</param>  
        /// <param name="contents">参数集合</param>  
        /// <param name="files">文件集合</param>  
        /// <param name="encoding">编码</param>  
        public static string PostFormDataCore(string url, Dictionary<string, string> contents, IEnumerable<FormDataFile> files,
            Dictionary<string, string> header = null, Encoding encoding = null, int timeout = 100000)
        {
            // Same wire format as PostFormData, but file parts arrive ready in memory as
            // FormDataFile, and a parallel byte list mirrors what is written so the body can be
            // logged before the response is read.
            string result = null;
            if (encoding == null) encoding = Encoding.UTF8;
            try
            {
                //1.分界线  
                string boundary = string.Format("----------------------------{0}", DateTime.Now.Ticks);
                //请求放送的数据流格式  
                byte[] boundaryBytes = encoding.GetBytes("--" + boundary + "\r\n");
                byte[] endBoundaryBytes = encoding.GetBytes("--" + boundary + "--\r\n");
                byte[] CRLF = encoding.GetBytes("\r\n");

                //2.初始化 HttpWebRequest  
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.Accept = "*/*";
                request.KeepAlive = true;
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "KDWeb";
                if (header != null && header.Any())
                    foreach (var itemHeader in header) request.Headers.Add(itemHeader.Key, itemHeader.Value);
                request.Timeout = timeout;

                var datalist = new List<string>();
                //建立上传字节的缓存  
                List<byte> bytes = new List<byte>();
                // 设置http请求的流写入  
                using (Stream postStream = request.GetRequestStream())
                {
                    //标准参数  
                    if (contents != null && contents.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> keyValuePair in contents)
                        {
                            datalist.Add("--" + boundary + "\r\n");
                            datalist.Add("Content-Disposition: form-data; name=\"" + keyValuePair.Key + "\"\r\n\r\n");
                            datalist.Add(keyValuePair.Value + "\r\n");
                        }

                        var dataformat = string.Join(string.Empty, datalist);
                        var data = encoding.GetBytes(dataformat);
                        postStream.Write(data, 0, data.Length);
                        bytes.AddRange(data);
                    }

                    //文件  
                    if (files != null && files.Count() > 0)
                    {
                        foreach (var file in files)
                        {
                            var contentType = file.ContentType ?? "application/octet-stream";
                            //读取文件字节
                            var fileBytes = file.Data;
                            if (fileBytes == null || fileBytes.Length == 0) continue;

                            postStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                            bytes.AddRange(boundaryBytes);
                            var formdata = "Content-Disposition: form-data; name=\"" + file.ParamName + "\"; filename=\"" + file.FileName + "\"\r\nContent-Type: " + contentType + "\r\n\r\n";
                            var formdatabytes = encoding.GetBytes(formdata);
                            postStream.Write(formdatabytes, 0, formdatabytes.Length);
                            bytes.AddRange(formdatabytes);
                            //文件内容  
                            postStream.Write(fileBytes, 0, fileBytes.Length);
                            // The log copy gets a placeholder instead of file content: a 2048-byte
                            // file appears as byte[2048], while the stream still receives the real
                            // 2048 bytes.
                            bytes.AddRange(encoding.GetBytes(string.Format("byte[{0}]", fileBytes.Length)));
                            postStream.Write(CRLF, 0, CRLF.Length);
                            bytes.AddRange(CRLF);
                        }
                    }

                    //结尾  
                    postStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                    bytes.AddRange(endBoundaryBytes);
                    // The body copy is logged before GetResponse, so it is written even when the
                    // server call then fails.
                    LogHelper.DebugLog(encoding.GetString(bytes.ToArray()));
                    //获取响应  
                    using (var sr = new StreamReader((request.GetResponse() as HttpWebResponse).GetResponseStream(), Encoding.UTF8)) { result = sr.ReadToEnd(); }

                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("接口出错:" + ex.Message + "\n" + url);
            }
            return result;
        }

        /// <summary>
        /// 将对象转换为网络参数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToHttpParamString(this object obj)
        {
            // Joins Name=Value pairs of the object's public properties with &, each value inserted
            // as its ToString text, e.g. A=1 and B="x" give A=1&B=x; a null object gives an empty
            // string.
            IEnumerable<string> paramPair = new List<string>();
            try
            {
                if (obj != null)
                {
                    paramPair = obj.GetType().GetProperties().Select(it => string.Format("{0}={1}", it.Name, it.GetValue(obj, null)));
                }
            }
            catch (Exception ex)
            {
                Weighing.LogHelper.Error(ex.Message);
            }
            return string.Join("&", paramPair);
        }

        /// <summary>
        /// 将对象转换为字典
        /// </summary>
        public static Dictionary<string, string> ToStringDictionary(this object obj)
        {
            // Maps each public property name to its value's ToString text, with null values as
            // empty strings; a null object, or an exception while reading properties, returns an
            // empty dictionary because dic is replaced only on success.
            var dic = new Dictionary<string, string>();
            if (obj != null)
            {
                try
                {
                    dic = obj.GetType().GetProperties().ToDictionary(it => it.Name, it => it.GetValue(obj, null)?.ToString() ?? "");
                }
                catch (Exception ex)
                {
                    Weighing.LogHelper.Error(ex.Message);
                }
            }
            return dic;
        }

        /// <summary>
        /// 判断上传文件后缀并尝试更改为表单文件借口支持的
        /// </summary>
        /// <param name="fileExtension"></param>
        internal static string GetFileExtensionWithoutPoint(string fileExtension)
        {
            // Only .bpm, in any letter case, is renamed to .png; any other value, including null,
            // empty or whitespace, is returned unchanged, and the leading dot is kept.
            var result = fileExtension;
            if (!string.IsNullOrWhiteSpace(fileExtension))
            {
                if (fileExtension.ToLower() == ".bpm")
                {
                    result = ".png";
                }
                else
                {
                    result = fileExtension;
                }
            }
            return result;
        }

        internal static byte[] GetFileStream(string filePath)
        {
            byte[] result = null;
            try
            {
                // A blank path returns null; a .bpm path in any case goes to KDImage.DecodeToBytes
                // and any other is read as raw bytes; a read error is logged and null returned,
                // which PostFormData treats as a file to skip.
                if (!string.IsNullOrWhiteSpace(filePath))
                {
                    if (Path.GetExtension(filePath).ToLower() == ".bpm")
                    {
                        result = Weighing.KDImage.DecodeToBytes(filePath);
                    }
                    else
                    {
                        result = File.ReadAllBytes(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("加载文件出错" + filePath + "\n" + ex.Message);
            }
            return result;
        }

        internal static string GetContentType(string fileExtension)
        {
            // Trims and lowercases first, so " .PNG" gives image/png; .jpg gives image/jpg, .bpm
            // gives image/bpm, and anything else, including blank, gives application/octet-stream,
            // so the result is never null.
            var result = "application/octet-stream";
            try
            {
                if (!string.IsNullOrWhiteSpace(fileExtension))
                {
                    fileExtension = fileExtension.Trim().ToLower();
                    if (fileExtension == ".png" || fileExtension == ".jpg" || fileExtension == ".bpm")
                    {
                        result = "image/" + fileExtension.Substring(1);
                    }
                }
            }
            catch (Exception ex)
            {
                Weighing.LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// One in-memory file part for PostFormDataCore: ParamName and FileName go into the part's
        /// Content-Disposition, a null ContentType falls back to application/octet-stream, and a
        /// null or empty Data skips the part.
        /// </summary>
        public class FormDataFile
        {
            public string ParamName { get; set; }

            public string FileName { get; set; }

            public string ContentType { get; set; }

            public byte[] Data { get; set; }
        }
    }
}
