/*
 * Reads and updates the MesOrder table on top of DataDB<MesOrderEntity>. It looks up order lines
 * by id, document number and plate, and changes line status, search results and the is_used flag.
 * FixTableStruct runs in the constructor, so it runs for the static Instance that MesApiService
 * uses. Queries pass values as parameters, either positional ? markers or named @ names bound from
 * an anonymous object or an entity. The inherited IsNull function name wraps data_status and
 * is_used, so a null data_status compares as 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.dalrira
{
    /// <summary>
    /// MESAPI数据库表操作
    /// </summary>
    public class MesOrderBLL : DataDB<MesOrderEntity>
    {
        public MesOrderBLL() : base()
        {
            this.FixTableStruct();
        }

        /// <summary>
        /// 创建单例
        /// </summary>
        public static readonly MesOrderBLL Instance = new MesOrderBLL();

        #region 基础增删改查
        /// <summary>
        /// 根据ID查询物料单
        /// </summary>
        /// <param name="id">物料单ID</param>
        /// <returns></returns>
        public MesOrderEntity GetOrderById(string id)
        {
            return Get(x => x.id == id);
        }

        /// <summary>
        /// 根据单号查询物料单
        /// </summary>
        /// <param name="docNum">对象单号</param>
        /// <returns></returns>
        public IEnumerable<MesOrderEntity> GetOrdersByDocNum(string docNum)
        {
            return GetList(x => x.docNumber == docNum);
        }

        /// <summary>
        /// 根据车牌查询有效物料单
        /// </summary>
        /// <param name="car">车牌号</param>
        /// <returns></returns>
        public IEnumerable<MesOrderEntity> GetValidOrdersByCar(string car)
        {
            // The time is taken once, so only lines expiring after this call's moment count as
            // valid.
            var now = DateTime.Now;
            IEnumerable<MesOrderEntity> lstOrder = null;
            if (!string.IsNullOrWhiteSpace(car))
            {
                // Wildcards on both sides match the plate anywhere in plate_number2; a null or
                // whitespace plate skips the query and returns null, not an empty list.
                car = '%' + car + '%';
                // A line is valid while it has not expired and its status, with null read as 0, is
                // below 1, which is the opposite of the "weighed" test in MesOrder.
                string sql = "SELECT * FROM MesOrder WHERE plate_number2 LIKE ? AND expired_time > ? AND " + IsNull + "(data_status, 0) < 1";
                lstOrder = GetList(sql, car, now);
            }
            return lstOrder;
        }

        /// <summary>
        /// 根据ID更新订单过期状态（物料行状态）
        /// </summary>
        /// <param name="id">订单ID</param>
        /// <param name="status">过期状态数值</param>
        /// <returns></returns>
        public int UpdateLineStatusById(string id, int status)
        {
            // Returns the affected row count; a blank id or a logged exception leaves it at 0.
            int result = 0;
            try
            {
                if (!string.IsNullOrWhiteSpace(id))
                {
                    string sql = $"UPDATE {TableName} SET data_status = @data_status WHERE id = @id";
                    var param = new { id, data_status = status };
                    result = db.ExecuteBySql(sql, param);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("物料单更新行状态异常：" + id + "，" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 根据对象单号批量更新订单过期状态（物料头状态）
        /// </summary>
        /// <param name="docNum">对象单号</param>
        /// <param name="status">过期状态数值</param>
        /// <returns></returns>
        public int UpdateLineStatusByDocNum(string docNum, int status)
        {
            int result = 0;
            try
            {
                if (!string.IsNullOrWhiteSpace(docNum))
                {
                    string sql = $"UPDATE {TableName} SET data_status = @data_status WHERE docNumber = @docNumber";
                    // The entity serves only as the parameter object, and the SQL reads just its
                    // docNumber and data_status; every line sharing the document number is
                    // updated.
                    var param = new MesOrderEntity
                    {
                        docNumber = docNum,
                        data_status = status
                    };
                    result = db.ExecuteBySql(sql, param);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("物料单更新行状态异常：" + docNum + "，" + ex.Message);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 根据临时单数据条件查询仓库物料单列表，需传入查询参数
        /// </summary>
        /// <param name="param">实体类参数</param>
        /// <returns></returns>
        public IEnumerable<MesOrderEntity> SearchOrder(MesOrderQueryParam param)
        {
            // A null param skips the query and returns null.
            IEnumerable<MesOrderEntity> data = null;
            var list = new List<string>();
            if (param != null)
            {
                // "1 = 1" and "id IS NOT NULL" keep the joined condition list non-empty whichever
                // filters are set.
                list.Add($"1 = 1");
                list.Add($"id IS NOT NULL");
                // expired_time is overwritten with the current time to feed @expired_time: status
                // 1 keeps lines expiring later, status 2 keeps lines already past expiry, and any
                // other value applies no expiry filter.
                param.expired_time = DateTime.Now;
                switch (param.ExpiredStatus)
                {
                    case 1:
                        list.Add($"expired_time > @expired_time");
                        break;
                    case 2:
                        list.Add($"expired_time <= @expired_time");
                        break;
                    default:
                        break;
                }
                //根据订单状态查询
                if (param.data_status >= 0)
                {
                    // A negative data_status turns off the status filter; otherwise a null status
                    // in the table matches 0.
                    list.Add(IsNull + "(data_status, 0) = @data_status");
                }
                if (!string.IsNullOrWhiteSpace(param.carNumber))
                {
                    // The text filters are wrapped in % on the caller's own object, so after the
                    // call its fields hold the wildcard forms.
                    param.carNumber = '%' + param.carNumber + '%';
                    list.Add($"plate_number2 LIKE @carNumber");
                }
                if (!string.IsNullOrWhiteSpace(param.docNumber))
                {
                    param.docNumber = '%' + param.docNumber + '%';
                    list.Add($"docNumber LIKE @docNumber");
                }
                if (!string.IsNullOrWhiteSpace(param.consigner))
                {
                    param.consigner = '%' + param.consigner + '%';
                    list.Add($"consigner LIKE @consigner");
                }
                if (!string.IsNullOrWhiteSpace(param.consignee))
                {
                    param.consignee = '%' + param.consignee + '%';
                    list.Add($"consignee LIKE @consignee");
                }
                if (!string.IsNullOrWhiteSpace(param.materialName))
                {
                    param.materialName = '%' + param.materialName + '%';
                    list.Add($"materialName LIKE @materialName");
                }
                string boundSelectStr = string.Join(" AND ", list);
                // Results come newest first by created_time.
                string sql = $"SELECT * FROM {TableName} WHERE {boundSelectStr} ORDER BY created_time desc";

                data = db.Query2<MesOrderEntity>(sql, param);
            }
            return data;
        }

        /// <summary>
        /// 设置临时车牌是否正在使用，需传根据ID传入是否使用标识
        /// </summary>
        /// <param name="id">订单ID</param>
        /// <param name="isUsed">是否正在使用</param>
        /// <returns></returns>
        public int SetUsedStatus(string id, bool isUsed)
        {
            // Returns the affected row count, or 0 for a blank id; unlike the status updates,
            // exceptions here reach the caller.
            var result = 0;
            if (!string.IsNullOrWhiteSpace(id))
            {
                int ise = isUsed ? 1 : 0;
                string sql = $"UPDATE {TableName} SET is_used = " + IsNull + "(@is_used, 0) WHERE id=@id";
                var param = new { id, is_used = ise };
                result = db.ExecuteBySql(sql, param);
            }
            return result;
        }
    }
}
