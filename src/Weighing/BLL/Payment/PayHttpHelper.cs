/*
 * Sends a JSON body by HTTP POST with a vendor_sn:sign Authorization header and returns the
 * response body as text.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Weighing.BLL.Payment
{
    public class PayHttpHelper
    {
        public PayHttpHelper()
        {

        }

        /// <summary>
        /// 发送http post 请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="body"></param>
        /// <param name="sign"></param>
        /// <param name="vendor_sn"></param>
        /// <returns></returns>
        public static string HttpPost(string url, string body,string sign,string vendor_sn)
        {
            byte[] requestBytes = Encoding.UTF8.GetBytes(body);
            HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
            req.Method = "POST";
            req.ContentType = "application/json";
            req.Headers.Add(HttpRequestHeader.Authorization, $"{vendor_sn}:{sign}");
            // The length counts UTF-8 bytes, not characters: a body made of the single character 中
            // is 3 bytes long.
            req.ContentLength = requestBytes.Length;
            Stream stream = req.GetRequestStream();
            stream.Write(requestBytes, 0, requestBytes.Length);
            stream.Close();

            HttpWebResponse response;
            try
            {
                // Failures here, including non-success HTTP status codes, are caught and the
                // exception message is returned in place of a body, so the caller gets a string
                // either way. Errors while writing the request above are not caught.
                response = (HttpWebResponse)req.GetResponse();
            }
            catch (Exception ec)
            {
                LogHelper.Error(@"请求异常:" + ec.ToString());
                return ec.Message;
            }

            string result;
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }
            return result;
        }
    }
}
