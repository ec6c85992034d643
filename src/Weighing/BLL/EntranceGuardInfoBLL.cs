/*
 * Stores gate entry and exit records for the weighing program and tracks their upload to another
 * system. One lazily created instance serves all callers. Records are added with a generated
 * serial number when they lack one. Pending rows (upload_status 0) are listed oldest first, and
 * their status is updated by serial number after each upload attempt. Queries also find the latest
 * exit record for a plate and the newest row matching an expression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class EntranceGuardInfoBLL : DataDB<EntranceGuardInfoEntity>
    {
        private EntranceGuardInfoBLL()
        {

        }
        private static EntranceGuardInfoBLL instance = null;
        private static readonly object lock_helper = new object();
        public static EntranceGuardInfoBLL Instance
        {
            get
            {
                // Double-checked locking, so only one instance is built even when first used from
                // several threads.
                if (instance == null)
                {
                    lock (lock_helper)
                    {
                        if (instance == null)
                        {
                            instance = new EntranceGuardInfoBLL();
                        }
                    }

                }
                return instance;
            }
        }

        /// <summary>
        /// 匹配出场记录
        /// </summary>
        /// <param name="car"></param>
        /// <param name="beginTime"></param>
        /// <returns></returns>
        public EntranceGuardInfoEntity MatchExitRecord(string car, DateTime beginTime)
        {
            EntranceGuardInfoEntity model = null;
            // A blank plate skips the query and returns null.
            if (!string.IsNullOrWhiteSpace(car))
            {
                // The begin time is passed as formatted text, so the enter_time comparison relies
                // on that format sorting in time order.
                string bt = beginTime.ToString(DateTimeHelper.FullDateTimeFormatString);
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT " + TOP(1) + " * FROM " + TableName + " WHERE license_number=@0 ");
                // Only rows with inout 2 match; of those at or before beginTime, the newest by
                // enter_time is returned.
                sql.Append(" AND inout=2  ");
                sql.Append(" AND enter_time<=@1  ");
                sql.Append(" ORDER BY enter_time DESC " + LIMIT(1));

                model = Get(sql.ToString(), car, bt);
            }
            return model;
        }

        public List<EntranceGuardInfoEntity> GetUploadList()
        {
            // Pending rows are those with upload_status 0, oldest created first.
            string sql = "SELECT * FROM " + TableName + " WHERE upload_status=0 ORDER BY create_time ";
            return db.Fetch<EntranceGuardInfoEntity>(sql);
        }

        public int UpdateStatus(string serial_number, int status)
        {
            string modify_time = DateTime.Now.ToString(DateTimeHelper.FullDateTimeFormatString);
            string sql = "UPDATE " + TableName + " SET upload_status=@0,modify_time=@1 WHERE serial_number=@2 ";
            return db.Execute(sql, status, modify_time, serial_number);
        }

        public EntranceGuardInfoEntity GetLastModel(Expression<Func<EntranceGuardInfoEntity, bool>> whereExp)
        {   
            // The expression is turned into SQL by QueryBuilder; sorting newest created first lets
            // Get return the latest matching record.
            var builder = new QueryBuilder<EntranceGuardInfoEntity>(sqlAdapter).From(TableOrView).Where(whereExp);
            var sqlExp = builder.OrderByDescing(w=>w.create_time);
            return Get(sqlExp);
        }

        /// <summary>
        /// 获取待上传状态的序列号
        /// </summary>
        /// <param name="cnt"></param>
        /// <param name="completedOnly">是否仅获取空车和重车上称完成数据，不包括等待上称的数据</param>
        /// <returns></returns>
        public IEnumerable<string> GetUploadStatusNumbers(int cnt = 100, bool completedOnly = false)
        {
            // With completedOnly, only rows at step_code 5 are returned.
            string extWhere = completedOnly ? "AND step_code=5" : string.Empty;
            string sql = $"SELECT serial_number FROM {TableName} where upload_status=0 {extWhere} order by create_time limit {cnt}";
            // The default text uses LIMIT; SQL Server has no LIMIT, so that case is rebuilt with
            // TOP and the same filter and order.
            if (dbSet.DbType == DatabaseType.SqlServer)
            {
                sql = $"SELECT TOP {cnt} serial_number FROM {TableName} WHERE upload_status=0 {extWhere} ORDER BY create_time ";
            }
            return db.Query<string>(sql);
        }

        public int UploadStatus(string serial_number, int status, string timestamp, int uploadNum = 0)
        {
            Dictionary<string, object> dd = new Dictionary<string, object>();
            dd["upload_status"] = status;
            // The stored count is one more than the count passed in; the default 0 records a first
            // attempt as 1.
            dd["upload_num"] = uploadNum + 1;
            dd["upload_time"] = timestamp;
            dd["last_upload_time"] = DateTime.Now.ToString(DateTimeHelper.SecEasyDateTimeFormatString);
            dd["modify_time"] = DateTime.Now.ToString(DateTimeHelper.SecEasyDateTimeFormatString);
            return Update(dd, w => w.serial_number == serial_number);
        }
        public int AddRecord(EntranceGuardInfoEntity entity)
        {
            int cnt = 0;
            if (entity != null)
            {
                // Only a blank serial number is replaced; a given one is kept as is.
                if (string.IsNullOrWhiteSpace(entity.serial_number))
                {
                    entity.serial_number = GenSerialNumber();
                }
                //add
                cnt = db.Insert(TableName, string.Empty, entity, false);
            }
            return cnt;
        }
        public string GenSerialNumber()
        {
            string sn = string.Empty;

            string sql = string.Format("SELECT serial_number from {0} WHERE create_time<@0 AND license_number=@1 ORDER BY create_time DESC ", TableName);
            string ret = db.ExecuteScalar<string>(sql, DateTime.Now.ToString(), opt.LaneNum);
            // With no earlier row, the number is the current second, the lane number and a fixed
            // first sequence.
            if (string.IsNullOrWhiteSpace(ret))
            {
                //20200917152638-X01-00001
                sn = DateTime.Now.ToString("yyyyMMddHHmmss") + opt.LaneNum + "-X01-00001";
            }
            else
            {
                // Otherwise the last five characters of the latest serial are read as a number and
                // increased; for example, a serial ending in 00001 gives 2, which the format
                // writes as X01-00002.
                sn = DateTime.Now.ToString("yyyyMMddHHmmss") + opt.LaneNum + (Convert.ToInt32(ret.Substring(ret.Length - 5, 5)) + 1).ToString("X01-00000");
            }
            return sn;
        }
    }
}
