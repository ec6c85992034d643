using System.Collections.Generic;

namespace SydaDor.Plugin
{
    /// <summary>
    /// Plain holder for the logged-in user passed to embedded forms through LoginInfo.
    /// </summary>
    public class OperatorModel
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        private string userId;
        /// <summary>
        /// 用户名
        /// </summary>
        private string userName;
        /// <summary>
        /// 权限列表
        /// </summary>
        private Dictionary<string, string> permissions;

        /// <summary>
        /// 用户Id
        /// </summary>
        public string UserId { get => userId; set => userId = value; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get => userName; set => userName = value; }

        /// <summary>
        /// 权限列表
        /// </summary>
        public Dictionary<string, string> Permissions { get => permissions; set => permissions = value; }
    }
}
