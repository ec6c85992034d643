// Stand-in for the COM class MSXML2.XMLHTTP (no COM here): the same calls over HttpWebRequest.
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

namespace MSXML2
{
    [ComVisible(true), Guid("F6D90F16-9C73-11D3-B32E-00C04F990BB4")]
    public class XMLHTTP
    {
        private HttpWebRequest request;
        public int status { get; private set; }
        public string responseText { get; private set; }

        public void open(string method, string url, bool async, object user, object password)
        {
            request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method.Trim();
        }

        public void send(object body)
        {
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                    Read(response);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse response)
            {
                Read(response);
            }
        }

        private void Read(HttpWebResponse response)
        {
            status = (int)response.StatusCode;
            using (var reader = new StreamReader(response.GetResponseStream()))
                responseText = reader.ReadToEnd();
        }
    }
}
