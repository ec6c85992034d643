/*
 * Maps one PresetField row keyed by a text PresetInfoid with no auto-increment; Create fills the
 * key with a new GUID string, and Modify replaces it with keyValue.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 预设措施费工程项目
    /// </summary>
    [Table("PresetField")]
    [PrimaryKey("PresetInfoid", AutoIncrement = false)]
    [ExplicitColumns]
    public class PresetFieldEntity : BaseEntity
    {
        /// <summary>
        /// 预设工程主表ID,预设工程磅检表中唯一ID
        /// </summary>
        [Column("PresetInfoid")]
        public string PresetInfoid { get; set; }
        /// <summary>
        /// 预设工程明细ID
        /// </summary>
        [Column("PreFieldid")]
        public string PreFieldid { get; set; }
        /// <summary>
        /// 预设工程名称
        /// </summary>
        [Column("PreFieldName")]
        public string PreFieldName { get; set; }

        public override void Create()
        {
            this.PresetInfoid = Guid.NewGuid().ToString();
        }

        public override void Modify(dynamic keyValue)
        {
            // A keyValue that is not a string at run time throws a RuntimeBinderException; note
            // that PreFieldid is text here but an int in PreSetFieldClassEntity.
            this.PresetInfoid = keyValue;
        }
    }
}
