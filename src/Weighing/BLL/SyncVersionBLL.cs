/*
 * Gives access to one lazily created data-access object for SyncVersionEntity rows; the data
 * operations themselves come from DataDB.
 */
using System.Linq.Expressions;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 同步版本信息表
    /// </summary>
    public class SyncVersionBLL : DataDB<SyncVersionEntity>
    {
        /// <summary>
        /// Private, so Instance is the only way to obtain the object.
        /// </summary>
        private SyncVersionBLL() { }
        private static SyncVersionBLL _instance = null;
        private static readonly object key = new object();
        /// <summary>
        ///同步版本信息表实例
        /// </summary>
        public static SyncVersionBLL Instance
        {
            get
            {
                // Double-checked locking on key: the outer test avoids locking after creation, and
                // the inner one keeps two racing threads from each creating an instance.
                if (_instance == null)
                {
                    lock (key)
                    {
                        if (_instance == null)
                        {
                            _instance = new SyncVersionBLL();
                        }
                    }
                }

                return _instance;
            }
        }
    }
}
