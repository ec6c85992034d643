/*
 * Selects, updates and resets rows of the weight_information_waring table through one shared
 * instance, using memo18 as a counter that gates selection. GetZcUploadSerialNumbers returns only
 * rows whose memo18 is below 3, UpdateZCStatus writes memo18, memo21 and updateTime for one serial
 * number, and ResetErrorZcUploadFlag sets memo18 to 0 on rows that reached 3, so those rows can be
 * selected again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing.Comm;

namespace Weighing.BLL.Weighing
{
    /// <summary>
    /// 数据层
    /// </summary>
    [Comm.WebApi("weight_information_waring")]
    public class weight_information_waringBLL : DataDB<weight_information_waring>
    {
        public weight_information_waringBLL() { }

        /// <summary>
        /// Created lazily by Instance; Dispose clears it so the next Instance access builds a new
        /// object.
        /// </summary>
        private static weight_information_waringBLL _instance = null;
        private static readonly object syncRoot = new Object();
        public static weight_information_waringBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second check inside the lock keeps two threads that both passed the
                        // first check from each constructing an instance.
                        if (_instance == null)
                        {
                            _instance = new weight_information_waringBLL();
                        }
                    }
                }
                return _instance;
            }
        }

        public static void Dispose()
        {
            _instance = null;
        }

        /// <summary>
        /// 获取流水
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetZcUploadSerialNumbers(int cnt = 100)
        {
            // Rows must have sign 1, coefficient 0.25 or -0.25, datastatus null, empty or '0', and
            // weighingTime more than 6 below clouddatetimesec(); with cnt = 100 at most 100 serial
            // numbers come back.
            var sql = string.Format(@"select serial_number from weight_information_waring where memo18 < 3 and sign = 1 and (coefficient = 0.25 or coefficient = -0.25) and ifnull(datastatus,'') in ('0', '')  and (weighingTime < clouddatetimesec() - 6) limit 0, {0};", cnt);
            //指定获取个数
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                // SQL Server takes TOP instead of LIMIT, isnull instead of ifnull, and the
                // dbo-qualified function.
                sql = string.Format(@"select top {0} serial_number from weight_information_waring where memo18 < 3 and sign = 1 and (coefficient = 0.25 or coefficient = -0.25) and isnull(datastatus,'') in ('0', '')  and (weighingTime < dbo.clouddatetimesec() - 6);", cnt);
            }
            return db.Query<string>(sql, new object[0]);
        }
        /// <summary>
        /// 更新流水汇入状态
        /// </summary>
        /// <param name="serial_number">流水号</param>
        /// <param name="status">状态</param>
        /// <param name="timestamp">时间戳</param>
        public int UpdateZCStatus(string serial_number, int status, string timestamp = "")
        {
            var sql = @"update weight_information_waring set memo18 = @status , updateTime = @updateTime , memo21 = @timestamp where serial_number = @serial_number;";
            // updateTime is the local clock formatted to whole seconds.
            return db.Execute(sql, new object[] { status, serial_number, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), timestamp });
        }
        /// <summary>
        /// 复位查过三次的数据
        /// </summary>
        /// <returns></returns>
        public int ResetErrorZcUploadFlag()
        {
            // Stays 0 when the update throws, because the error is only logged, not rethrown.
            var result = 0;
            var sql = @"update weight_information_waring set memo18 = 0 where memo18 >= 3;";
            try
            {
                result = db.Execute(sql);
            }
            catch (Exception ex)
            {
                LogHelper.Error("ResetErrorZcUploadFlag : " + ex.Message);
            }
            return result;
        }
    }
}
