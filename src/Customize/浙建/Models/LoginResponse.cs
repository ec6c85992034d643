namespace Customize.浙建.Models
{
    /// <summary>
    /// Envelope for login. A nonzero code signals an error, with msg holding the reason and data
    /// possibly null.
    /// </summary>
    public class LoginResponse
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
        /// 操作方式
        /// </summary>
        private string _action;

        /// <summary>
        /// User, token and project data, present on success.
        /// </summary>
        private LoginData _data;

        /// <summary>
        /// 状态码 为0正常 非0错误
        /// </summary>
        public int code { get => _code; set => _code = value; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string msg { get => _msg; set => _msg = value; }

        /// <summary>
        /// 操作方式
        /// </summary>
        public string action { get => _action; set => _action = value; }

        public LoginData data { get => _data; set => _data = value; }

        /// <summary>
        /// Parameterless constructor kept for deserializers.
        /// </summary>
        public LoginResponse() { }
    }

}
