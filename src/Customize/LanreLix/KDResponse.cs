/*
 * Generic reply envelope sent back to socket clients; the non-generic form types Data as object so
 * anonymous payloads fit.
 */
namespace Customize.LanreLix
{
    public class KDResponse : KDResponse<object>
    {
        public KDResponse() { }
    }

    public class KDResponse<T>
    {
        public KDResponse()
        {

        }

        /// <summary>
        /// 响应码
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 响应消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 响应数据
        /// </summary>
        public T Data { get; set; }
    }
}
