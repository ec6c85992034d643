namespace Customize.浙建.Models
{
    /// <summary>
    /// Envelope for the key request. A code of 0 means success; check it before reading data, which
    /// may be null on error.
    /// </summary>
    public class GetKeyResponse
    {

        /// <summary>
        /// 状态码 为0正常 非0错误
        /// </summary>
        private int _code;

        /// <summary>
        /// 错误信息
        /// </summary>
        private string _msg;

        /// <summary>
        /// 操作方式 正常操作时（code==0&&msg==null）不需要关注
        /// </summary>
        private string _action;

        /// <summary>
        /// Holds the key pair only when the call succeeds.
        /// </summary>
        private GetKeyData _data;

        /// <summary>
        /// 状态码 为0正常 非0错误
        /// </summary>
        public int code { get => _code; set => _code = value; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string msg { get => _msg; set => _msg = value; }

        /// <summary>
        /// 操作方式 正常操作时（code==0&&msg==null）不需要关注
        /// </summary>
        public string action { get => _action; set => _action = value; }

        public GetKeyData data { get => _data; set => _data = value; }
    }
}
