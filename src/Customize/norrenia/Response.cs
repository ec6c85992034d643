namespace Customize.norrenia
{
    public class Response
    {
        /// <summary>
        /// 请求是否成功
        /// </summary>
        public bool success { get; set; }

        /// <summary>
        /// 状态码
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 响应消息
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 请求的响应数据
        /// </summary>
        public object data { get; set; }
    }
}
