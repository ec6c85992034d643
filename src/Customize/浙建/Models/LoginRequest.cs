namespace Customize.浙建.Models
{
    /// <summary>
    /// Request body for the platform login. Property names are lower snake case so a name-based
    /// serializer emits the keys as written; renaming a property changes the wire field.
    /// </summary>
    public class LoginRequest
    {
        /// <summary>
        /// 登录账号
        /// </summary>
        private string _user_no;

        /// <summary>
        /// 密码
        /// </summary>
        private string _password;

        /// <summary>
        /// 登录类型
        /// </summary>
        private string _login_type;

        /// <summary>
        /// 系统标识
        /// </summary>
        private string _system_no;

        /// <summary>
        /// 登录账号
        /// </summary>
        public string user_no { get => _user_no; set => _user_no = value; }

        /// <summary>
        /// 密码
        /// </summary>
        public string password { get => _password; set => _password = value; }

        /// <summary>
        /// 登录类型
        /// </summary>
        public string login_type { get => _login_type; set => _login_type = value; }

        /// <summary>
        /// 系统标识
        /// </summary>
        public string system_no { get => _system_no; set => _system_no = value; }

        /// <summary>
        /// Explicit parameterless constructor so deserializers and object initializers can create
        /// an empty instance and fill fields one by one.
        /// </summary>
        public LoginRequest() { }

    }
}
