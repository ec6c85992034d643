/*
 * Gives data access to the Appointment table through DataDB<AppointmentEntity>, using one static
 * Instance. Its private constructor fixes the table structure once, before any query runs. SQL is
 * built from string-table fragments around TableName and run through Dapper or db, with parameters
 * bound by name from an AppointmentEntity.
 */
using System.Collections.Generic;
using System.Linq;

namespace Customize.VelbeTra
{
    public class AppointmentBLL : Weighing.DataDB<AppointmentEntity>
    {
        public static readonly AppointmentBLL Instance = new AppointmentBLL();
        private AppointmentBLL()
        {
            Weighing.BLL.DbContextExt.FixTableStruct(this);
        }
        public int UpdateUsedState(string id)
        {
            var sql = az.sf(333117634) + TableName + az.sf(333170396);
            return db.Execute(sql, new object[] { id });
        }
        public IEnumerable<AppointmentEntity> GetValidAppointmentByCar(string car)
        {
            var nowDay = System.DateTime.Now;
            nowDay.AddDays(1);
            var sql = az.sf(333086167) + TableName + az.sf(333170306);
            // Binds the given plate, a visitor status of 1, and the current time to both time
            // parameters.
            var para = new AppointmentEntity
            {
                plateNo = car,
                visitorStatus = 1,
                visitStartTime = nowDay,
                visitEndTime = nowDay
            };
            return Dapper.DapperQuery<AppointmentEntity>(sql, para);
        }
        public IEnumerable<AppointmentEntity> SearchAppointment(AppointmentEntity param)
        {
            var _where = new List<string>();
            _where.Add(az.sf(333183465));
            _where.Add(az.sf(333183425));
            if (!string.IsNullOrWhiteSpace(param.plateNo))
            {
                _where.Add(az.sf(333183397));
                // Wraps the plate in the same fragment on both sides before binding; this changes
                // the caller's object.
                param.plateNo = az.sf(333059588) + param.plateNo + az.sf(333059588);
            }
            // A negative status leaves status out of the filter, so -1 matches every status while
            // 0 filters on 0.
            if (param.visitorStatus >= 0)
            {
                _where.Add(az.sf(333183361));
            }
            var where = string.Join(az.sf(333059697), _where);
            var sql = az.sf(333086167) + TableName + az.sf(333183076) + where + az.sf(333183068);
            return Dapper.DapperQuery<AppointmentEntity>(sql, param);
        }
        public int SaveAppointment(AppointmentEntity entity)
        {
            var ret = 0;
            var pkey = entity.appointRecordId;
            // A blank key returns 0 and writes nothing. An existing row is updated with the
            // entity's columns minus the two removed ones; otherwise the entity is inserted.
            if (!string.IsNullOrWhiteSpace(pkey))
            {
                var _tmp = GetModel(PrimaryKey, pkey, string.Empty);
                if (_tmp != null)
                {
                    _tmp.updated_at = System.DateTime.Now;
                    var columns = db.GetColumns(entity);
                    columns.Remove(az.sf(333183007));
                    columns.Remove(az.sf(333183209));
                    ret = db.Update(entity, pkey, columns);
                }
                else
                {
                    ret = db.Insert(entity);
                }
            }
            return ret;
        }
    }
}
