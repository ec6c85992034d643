using System.Collections.Generic;
using Weighing.Comm;
using Weighing.DB;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class PresetInfo<T> : DataDB<T> where T : PresetInfoEntity, new()
    {
        public PresetInfo()
        {
        }

        /// <summary>
        /// 保存数据到指定的表（动态添加字段）
        /// </summary>
        public int SaveDict(Dictionary<string, object> dict, string tableName)
        {
            // An empty table name falls back to TableOrView, so callers may pass null or "" to
            // write to this entity's own table.
            if (tableName.IsEmpty())
            {
                tableName = TableOrView;
            }
            return db.Insert(dict, tableName, PrimaryKey, false, false);
        }
    }
}
