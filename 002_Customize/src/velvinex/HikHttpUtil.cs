using System.Collections.Generic;
using System.Web;

namespace Customize.velvinex
{
    /// <summary>
    /// Requests to the Hikvision aggregation platform (海康聚合服务平台) that TeltaRio calls: the
    /// OAuth2 token request with the app key and secret, and JSON posts that carry the token.
    /// </summary>
    public class HikHttpUtil
    {
        private readonly string _baseUrl;
        private readonly string _appKey;
        private readonly string _appSecret;

        public HikHttpUtil(string ip, int port, string appKey, string appSecret, bool isHttps)
        {
            _baseUrl = (isHttps ? "https" : "http") + "://" + ip + ":" + port;
            _appKey = appKey;
            _appSecret = appSecret;
        }

        /// <summary>
        /// Posts to path. Without a body it is the token request (OAuth2 client credentials, the
        /// app key and secret as form fields); with one, the JSON body goes with the token as a
        /// bearer token. Returns the answer text, or null when the request failed.
        /// </summary>
        public string Post(string path, string body = null, string token = null)
        {
            string url = _baseUrl + path;
            if (body == null)
            {
                string form = "grant_type=client_credentials&client_id=" + HttpUtility.UrlEncode(_appKey) + "&client_secret=" + HttpUtility.UrlEncode(_appSecret);
                return HttpHelper.PostText(url, form, "application/x-www-form-urlencoded");
            }
            var headers = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(token))
            {
                headers["Authorization"] = "Bearer " + token;
            }
            return HttpHelper.PostText(url, body, headers: headers);
        }
    }

    /// <summary>
    /// Stored values that TeltaRio compares data_status, pound_type and memo21 with. Their texts
    /// are not shown in the code (the obfuscator's table cb): hidden strings.
    /// </summary>
    internal static class cb
    {
        public static readonly string ztfpch = az.sf(0);
        public static readonly string kc_chzc = az.sf(0);
    }
}
