/*
 * Keeps an in-memory queue of preset entities beside the DataDB<T> table access, and writes column
 * dictionaries to a table. Add appends to the queue, and QueryPreset only reads the head without
 * removing it, so repeated calls return the same entry.
 */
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

        /// <summary>预置队列 (DownloadData.cs queues downloaded plans here and reads the head).</summary>
        private readonly List<T> queue = new List<T>();

        /// <summary>队首的预置, null when the queue is empty.</summary>
        public T QueryPreset()
        {
            // Both queue members lock the list itself, so reads and appends from different threads
            // don't interleave.
            lock (queue)
            {
                return queue.Count > 0 ? queue[0] : null;
            }
        }

        /// <summary>加入预置队列.</summary>
        public void Add(T model)
        {
            lock (queue)
            {
                queue.Add(model);
            }
        }

        /// <summary>
        /// 保存数据到指定的表（动态添加字段）
        /// </summary>
        public int SaveDict(Dictionary<string, object> dict, string tableName)
        {
            if (tableName.IsEmpty())
            {
                tableName = TableOrView;
            }
            return db.Insert(dict, tableName, PrimaryKey, false, false);
        }
    }
}
