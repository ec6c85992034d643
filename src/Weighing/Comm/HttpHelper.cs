/*
 * Wraps HttpWebRequest and TcpClient in blocking static helpers for probing a server, downloading
 * a file, and sending GET, JSON, URL-encoded and multipart POST requests. Each method builds its
 * own request, writes the body, reads the reply as UTF-8 text and hands it back as a string.
 * Several methods log failures through LogHelper and return false, an empty string, null or an
 * error message instead of throwing. The HTTPS branches assign ServicePointManager settings, which
 * are process-wide, so they also apply to later requests made by any code in the application.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Weighing.Comm
{
    public class HttpHelper
    {
        public HttpHelper()
        {
        }


        /// <summary>
        /// Reports whether a TCP connection to server:port can be opened. Connect throws on
        /// refusal, timeout or an unknown host, so success is set only after it returns, and the
        /// using block closes the client at once. Failures are logged with the endpoint and return
        /// false.
        /// </summary>
        public static bool TcpTest(string server, int port)
        {
            var success = false;
            try
            {
                using (var c = new TcpClient())
                {
                    c.Connect(server, port);
                    success = true;
                }
            }
            catch (Exception exc)
            {
                LogHelper.Error($"测试连接服务器{server}:{port}失败:{exc.Message}");
            }

            return success;
        }
        /// <summary>
        /// get访问，无报错
        /// </summary>
        /// <param name="url"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static bool GetTest(string url, int timeout = 0)
        {
            var success = false;
            try
            {
                // timeout is in milliseconds; 0 or less keeps the request's default.
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                if (timeout > 0)
                {
                    httpWebRequest.Timeout = timeout;
                }

                using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    // Only status 200 counts, so another 2xx code returns false. For 4xx and 5xx
                    // replies GetResponse throws WebException instead of getting here.
                    success = httpWebResponse.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException wex)
            {
                // A 500 reply still shows that the server answered: if its body, read as UTF-8, is
                // not IsEmpty, the probe returns true. Any other WebException, such as a 404 or a
                // timeout, leaves success false and is not logged.
                if (wex.Response is HttpWebResponse httpWebResponse && httpWebResponse.StatusCode == HttpStatusCode.InternalServerError)
                {
                    // 特别的针对http status = 500 错误
                    try
                    {
                        using (var stream = httpWebResponse.GetResponseStream())
                        {
                            using (var sr = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8))
                            {
                                var content = sr.ReadToEnd();
                                if (!content.IsEmpty())
                                {
                                    success = true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("url访问报错:", url, ex);
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.Error("url访问报错:" + url + ",原因" + exc.Message);
            }

            return success;
        }


        /// <summary>
        /// Uploads file as multipart/form-data with the fields of dic (Customize.HttpHelper's
        /// PostFormDataCore; the file part's name is not shown: a hidden string) and reports the
        /// outcome to done (success when there is a reply, and the reply).
        /// </summary>
        public static void Upload(string url, byte[] file, string fileName, Dictionary<string, string> dic, Action<bool, string> done)
        {
            var part = new global::Customize.HttpHelper.FormDataFile { ParamName = Extensions.JoinStr(), FileName = fileName, Data = file };
            string reply = global::Customize.HttpHelper.PostFormDataCore(url, dic, new[] { part });
            // A null reply from PostFormDataCore is reported as failure with null text; if done is
            // null, the outcome is dropped.
            done?.Invoke(reply != null, reply);
        }

        /// <summary>
        /// Streams the GET response body to path and returns path unchanged. FileMode.Create
        /// overwrites any existing file. Nothing is caught here, so network and file errors reach
        /// the caller.
        /// </summary>
        public static string Download(string url, string path)
        {
            var stream = ((WebRequest.Create(url) as HttpWebRequest).GetResponse() as HttpWebResponse).GetResponseStream();
            System.IO.Stream stream2 = new System.IO.FileStream(path, System.IO.FileMode.Create);
            var sz = new byte[1024];
            // Read returns 0 only at the end of the stream. A short read of, say, 300 bytes writes
            // just those 300 bytes, because c is passed as the count.
            var c = stream.Read(sz, 0, sz.Length);
            while (c > 0)
            {
                stream2.Write(sz, 0, c);
                c = stream.Read(sz, 0, sz.Length);
            }

            stream2.Close();
            stream.Close();
            return path;
        }




        /// <summary>
        /// POST Json到服务端
        /// </summary>
        /// <param name="url"></param>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public static string Post(string url, string jsonData, Dictionary<string, object> dic = null)
        {
            // Sends jsonData as the UTF-8 body and returns the reply text. On any failure the
            // exception message is returned in place of a body, so a caller sees an error text
            // where a reply was expected.
            var Result = string.Empty;
            try
            {
                if (url?.ToLower().StartsWith("https") == true)
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    // Accepts a server certificate only when validation reported no policy errors.
                    ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
                }

                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                //传入的消息体为JSon格式
                httpWebRequest.ContentType = "application/json";

                if (dic != null)
                {
                    foreach (var key in dic.Keys)
                    {
                        // Each header value is the object's ToString(), and the indexer replaces
                        // an existing header of the same name. Setting a restricted header such as
                        // Content-Type this way throws ArgumentException, which ends in the catch.
                        httpWebRequest.Headers[key] = dic[key].ToString();
                    }
                }

                var data = Encoding.UTF8.GetBytes(jsonData);
                // ContentLength must match the bytes written below. UTF-8 byte length can exceed
                // the character count: two Chinese characters are 6 bytes.
                httpWebRequest.ContentLength = data.Length;

                using (var stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                using (var httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (var stream = httpWebResponse.GetResponseStream())
                    {
                        using (var sr = new System.IO.StreamReader(stream, Encoding.UTF8))
                        {
                            Result = sr.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Post uRL访问报错:", url, ex);
                Result = ex.Message;
            }

            return Result;
        }

        /// <summary>
        /// Builds the body from dic as JSON or as a URL-encoded form, sends it with an optional
        /// Authorization header, and returns the reply text. Any failure is logged and yields an
        /// empty string, not the error message the JSON-string overload returns.
        /// </summary>
        public static string Post(string url, string token, Dictionary<string, object> dic, bool WithJson, bool jsonList)
        {
            var Result = string.Empty;
            try
            {
                if (url?.ToLower().StartsWith("https") == true)
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
                }

                var request = (HttpWebRequest)WebRequest.Create(url);
                if (!string.IsNullOrEmpty(token))
                {
                    // token is used as the whole header value, so any scheme prefix must already
                    // be part of it.
                    request.Headers.Add("Authorization", token); //token认证头
                }

                request.Method = "POST";
                if (WithJson)
                {
                    request.ContentType = "application/json";
                }
                else
                {
                    request.ContentType = "application/x-www-form-urlencoded";
                }

                var paramBuilder = new StringBuilder();
                var i = 0;
                if (dic != null)
                {
                    foreach (var item in dic)
                    {
                        if (WithJson)
                        {
                            if (i > 0)
                            {
                                paramBuilder.Append(',');
                            }

                            // JSON mode writes every value as a quoted string through its
                            // ToString(), with commas between pairs: {a=1, b=x} becomes
                            // "a":"1","b":"x".
                            paramBuilder.AppendFormat("\"{0}\":\"{1}\"", item.Key, item.Value);
                        }
                        else
                        {
                            if (i > 0)
                            {
                                paramBuilder.Append('&');
                            }

                            // Form mode percent-escapes only the values, not the keys: {a=1, b="x
                            // y"} gives a=1&b=x%20y. Convert.ToString turns a null value into an
                            // empty string.
                            paramBuilder.AppendFormat("{0}={1}", item.Key, Uri.EscapeDataString(Convert.ToString(item.Value)));
                        }

                        i++;
                    }
                }

                //这里将得到的字符串转换为字节流数据编码为UTF-8
                string strbuf;
                byte[] buf;
                if (WithJson)
                {
                    // Braces are added only when at least one pair was written, so a null or empty
                    // dic sends an empty body rather than {}. jsonList wraps the object in an
                    // array, giving [{"a":"1"}].
                    if (!string.IsNullOrEmpty(paramBuilder.ToString()))
                    {
                        strbuf = "{" + paramBuilder.ToString() + "}";
                        if (jsonList)
                        {
                            strbuf = "[" + strbuf + "]";
                        }
                    }
                    else
                    {
                        strbuf = string.Empty;
                    }

                    buf = Encoding.UTF8.GetBytes(strbuf);
                }
                else
                {
                    strbuf = string.Empty;
                    buf = Encoding.UTF8.GetBytes(paramBuilder.ToString());
                }

                request.ContentLength = buf.Length;

                using (var stream = request.GetRequestStream())
                {
                    stream.Write(buf, 0, buf.Length);

                    stream.Close();
                }

                using (var httpWebResponse = (HttpWebResponse)request.GetResponse())
                {
                    using (var stream = httpWebResponse.GetResponseStream())
                    {
                        using (var sr = new System.IO.StreamReader(stream, Encoding.UTF8))
                        {
                            Result = sr.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Post 接口访问报错:", ex);
            }

            return Result;
        }



        /// <summary>
        /// FormData键值对方式
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string PostFormData(string url, Dictionary<string, string> contents, Dictionary<string, string> header = null, Encoding encoding = null, int timeout = 100000)
        {
            // Returns null on failure, after logging.
            string result = null;
            if (encoding == null)
            {
                encoding = Encoding.UTF8;
            }

            try
            {
                // The boundary is the fixed prefix followed by the current tick count in
                // hexadecimal, so it changes from call to call. A field value containing the
                // boundary text would split that part.
                var boundary = "SlWebkY" + DateTime.Now.Ticks.ToString("x");
                var beginEnd = encoding.GetBytes("--" + boundary + "\r\n");
                var beginBoundary = encoding.GetBytes("--" + boundary + "--\r\n");
                var tmp = "--";
                var start = encoding.GetBytes("\r\n");

                // This sets the process-wide protocol list for every URL, not only HTTPS ones. No
                // certificate callback is assigned here.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.Accept = "*/*";
                request.KeepAlive = true;
                // With Expect: 100-continue disabled, the body is sent with the headers instead of
                // after a 100 reply.
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "WIN32";

                if (header != null && header.Any())
                {
                    foreach (var keyValue in header)
                    {
                        // Headers.Add throws for restricted headers such as Content-Type or
                        // User-Agent; the catch logs this and the method returns null.
                        request.Headers.Add(keyValue.Key, keyValue.Value);
                    }
                }

                // timeout is in milliseconds; the default of 100000 is 100 seconds.
                request.Timeout = timeout;
                var writeObj = new List<string>();
                using (var sendStream = request.GetRequestStream())
                {
                    if (contents != null && contents.Count > 0)
                    {
                        foreach (var keyValue in contents)
                        {
                            // Each field becomes one part: --boundary, a Content-Disposition line
                            // naming the key, a blank line, then the raw value and CRLF. For
                            // {id=7} the parts read --B, name="id", an empty line, 7, and then the
                            // closing --B--.
                            writeObj.Add("--" + boundary + "\r\n");
                            writeObj.Add("Content-Disposition: form-data; name=\"" + keyValue.Key + "\"\r\n\r\n");
                            writeObj.Add(keyValue.Value + "\r\n");
                        }

                        // All parts are joined and encoded once in the chosen encoding; the reply,
                        // however, is always decoded as UTF-8.
                        var writeObject = string.Join(string.Empty, writeObj);
                        var content = encoding.GetBytes(writeObject);
                        sendStream.Write(content, 0, content.Length);
                    }

                    // The closing --boundary-- is written even with no fields, so an empty
                    // dictionary sends a body holding only the terminator.
                    sendStream.Write(beginBoundary, 0, beginBoundary.Length);
                    var response = request.GetResponse();
                    using (var sr = new System.IO.StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        result = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("接口访问报错：" + ex.Message + ",原因" + url);
            }

            return result;
        }


        /// <summary>
        /// Http的GET请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string HttpGet(string url, Dictionary<string, object> dic = null)
        {

            // Sends a GET with optional headers from dic and returns the body as UTF-8 text, or
            // null when the request fails.
            HttpWebRequest request;
            //如果是发送HTTPS请求  
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                // For HTTPS the process-wide certificate callback becomes CheckValidationResult,
                // and the request is sent as HTTP/1.0.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                request = WebRequest.Create(url) as HttpWebRequest;
                request.ProtocolVersion = HttpVersion.Version10;
            }
            else
            {
                request = WebRequest.Create(url) as HttpWebRequest;
            }
            request.Method = "GET";
            request.Accept = "*/*";
            // Five-minute timeout (300000 ms); redirects are not followed.
            request.Timeout = 300000;
            request.AllowAutoRedirect = false;
            WebResponse response = null;
            string responseStr = null;
            //添加头
            if (dic != null)
            {
                // Headers are set before the try, so an exception from a restricted header or from
                // ToString() on a null value reaches the caller instead of being logged.
                foreach (var key in dic.Keys)
                {
                    request.Headers[key] = dic[key].ToString();
                }
            }

            try
            {
                response = request.GetResponse();

                if (response != null)
                {
                    var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    responseStr = reader.ReadToEnd();
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"HttpGet uRL访问报错:", ex);
            }

            return responseStr;
        }

        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // Accepts the certificate only when the SSL layer reported no chain, name or
            // availability errors.
            return errors == SslPolicyErrors.None;
        }


        /// <summary>
        /// POST Json到服务端
        /// </summary>
        /// <param name="url"></param>
        /// <param name="jsonData"></param>
        /// <returns></returns>
        public static string Post(string url, Dictionary<string, object> dic, bool WithJson, out string jsonData)
        {
            // Works like the token overload but without HTTPS setup or headers. jsonData receives
            // the exact JSON text sent, or an empty string in form mode. dic must be non-null
            // because it is enumerated before any try.
            var Result = string.Empty;


            var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "POST";
            if (WithJson)
            {
                httpWebRequest.ContentType = "application/json";
            }
            else
            {
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            }
            var paramBuilder = new StringBuilder();
            var i = 0;

            foreach (var item in dic)
            {
                if (WithJson)
                {
                    if (i > 0)
                    {
                        paramBuilder.Append(',');
                    }

                    paramBuilder.AppendFormat("\"{0}\":\"{1}\"", item.Key, item.Value);
                }
                else
                {
                    if (i > 0)
                    {
                        paramBuilder.Append('&');
                    }

                    paramBuilder.AppendFormat("{0}={1}", item.Key, Uri.EscapeDataString(Convert.ToString(item.Value)));
                }

                i++;
            }

            //这里将得到的字符串转换为字节流数据编码为UTF-8
            byte[] buf;
            if (WithJson)
            {
                // Unlike the token overload, braces are added even when there are no pairs, so an
                // empty dictionary sends {}.
                jsonData = "{" + paramBuilder.ToString() + "}";
                buf = Encoding.UTF8.GetBytes(jsonData);
            }
            else
            {
                jsonData = string.Empty;
                buf = Encoding.UTF8.GetBytes(paramBuilder.ToString());
            }

            httpWebRequest.ContentLength = buf.Length;
            HttpWebResponse httpWebResponse;
            try
            {
                using (var stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(buf, 0, buf.Length);
                    stream.Close();
                }

                //传送数据并捕获响应数据
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            }
            catch (Exception)
            {
                // Only send and GetResponse failures return null; an error while reading the reply
                // below is not caught.
                return null;
            }

            using (var sr = new System.IO.StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8))
            {
                Result = sr.ReadToEnd();
            }

            return Result;
        }

        /// <summary>
        /// POST方法
        /// </summary>
        /// <param name="url"></param>
        /// <param name="file"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        protected static string Post(string url, byte[] file, Dictionary<string, string> dic)
        {
            // Sends one multipart part per dic entry, then the file bytes as a part named file,
            // and returns the reply text or null on any failure.
            var Result = string.Empty;
            try
            {
                var boundary = "SlWebkY" + DateTime.Now.Ticks.ToString("x");
                var beginEnd = Encoding.ASCII.GetBytes("--" + boundary + "\r\n");
                var beginBoundary = Encoding.ASCII.GetBytes("--" + boundary + "--\r\n");

                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.KeepAlive = true;
                // DefaultCredentials sends the current Windows user's credentials if the server
                // asks for authentication.
                request.Credentials = CredentialCache.DefaultCredentials;
                var encoding = Encoding.UTF8;
                var postHeader = "Content-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}\r\n";
                using (var sendStream = request.GetRequestStream())
                {
                    var filename = string.Empty;
                    if (dic != null)
                    {
                        foreach (var key in dic.Keys)
                        {
                            sendStream.Write(beginEnd, 0, beginEnd.Length);
                            var paramHeader = string.Format(postHeader, key, dic[key]);
                            var paramHeaderBytes = encoding.GetBytes(paramHeader);
                            sendStream.Write(paramHeaderBytes, 0, paramHeaderBytes.Length);
                            // A key containing filename in any letter case, such as FileName or
                            // upload_filename, supplies the file part's filename; with several
                            // such keys the last one enumerated wins, and with none the filename
                            // stays empty. That entry is still sent as an ordinary field as well.
                            if (key.ToLower().Contains("filename"))
                            {
                                filename = dic[key].ToString();
                            }
                        }
                    }

                    var fileFormdataTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type:application/octet-stream\r\n\r\n";
                    sendStream.Write(beginEnd, 0, beginEnd.Length);
                    // The file part is always named file and typed application/octet-stream; its
                    // header, the raw bytes and the closing boundary follow in that order.
                    var header = string.Format(fileFormdataTemplate, "file", filename);
                    var headerbytes = encoding.GetBytes(header);
                    sendStream.Write(headerbytes, 0, headerbytes.Length);
                    sendStream.Write(file, 0, file.Length);
                    sendStream.Write(beginBoundary, 0, beginBoundary.Length);
                }

                var httpWebResponse = (HttpWebResponse)request.GetResponse();
                using (var sr = new System.IO.StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8))
                {
                    Result = sr.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return null;
            }

            return Result;
        }
    }
}
