/*
 * FreeSql table mapping for settings keyed by the Options string (at most 50 characters), each row
 * holding an optional bool, int or string value with remarks.
 */
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    /// <summary>
    /// 设置表
    /// </summary>
    [Table(Name = nameof(SystemSettings))]
    public class SystemSettings: BaseEntity
    {
        /// <summary>
        /// 选项
        /// </summary>
        [Column(IsPrimary = true,StringLength = 50)]
        public string Options { get; set; }
        /// <summary>
        /// nameof drops the @ escape, so this column is named "bool"; the int and string columns
        /// below follow the same pattern.
        /// </summary>
        [Column(Name = nameof(@bool))]
        public bool? @bool { get; set; }
        [Column(Name = nameof(@int))]
        public int? @int { get; set; }
        [Column(Name = nameof(@string))]
        public string @string { get; set; }
        [Column(StringLength = 200)]
        public string Remarks { get; set; }
    }
}
