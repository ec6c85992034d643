// Stands in for the HTTP client of Hikvision's security-center OpenAPI (Artemis), which signs each
// request with the app key and secret (not served by any registry): it sends nothing and answers
// null, so every call reads as "no reply".
namespace Customize.VelbeTra
{
    public class HikHttpUtil
    {
        public HikHttpUtil(string ip, int port, string appKey, string appSecret, bool isHttps)
        {
        }

        /// <summary>
        /// POSTs the body to the OpenAPI path with the access token; the reply text, or null.
        /// </summary>
        public string Post(string path, string body = null, string accessToken = null)
        {
            return null;
        }
    }
}
