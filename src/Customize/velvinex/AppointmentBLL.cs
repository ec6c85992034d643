/*
 * Reads and writes the Appointment table of locally stored visitor appointments through one shared
 * instance. The plate lookup returns unused appointments whose window contains the current time.
 * The search builds an optional filter. Saving inserts or updates by appointRecordId. Marking an
 * appointment used sets is_used to 1, and both the plate lookup and the save path respect that
 * flag.
 */
using Customize.velvinex;
using Weighing;
using Weighing.BLL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Customize.velvinex
{
    public class AppointmentBLL : DataDB<AppointmentEntity>
    {
        /// <summary>
        /// Private, so Instance below is the only object, and the inherited FixTableStruct runs
        /// once when it is built.
        /// </summary>
        private AppointmentBLL() => this.FixTableStruct();

        public static readonly AppointmentBLL Instance = new AppointmentBLL();

        /// <summary>
        /// 修改已使用状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int UpdateUsedState(string id)
        {
            // Matches on appointRecordId. Once the flag is set, GetValidAppointmentByCar no longer
            // returns the row.
            var sql = $"Update {TableName} set is_used=1  where appointRecordId=?";
            var ret = db.Execute(sql, id);
            return ret;
        }

        /// <summary>
        /// 根据车牌号获取预约单（当日有效）
        /// </summary>
        /// <param name="car"></param>
        /// <returns></returns>
        public IEnumerable<AppointmentEntity> GetValidAppointmentByCar(string car)
        {
            var defaultDate = DateTime.Now;
            defaultDate.AddDays(1);
            // Selects unused rows with exactly this plate and visitorStatus 1 whose window has
            // started and not yet ended, relative to the time captured above. Rows that end
            // soonest come first, and among equal end times the later start comes first.
            var sql = $@"select * from {TableName} 
                where is_used=0 and plateNo=@plateNo and visitorStatus=@visitorStatus 
                and visitEndTime>@visitEndTime 
                and visitStartTime<@visitStartTime   " +
                "order by visitEndTime ,visitStartTime desc";
            var entity = new AppointmentEntity
            {
                plateNo = car,
                visitorStatus = 1,//未到场
                visitStartTime = defaultDate,//预约开始时间
                visitEndTime = defaultDate,//预约结束时间
            };

            // The @ parameters are filled from entity, whose start and end both carry the same
            // instant.
            var ret = Dapper.Query2<AppointmentEntity>(sql, entity);
            return ret;
        }

        /// <summary>
        /// 查询预约单
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IEnumerable<AppointmentEntity> SearchAppointment(AppointmentEntity param)
        {
            // The 1=1 entries keep the WHERE clause valid when no filter applies, since the list
            // is joined with AND.
            var where = new List<string>();
            where.Add("1=1");
            where.Add("1=1");
            if (!string.IsNullOrWhiteSpace(param.plateNo))
            {
                where.Add("plateNo like @plateNo");
                // Wraps the plate for a substring match, e.g. "A12" becomes "%A12%". This also
                // changes the caller's object.
                param.plateNo = $"%{param.plateNo}%";
            }

            // A negative visitorStatus skips the status filter, while 0 and above filter on that
            // exact status.
            if (param.visitorStatus >= 0)
            {
                where.Add("visitorStatus=@visitorStatus");
            }

            var whereStr = string.Join(" AND ", where);
            var sql = $"select * from {TableName} where {whereStr}  order by visitStartTime desc";
            var ret = Dapper.Query2<AppointmentEntity>(sql, param);
            return ret;
        }

        /// <summary>
        /// 保存预约记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int SaveAppointment(AppointmentEntity entity)
        {
            int count = 0;
            var key = entity.appointRecordId;
            // A blank appointRecordId writes nothing and returns 0.
            if (!string.IsNullOrWhiteSpace(key))
            {
                var model = this.GetModel(PrimaryKey, key, string.Empty);
                if (model != null)
                {
                    //先更新
                    model.updated_at = DateTime.Now;
                    var columns = db.GetColumns(entity);
                    // Leaving out the key and is_used means an update never clears a used flag set
                    // by UpdateUsedState.
                    columns.Remove("appointRecordId");
                    columns.Remove("is_used");
                    count = db.Update(entity, key, columns);
                }
                else
                {
                    //否则再新增
                    count = db.Insert(entity);
                }
            }

            return count;
        }
    }
}
