/*
 * Shapes for JSON replies: a generic code/message result, and the token reply carrying the token
 * with its expiry.
 */
namespace Customize.elrolix
{
    public class Response
    {
        public Response()
        {
        }

        /// <summary>
        /// 0未成功 1成功
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// 详情
        /// </summary>
        public string message { get; set; }
    }

    /// <summary>
    /// 获取TOKEN的响应类
    /// </summary>
    public class TokenResp
    {
        public string msg { get; set; }

        public int expires { get; set; }

        public int code { get; set; }

        public string token { get; set; }
    }
}
