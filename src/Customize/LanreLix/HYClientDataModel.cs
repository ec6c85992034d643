/*
 * Carries one JSON message from a weighbridge client on the LanreLix socket. Path picks the
 * handler in LanreLix.AcceptRequest and defaults to "list". A list message acknowledges a record
 * by SerialNumber, while a "data" message asks to reset records between BeginTime and EndTime.
 */
namespace Customize.LanreLix
{
    public class HYClientDataModel
    {
        private string _path = "list";
        private string _message;
        /// <summary>
        /// Defaults to -1, so an acknowledgement without a code marks the record Rejected.
        /// </summary>
        private int _code = -1;
        private string _sn;
        private string _beginTime;
        private string _endTime;

        /// <summary>
        /// 请求路径
        /// </summary>
        public string Path
        {
            get => _path;
            set => _path = value;
        }

        /// <summary>
        /// 状态码（服务端响应时使用）
        /// </summary>
        public int Code
        {
            get => _code;
            set => _code = value;
        }

        /// <summary>
        /// 异常消息（服务端响应时使用）
        /// </summary>
        public string Message
        {
            get => _message;
            set => _message = value;
        }

        /// <summary>
        /// 磅单号
        /// </summary>
        public string SerialNumber
        {
            get { return _sn; }
            set { _sn = value; }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string BeginTime
        {
            get => _beginTime;
            set => _beginTime = value;
        }

        /// <summary>
        /// 截止时间
        /// </summary>
        public string EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
    }
}
