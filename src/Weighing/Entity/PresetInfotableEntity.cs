/*
 * Maps a PresetInfotable header row made of a string key and a name, with only the two
 * [Column]-tagged properties mapped. Create gives a new row a GUID key because the database does
 * not generate one. Modify restores a known key before an update.
 */
using Weighing.Comm;
using System;

namespace Weighing.Entity
{
    /// <summary>
    /// 预设目的地表头
    /// </summary>
    [TableAttribute("PresetInfotable")]
    [PrimaryKey("PresetInfoid", AutoIncrement = false)]
    [ExplicitColumns]
    public class PresetInfotableEntity : BaseEntity
    {
        private string presetInfoid;
        private string presetInfoName;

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
        /// 预设地点名称表头
        /// </summary>
        [Column("PresetInfoName")]
        public string PresetInfoName
        {
            get { return presetInfoName; }
            set { presetInfoName = value; }
        }

        public override void Create()
        {
            // Replaces any key already present; calling it on a loaded row gives that row a new
            // identity.
            PresetInfoid = Guid.NewGuid().ToString();
        }

        public override void Modify(dynamic keyValue)
        {
            // keyValue must be a string at run time; another dynamic type fails when it is
            // assigned.
            PresetInfoid = keyValue;
        }
    }
}
