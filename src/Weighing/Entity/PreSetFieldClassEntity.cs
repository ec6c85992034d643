/*
 * Maps one row of PreSetFieldClass, which ties a preset entry, given by PresetInfoid and
 * PreFieldName, to a classid. The key PreFieldid is an int that does not auto-increment, and
 * Create leaves it untouched, so the caller must set it; otherwise it stays 0.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 预设工程磅检设置
    /// </summary>
    [Table("PreSetFieldClass")]
    [PrimaryKey("PreFieldid", AutoIncrement = false)]
    [ExplicitColumns]
    public class PreSetFieldClassEntity : BaseEntity
    {
        /// <summary>
        /// 预设工程明细ID
        /// </summary>
        [Column("PreFieldid")]
        public int PreFieldid { get; set; }
        /// <summary>
        /// 预设工程主表ID,预设工程磅检表中唯一ID
        /// </summary>
        [Column("PresetInfoid")]
        public string PresetInfoid { get; set; }
        /// <summary>
        /// 预设工程名称
        /// </summary>
        [Column("PreFieldName")]
        public string PreFieldName { get; set; }
        /// <summary>
        /// 部件id
        /// </summary>
        [Column("classid")]
        public string classid { get; set; }

        public override void Create()
        {
        }

        public override void Modify(dynamic keyValue)
        {
            // keyValue must hold an int at run time; a string or a long throws a
            // RuntimeBinderException, because neither converts implicitly to int.
            this.PreFieldid = keyValue;
        }
    }
}
