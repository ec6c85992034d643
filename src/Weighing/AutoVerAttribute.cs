using System;

namespace Weighing
{
    /// <summary>
    /// 使用自动版本标注属性
    /// </summary>
    public class AutoVerAttribute : Attribute
    {
        /// <summary>
        /// Both flags default to false, so a bare [AutoVer] marks the target as upgradable for both
        /// sides; only an explicit true opts a side out.
        /// </summary>
        public AutoVerAttribute(bool admin = false, bool weighing = false)
        {
            //布尔值为true 默认不升级 需要重启
            IsAdmin = admin;
            // Each flag applies to its own side independently.
            IsWeighing = weighing;
        }

        /// <summary>
        /// Admin True为不升级
        /// </summary>
        public bool IsAdmin { set; get; }

        /// <summary>
        /// Weighing True为不升级
        /// </summary>
        public bool IsWeighing { set; get; }
    }
}
