/*
 * Singleton that writes and searches run log rows. Each written row is stamped with the logged-in
 * user name, the current time and a station string built as staticIP, "|" and the configured
 * StationName. QueryLog builds its WHERE clause from the filled-in fields of a DayLogQueryModel
 * and passes that model as the query's parameter object.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.NetworkInformation;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class DayLogBLL : DataDB<DayLogEntity>
    {
        private readonly string staticIP;
        private readonly string currentIp;
        #region singleton
        private static DayLogBLL _instance = null;

        private static readonly object SyncObject = new object();

        public static DayLogBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SyncObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new DayLogBLL();
                        }
                    }
                }

                return _instance;
            }
        }
        #endregion
        
        /// <summary>
        /// 新增运行日志
        /// </summary>
        /// <param name="logtext"></param>
        /// <returns></returns>
        public int WriteLog(string logtext)
        {
            // Returns the insert count, or 0 if the insert throws; failures are only logged.
            int count = 0;

            try
            {
                //新增性能日志
                DayLogEntity entity = new DayLogEntity();
                entity.stationid = staticIP + "|" + DayLogBLL.opt.StationName;
                entity.editor = UserLoginManager.UserName;
                entity.editdate = DateTime.Now;
                entity.logtext = logtext;
                entity.IP = currentIp;
                count = db.Insert(entity);
            }
            catch (Exception ex)
            {
                LogHelper.Error("写入日志失败：" + ex.Message);
            }

            return count;
        }

        public int WriteLog(DayLogEntity dayLogEntity)
        {
            // Unlike the text overload, this one sets no IP and does not catch exceptions; only
            // the car number, serial number and text are copied from the argument.
            DayLogEntity entity = new DayLogEntity();
            entity.stationid = staticIP + "|" + DayLogBLL.opt.StationName;
            entity.car_number = dayLogEntity.car_number;
            entity.serial_number = dayLogEntity.serial_number;
            entity.editor = UserLoginManager.UserName;
            entity.editdate = DateTime.Now;
            entity.logtext = dayLogEntity.logtext;
            return db.Insert(entity);
        }

        public IEnumerable<DayLogEntity> QueryLog(DayLogQueryModel model)
        {
            // A null model or a failed query returns this empty list.
            IEnumerable<DayLogEntity> list = new List<DayLogEntity>();
            try
            {
                var wList = new List<string>();
                if (model != null)
                {
                    // Both date bounds are inclusive and always applied, so callers must set
                    // StartTime and EndTime.
                    wList.Add(@"editdate>=@StartTime");
                    wList.Add(@" editdate<=@EndTime");
                    if (!string.IsNullOrWhiteSpace(model.Station))
                    {
                        // The caller's model is changed in place, e.g. Station "A1" becomes
                        // "%A1%", so reusing the same model wraps the value again.
                        model.Station = $@"%{model.Station}%";
                        wList.Add(@"stationid like @Station");
                    }

                    if (!string.IsNullOrWhiteSpace(model.Editor))
                    {
                        // Editor gets no wildcards, so LIKE matches it exactly unless the caller
                        // includes %.
                        wList.Add(@"editor like @Editor");
                    }
                    
                    if (!string.IsNullOrWhiteSpace(model.Keyword))
                    {
                        model.Keyword= $@"%{model.Keyword}%";
                        wList.Add(@"logtext like @Keyword");
                    }

                    string where = string.Join(" and ", wList);
                    string sqlstr = $@"select * from {TableName}  where  {where} order by editdate desc";
                    // The model's StartTime, EndTime, Station, Editor and Keyword values fill the
                    // @ names of the same spelling.
                    list = db.DapperQuery<DayLogEntity>(sqlstr,model);
                }
            }
            catch (Exception ex)
            {
                // Errors are written at Trace level, and the empty list is returned.
                LogHelper.Trace("查询日志失败：" + ex.Message);
            }

            return list;
        }
    }
}
