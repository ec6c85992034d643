/*
 * Reads and writes out-task records through the inherited Get and db members, reached through the
 * single Instance. Save updates the row whose taskid matches the model or inserts a new one;
 * UpdateUsedMark moves rows with usedmark 2 to 3 and stores a remark; Delete removes one row by id
 * or every row.
 */
using Weighing.Entity;
using SqlSugar;
using System;
using System.Linq.Expressions;

namespace Weighing.BLL
{
    /// <summary>
    /// 出库计划表
    /// </summary>
    [AopAttribute]
    public class OutTaskBLL :  DataDB<OutTaskEntity>
    {
 
	    /// <summary>
		/// 私有变量
		/// </summary>
		private static  OutTaskBLL _instance;
        private static readonly object _lock = new object();
        #region 构造函数
        private OutTaskBLL()
        {

        }
        /// <summary>
        /// 单一实例
        /// </summary>
        public static  OutTaskBLL Instance
        {
            get
            {
               // The outer null test skips the lock once the object exists; the inner test stops
               // two threads that both saw null from each creating an object.
               if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                            _instance = new OutTaskBLL();
                    }
                }
                return _instance;
            }
        }

        #endregion


        #region 提交数据
        /// <summary>
        /// 保存表单（新增、修改）
        /// </summary>
        /// <param name="model">数据实体</param>
        public int Save(OutTaskEntity model)
        {
            OutTaskEntity existed = Get(m => m.taskid == model.taskid);

            int hashno = 0;

            if (existed != null)
            {
                //修改

                model.createDate = existed.createDate;
                // Updates the stored id and copies the stored createDate back first, so an edit
                // keeps its original creation time.
                hashno = db.Update(model, existed.id);

            }
            else
            {
                model.id = Guid.NewGuid().ToString();
                model.createDate = DateTime.Now;
                hashno = db.Insert(model);
            }

            return hashno;
        }
        #endregion


        public int UpdateUsedMark(string taskCode)
        {
            string sql = $"update OutTask set usedmark = '3' ,REMARK='{taskCode?.Replace("'", "''")}' where usedmark = 2 ";
            return db.Execute(sql);
        }

        public int Delete(string keyValue)
        {
            string sql = "Delete From OutTask";
            // An empty keyValue leaves out the Where clause and deletes every row; a null keyValue
            // passes this test and gives Where id=''.
            if (keyValue != "")
            {
                sql = sql + " Where id='" + keyValue?.Replace("'", "''") + "'";
            }
            return db.Execute(sql);
        }
    }
}
