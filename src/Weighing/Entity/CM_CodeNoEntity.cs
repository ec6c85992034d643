/*
 * Maps a row of the CM_CodeNo table keyed by Id; ExplicitColumns restricts mapping to properties
 * marked Column. Create sets nothing, and Modify assigns the given key to Id.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 实体类，用于存储编号的版本、规则和最近一次编号的信息
    /// </summary>
    [Table("CM_CodeNo")]
    [PrimaryKey("Id")]
    [ExplicitColumns]
    public class CM_CodeNoEntity : BaseEntity
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("CodeCate")]
        public string CodeCate { get; set; }

        [Column("VersionNum")]
        public byte[] VersionNum { get; set; }

        /// <summary>
        /// Year, month and day parts are nullable, so a row may omit any of them.
        /// </summary>
        [Column("CodeYear")]
        public int? CodeYear { get; set; }

        [Column("CodeMonth")]
        public int? CodeMonth { get; set; }

        [Column("CodeDay")]
        public int? CodeDay { get; set; }

        [Column("CodeValue")]
        public string CodeValue { get; set; }

        [Column("CodeCount")]
        public int? CodeCount { get; set; }

        [Column("AddTime")]
        public DateTime? AddTime { get; set; }

        /// <summary>
        /// 创建
        /// </summary>
        public override void Create()
        {
        }

        /// <summary>
        /// 主键
        /// </summary>
        /// <param name="keyValue">主键值</param>
        public override void Modify(object keyValue)
        {
            // The dynamic cast binds at run time, so a key that cannot convert to int throws
            // there.
            Id = (dynamic)keyValue;
        }
    }
}
