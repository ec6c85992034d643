/*
 * Generic data-service base that adds a lazily loaded list cache and JSON import and export to
 * DBService for any BaseEntity type. ListCache loads every row through GetList on first access,
 * and RefreshCache clears it so the next access reloads. Import parses JSON and, in a single
 * transaction, runs the delete statement from the overridable DeleteSql and then inserts the
 * parsed rows. Export serialises a fresh GetList result to JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    public class BaseDB<T> : DBService<T> where T : BaseEntity, new()
    {
        #region 获取库中数据
        /// <summary>
        /// 1.获取所有数据(缓存) 
        /// </summary>
        private IEnumerable<T> dicCache;
        /// <summary>
        /// Lock object used only to serialise the first load of the cache.
        /// </summary>
        readonly object obj = new object();
        /// <summary>
        /// Double-checked locking: the outer null test avoids taking the lock once the cache is
        /// loaded, and the inner test stops a second thread that waited on the lock from loading
        /// the list again.
        /// </summary>
        public IEnumerable<T> ListCache
        {
            get
            {
                if (dicCache == null)
                {
                    lock (obj)
                    {
                        if (dicCache == null)
                        {
                            dicCache = GetList();
                        }
                    }
                }
                return dicCache;
            }
        }

        /// <summary>
        /// 重新刷新绑定缓存
        /// </summary>
        public void RefreshCache()
        {
            // The cache is not reloaded here; the next ListCache read calls GetList again.
            dicCache = null;
        }
        #endregion

        #region 导入导出

        public virtual string DeleteSql()
        {
            // Builds the delete from the table name and primary key name. It removes rows whose
            // key is not empty and compares greater than '0' as a string. Subclasses can override
            // it to change which rows an import replaces.
            return string.Format("DELETE FROM {0}  WHERE {1} !='' AND {2} >'0'", TableOrView, PrimaryKey, PrimaryKey);
        }

        /// <summary>
        /// Returns the number of inserted rows, or 0 when JSON parsing, the delete, the insert or
        /// the commit fails.
        /// </summary>
        public virtual int Import(string strJson)
        {
            int iRt = 0;

            try
            {
                List<T> list = Json.ToList<T>(strJson);
                IDbContext trans = db.BeginTrans();
                try
                {
                    string sqlText = DeleteSql();
                    // The delete runs first in the same transaction as the insert, so the imported
                    // rows replace the existing ones; the parsed list is passed along as its
                    // parameter argument.
                    trans.ExecuteBySql(sqlText, list);                 
                    // Inserts into TableOrView explicitly, so imports go to the same table or view
                    // that DeleteSql targets.
                    int count = trans.Insert(list, TableOrView);
                    trans.Commit();
                    iRt = count;
                }
                catch (Exception ex)
                {
                    LogHelper.Error("导入参数表异常", ex);
                    // A failure inside the transaction is logged and rolled back, and iRt stays 0.
                    db.Rollback();
                }
                
            }
            catch (Exception oee)
            {
                LogHelper.Error("导入数据异常",oee);
            }
            // Parsing errors are caught by the outer handler before any transaction is opened, so
            // nothing is deleted in that case.
            return iRt;
        }


        public virtual string Export()
        {
            // Always serialises a fresh GetList result rather than ListCache, with dates written
            // in the given pattern.
            return Json.ToJson(GetList(), "yyyy-MM-dd HH:mm:ss");
        }
        #endregion
    }
}
