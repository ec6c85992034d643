/*
 * Maps a PresetInfoTableClass row that links a string key to a preset name and an optional class
 * number. Because of [ExplicitColumns], only the three [Column]-tagged properties take part in the
 * mapping. The key is not auto-increment, so Create must supply a new GUID before an insert, and
 * Modify puts the key of an existing row back onto the object before an update.
 */
using Weighing.Comm;
using System;

namespace Weighing.Entity
{
    /// <summary>
    /// 预设目的地分类
    /// </summary>
    [TableAttribute("PresetInfoTableClass")]
    [PrimaryKey("PresetInfoid", AutoIncrement = false)]
    [ExplicitColumns]
    public class PresetInfoTableClassEntity : BaseEntity
    {
        private string presetInfoid;
        private string presetInfoName;
        /// <summary>
        /// Nullable, so null means no class is assigned; the public property uses the lower-case
        /// name classid to match its column.
        /// </summary>
        private int? classId;

        /// <summary>
        /// 表头ID
        /// </summary>
        [Column("PresetInfoid")]
        public string PresetInfoid
        {
            get { return presetInfoid; }
            set { presetInfoid = value; }
        }

        /// <summary>
        /// 预设地点名称
        /// </summary>
        [Column("PresetInfoName")]
        public string PresetInfoName
        {
            get { return presetInfoName; }
            set { presetInfoName = value; }
        }

        /// <summary>
        /// 货物类型
        /// </summary>
        [Column("classid")]
        public int? classid
        {
            get { return classId; }
            set { classId = value; }
        }

        public override void Create()
        {
            // Gives the 36-character hyphenated form of a new GUID, in groups of 8-4-4-4-12 hex
            // digits, so separately created rows do not collide on the key.
            PresetInfoid = Guid.NewGuid().ToString();
        }

        public override void Modify(dynamic keyValue)
        {
            // keyValue is dynamic, so the conversion is bound at run time: a string is assigned as
            // is, and an int such as 5 throws a RuntimeBinderException.
            PresetInfoid = keyValue;
        }
    }
}
