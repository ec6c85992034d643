using System.Collections.Generic;

namespace Customize
{
    /// <summary>
    /// A generic HTTP response holder. StatusCode is nullable, for when no status was received.
    /// </summary>
    public class HttpResponse<T>
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int? StatusCode { get; set; }

        /// <summary>
        /// 响应头
        /// </summary>
        public Dictionary<string, string> Headers { get; set; }

        /// <summary>
        /// 响应结果
        /// </summary>
        public T Body { get; set; }
    }

    public class HttpTextResponse : HttpResponse<string> { }
}
