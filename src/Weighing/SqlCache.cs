/*
 * Caches values by key and creates each missing value once through a caller-supplied factory,
 * while a ReaderWriterLockSlim lets lookups run at the same time and serialises creation and
 * Flush.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Weighing
{
    /// <summary>
    /// sql缓存
    /// </summary>
    public class SqlCache<TKey, TValue>
    {
        ReaderWriterLockSlim RWL = new ReaderWriterLockSlim();

        /// <summary>
        /// 集合
        /// </summary>
        private Dictionary<TKey, TValue> dict = new Dictionary<TKey, TValue>();  

        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlCache()
        {
        }

        /// <summary>
        /// 计数
        /// </summary>
        public int Count
        {
            get { return dict.Count; }
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="key"></param>
        /// <param name="factory"></param>
        /// <returns></returns>
        public TValue Get(TKey key, Func<TValue> factory)
        {
            //读锁，是否存在指定key的缓存项。存在则返回，不存在则创建（写锁）
            RWL.EnterReadLock();
            TValue value;
            try
            {
                // A hit returns while holding only the shared read lock.
                if (dict.TryGetValue(key, out value))
                {
                    return value;
                }
            }
            finally
            {
                RWL.ExitReadLock();
            }

            RWL.EnterWriteLock();
            try
            {
                // Checked again under the write lock because another thread may have added the key
                // between leaving the read lock and entering this one; otherwise dict.Add would
                // throw on the duplicate.
                if (dict.TryGetValue(key, out value))
                {
                    return value;
                }
                else
                {
                    // The factory runs while the write lock is held, so every other Get and Flush
                    // waits for it. If it throws, nothing is added and finally still releases the
                    // lock.
                    value = factory.Invoke();
                    dict.Add(key, value);
                    return value;
                }
            }
            finally
            {
                RWL.ExitWriteLock();
            } 
        }

        /// <summary>
        /// 清除缓存
        /// </summary>
        public void Flush()
        {
            RWL.EnterWriteLock();
            try
            {
                dict.Clear();
            }
            finally
            {
                RWL.ExitWriteLock();
            }
        }
    }
}
