/*
 * Extends PresetInfoEntity with a Source string and a CreateTime for the PresetInfoLog table,
 * whose ID key is auto-incremented, so no key is set here.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfoLog")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfoLogEntity : PresetInfoEntity
    {
        private string source;

        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        private DateTime createTime;

        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
    }
}
