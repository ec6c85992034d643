/*
 * Attribute carrying two flags, IsAdmin and IsWeighing, both false unless set where applied;
 * without AttributeUsage, the default targets and rules apply.
 */
using System;

namespace SydaDor.Entity
{
    /// <summary>
    /// 过载状态
    /// </summary>
    public class OverloadVerAttribute : Attribute
    {
        private bool _isAdmin;
        private bool _isWeighing;

        /// <summary>
        /// 管理员账户是否验证
        /// </summary>
        public bool IsAdmin { get => _isAdmin; set => _isAdmin = value; }
        /// <summary>
        /// 称重是否有毛重状态
        /// </summary>
        public bool IsWeighing { get => _isWeighing; set => _isWeighing = value; }
    }
}
