/*
 * Attribute holding two boolean flags, IsAdmin and IsWeighing, set by the constructor and writable
 * afterwards.
 */
using System;

namespace Weighing
{
    /// <summary>
    /// 使用补卡权限标注属性
    /// </summary>
    public class CardVerAttribute : Attribute
    {
        /// <summary>
        /// Both arguments are optional, so a bare CardVer annotation leaves both flags false.
        /// </summary>
        public CardVerAttribute(bool admin = false, bool weighing = false)
        {
            IsAdmin = admin;
            IsWeighing = weighing;
        }

        /// <summary>
        /// Admin
        /// </summary>
        public bool IsAdmin { set; get; }

        /// <summary>
        /// Weighing
        /// </summary>
        public bool IsWeighing { set; get; }
    }
}
