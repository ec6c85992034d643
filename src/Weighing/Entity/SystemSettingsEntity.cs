using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 系统参数设置表
    /// </summary>
    [TableAttribute("SystemSettings")]
    [PrimaryKeyAttribute("Options", AutoIncrement = false)]
    public class SystemSettingsEntity:BaseEntity
    {
        /// <summary>
        /// 自用参数
        /// </summary>
        public string Options { get; set; }
        /// <summary>
        /// 布尔设置
        /// </summary>
        [ColumnAttribute("bool")]
        public bool?  @bool { get; set; }
        /// <summary>
        /// 数字设置
        /// </summary>
        [ColumnAttribute("int")]
        public int?  @int { get; set; }
        /// <summary>
        /// 字符设置
        /// </summary>
        [ColumnAttribute("string")]
        public string @string { get; set; }
        /// <summary>
        /// 设置备注
        /// </summary>
        [ColumnAttribute("Remarks")]
        public string Remarks { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? updated_time { get; set; }
    }
}
