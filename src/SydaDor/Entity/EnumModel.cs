using System;

namespace SydaDor.Entity
{
    /// <summary>
    /// One enum member as a row: its integer value, its name and its description.
    /// </summary>
    public class EnumModel
    {
        /// <summary>
        /// 枚举值
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 枚举名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 枚举描述
        /// </summary>
        public string Description { get; set; }
    }
}
