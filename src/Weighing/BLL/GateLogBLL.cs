/*
 * Writes and reads gate log rows through one shared table accessor whose table structure is
 * adjusted once, when the instance is built. Each inserted row is stamped with the user, the time,
 * the station name and a daily per-lane serial number. That serial then acts as the key for
 * response updates and lookups, while queries filter on a time range plus optional fields.
 */
using SqlSugar.Extensions;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class GateLogBLL : DataDB<GateLogEntity>
    {
        private GateLogBLL():base()
        {
            this.FixTableStruct();
        }

        public static readonly GateLogBLL Instance = new GateLogBLL();

        /// <summary>
        /// The new serial is yyMMdd, then passageId, then a five-digit sequence one past the last
        /// five digits of today's newest matching serial. A last suffix of 00041 gives 00042, and
        /// no row gives 00000; past 99999 the suffix grows to six digits, because the format pads
        /// but does not cut.
        /// </summary>
        public string GenSerialNumber(string passageId)
        {
            string result = string.Empty;
            // sql
            string sql = string.Format(@"select serial_number from (select serial_number from {0} where DATE_FORMAT(created_at, '%y%m%d') = DATE_FORMAT('{1}', '%y%m%d') and serial_number like concat('{2}','%') order by id desc limit 1) as subquery", TableName, DateTime.Now, RIGHT("%", 5));
            var maxValue = db.ExecuteScalar<string>(sql);
            if (maxValue.IsEmpty())
            {
                result = DateTime.Now.ToString("yyMMdd") + passageId + "00000";
            }
            else
            {
                result = DateTime.Now.ToString("yyMMdd") + passageId + (Convert.ToInt32(maxValue.Substring(maxValue.Length - 5, 5)) + 1).ToString("00000");
            }
            return result;
        }

        public GateLogEntity GetLogBySerial(string serial)
        {
            return Get(d => d.serial_number == serial);
        }

        /// <summary>
        /// 插入新日志返回流水号
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public string InsertLog(GateLogEntity entity)
        {
            string result = string.Empty;
            if (entity != null)
            {
                if (string.IsNullOrWhiteSpace(entity.created_by))
                {
                    entity.created_by = UserLoginManager.UserName;
                }
                entity.created_at = DateTime.Now;
                var passageId = entity.lane_id;
                entity.lane_name = SysOptions.Instance.StationName;
                entity.serial_number = GenSerialNumber(passageId);
                // The serial is returned only when Save reports a written row; a null entity or a
                // failed save gives an empty string.
                if (Save(entity, entity.Id) > 0)
                {
                    result = entity.serial_number;
                }
            }
            return result;
        }

        /// <summary>
        /// 更新响应结果
        /// </summary>
        /// <param name="serial"></param>
        /// <param name="result"></param>
        public int UpdateResponse(string serial, string result)
        {
            var sql = "update " + TableName + " set resp_at=@resp_at,resp_result=@resp_result where serial_number=@serial_number";
            // The entity only supplies the named parameter values; the result is the number of
            // rows changed, which is zero when no row has that serial.
            var entity = new GateLogEntity() { resp_at = DateTime.Now, resp_result = result, serial_number = serial };
            return db.ExecuteBySql(sql, entity);
        }

        public IEnumerable<GateLogEntity> QueryLog(GateLogQueryModel model)
        {
            IEnumerable<GateLogEntity> data = new List<GateLogEntity>();
            try
            {
                List<string> wheres = new List<string> { };
                // A null model skips the query and returns the empty list; the time range always
                // applies, and the other filters apply only when non-blank.
                if (model != null)
                {
                    wheres.Add("created_at >= @StartTime");
                    wheres.Add("created_at <= @EndTime ");
                    if (!string.IsNullOrWhiteSpace(model.LaneName))
                    {
                        wheres.Add("lane_name = @LaneName ");
                    }
                    if (!string.IsNullOrWhiteSpace(model.CreateBy))
                    {
                        wheres.Add("created_by = @CreateBy ");
                    }
                    if (!string.IsNullOrWhiteSpace(model.Content))
                    {
                        // Content is bound exactly as given, so the caller must add any %
                        // wildcards.
                        wheres.Add("content like @Content ");
                    }
                    string whereExps = string.Join(" and ", wheres);
                    string sql = $"select * from {TableName} where {whereExps} order by created_at desc";
                    // Dapper fills @StartTime and the other parameters from the model's properties
                    // of the same names.
                    data = db.DapperQuery<GateLogEntity>(sql, model);
                }
            }
            catch (Exception ex)
            {
                // On error the exception is logged and the empty list is returned.
                LogHelper.Trace("查询日志时出现异常：" + ex.Message);
            }
            return data;
        }
    }

    public class GateLogQueryModel
    {
        public GateLogQueryModel()
        {
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public string LaneName { get; set; }

        public string CreateBy { get; set; }

        public string Content { get; set; }
    }
}
