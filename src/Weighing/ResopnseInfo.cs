namespace Weighing
{
    /// <summary>
    /// 云平台应答 (code 0: success; message; result: the data).
    /// </summary>
    public class ResopnseInfo
    {
        public int code { get; set; }
        public string message { get; set; }
        public object result { get; set; }
    }

    /// <summary>
    /// Posts a form text to the cloud server and reads its reply (DownloadData.cs heartbeat and
    /// device state).
    /// </summary>
    public static class ServerWebClient
    {
        public static ResopnseInfo UploadString(string address, string data, string method)
        {
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                string reply = client.UploadString(address, method.ToUpperInvariant(), data);
                return string.IsNullOrEmpty(reply) ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<ResopnseInfo>(reply);
            }
        }
    }
}
