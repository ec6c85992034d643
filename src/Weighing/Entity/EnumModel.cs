using System;

namespace Weighing.Entity
{
    /// <summary>
    /// 枚举的实体类
    /// </summary>
    public class EnumModel
    {
        /// <summary>
        /// 枚举索引Index
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 枚举字段
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 枚举说明
        /// </summary>
        public string Description { get; set; }
    }
}
