/*
 * Stores and queries delivery-plan records through a singleton built on the generic
 * DataDB<DeliveryEntity> base, which supplies the table name, primary key, the IsNull condition
 * and the db helper used for raw SQL. Callers take Instance and then save entities, change
 * data_status, delete by id, or query by plate and date or by filter parameters. Saving updates
 * the row when one with the same key exists and inserts otherwise. The query methods build their
 * WHERE clauses as text and bind values from a parameter object by name, so each @name in the SQL
 * must match a property on that object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Weighing;
using Weighing.BLL;
using Weighing.Comm;

namespace Customize.alnefen
{
    /// <summary>
    /// 送货计划 业务逻辑
    /// </summary>
    public class DeliveryBLL : DataDB<DeliveryEntity>
    {
        private DeliveryBLL() : base()
        {
            // Runs once, in the only constructor call made by the static readonly Instance field,
            // so the table structure is adjusted on first use of the class, before any query.
            this.FixTableStruct();
        }

        /// <summary>
        /// 单例
        /// </summary>
        public static readonly DeliveryBLL Instance = new DeliveryBLL();

        /// <summary>
        /// 根据ID获取数据
        /// </summary>
        public DeliveryEntity GetOrderById(string id) => base.Get(p => p.id == id);

        /// <summary>
        /// 根据订单号获取数据
        /// </summary>
        public IEnumerable<DeliveryEntity> GetDeliveryByOrder(string orderNum) => base.GetList(p => p.orderNumber == orderNum);

        /// <summary>
        /// 删除源数据
        /// </summary>
        public int DeleteDelivery(params DeliveryEntity[] list)
        {
            // The list is passed as the parameter source for @id, and only the id of each entity
            // is read by this statement.
            string sql = $"DELETE FROM {base.TableName} WHERE id = @id";
            return db.ExecuteBySql(sql, list);
        }

        /// <summary>
        /// 保存源数据
        /// </summary>
        public int SaveDelivery(DeliveryEntity entity)
        {
            // Stays 0 when the entity has no id, so nothing is written and callers must assign the
            // id before saving.
            int rt = 0;
            string keyValue = entity.id;

            if (!string.IsNullOrWhiteSpace(keyValue))
            {
                DeliveryEntity modelByKey = base.GetModel(base.PrimaryKey, keyValue, string.Empty);
                if (modelByKey != null)
                {
                    entity.updated_time = DateTime.Now;

                    // data_status and created_time are removed from the column list, so an update
                    // keeps the stored status and creation time while writing the new
                    // updated_time.
                    List<string> cols = db.GetColumns(entity);
                    cols.Remove("data_status");
                    cols.Remove("created_time");

                    rt = db.Update(entity, keyValue, cols);
                }
                else
                {
                    // No row with this key exists yet, so the entity is inserted with all its
                    // fields as the caller set them.
                    rt = db.Insert(entity);
                }
            }

            return rt;
        }

        /// <summary>
        /// 设置删除状态
        /// </summary>
        public int SetUsedStatus(string id, bool isUsed)
        {
            int rt = 0;

            if (!string.IsNullOrWhiteSpace(id))
            {
                // true is written as data_status 1 and false as 0.
                int state = isUsed ? 1 : 0;

                // The IsNull condition from the base is combined with the id match, so only rows
                // meeting both are changed.
                string sql = $"UPDATE {base.TableName} SET data_status = @vv WHERE {base.IsNull} AND id = @kv";

                rt = db.ExecuteBySql(sql, new { kv = id, vv = state });
            }

            return rt;
        }

        /// <summary>
        /// 匹配送货数据
        /// </summary>
        public IEnumerable<DeliveryEntity> MatchDelivery(string plate, DateTime beginTime)
        {
            IEnumerable<DeliveryEntity> rt = null;
            try
            {
                // Matches an exact plate, an orderDate at or after beginTime and data_status 0.
                // For example, beginTime of today at 00:00 returns today's unused plans for that
                // plate.
                string sql = "SELECT * FROM " + base.TableName + " WHERE licensePlate=@licensePlate AND orderDate>=@orderDate AND data_status=@data_status";
                // A DeliveryEntity serves as the parameter object so its property names line up
                // with the @ names above.
                DeliveryEntity param = new DeliveryEntity { licensePlate = plate, orderDate = beginTime, data_status = 0 };

                rt = db.Query2<DeliveryEntity>(sql, param);
            }
            catch (Exception ex)
            {
                // After logging, rt is still null, so callers get null on failure and must tell
                // that apart from an empty result.
                LogHelper.Error($"送货数据查询失败：{ex}");
            }

            return rt;
        }

        /// <summary>
        /// 查询送货单
        /// </summary>
        public IEnumerable<DeliveryEntity> Search(DeliveryQueryParam param)
        {
            // Returns null when param is null.
            IEnumerable<DeliveryEntity> rt = null;
            List<string> list = new List<string>();
            if (param != null)
            {
                // Both time bounds always apply, so begin_time and end_time must be set on param.
                list.Add("created_time>=@begin_time");
                list.Add("created_time<=@end_time");
                // A negative data_status means no status filter. 0 or above adds the IsNull
                // condition plus an exact status match.
                if (param.data_status >= 0)
                {
                    list.Add(base.IsNull + " AND data_status=@data_status");
                }
                if (!string.IsNullOrWhiteSpace(param.licensePlate))
                {
                    // Text filters become contains-matches by wrapping the value in %, written
                    // back into the caller's param. For example, "A12" becomes "%A12%".
                    param.licensePlate = "%" + param.licensePlate + "%";
                    list.Add("licensePlate LIKE @licensePlate");
                }
                if (!string.IsNullOrWhiteSpace(param.orderNumber))
                {
                    param.orderNumber = "%" + param.orderNumber + "%";
                    list.Add("orderNumber LIKE @orderNumber");
                }
                if (!string.IsNullOrWhiteSpace(param.supplierName))
                {
                    param.supplierName = "%" + param.supplierName + "%";
                    list.Add("supplierName LIKE @supplierName");
                }
                if (!string.IsNullOrWhiteSpace(param.warehouseName))
                {
                    param.warehouseName = "%" + param.warehouseName + "%";
                    list.Add("warehouseName LIKE @warehouseName");
                }
                if (!string.IsNullOrWhiteSpace(param.materialName))
                {
                    param.materialName = "%" + param.materialName + "%";
                    list.Add("materialName LIKE @materialName");
                }

                // With status 0 and a plate, this gives: created_time>=@begin_time AND
                // created_time<=@end_time AND <IsNull> AND data_status=@data_status AND
                // licensePlate LIKE @licensePlate.
                string strlist = string.Join(" AND ", list);

                string sql = $"SELECT * FROM {base.TableName} WHERE {strlist} ORDER BY created_time DESC";

                rt = db.Query2<DeliveryEntity>(sql, param);
            }

            return rt;
        }

        /// <summary>
        /// 查询送货单带任务条件
        /// </summary>
        public IEnumerable<DeliveryEntity> Search(DeliveryQueryParam param, string whereParam)
        {
            // Uses the same time and status filters as the other overload but none of its text
            // filters. whereParam is appended word for word after AND, so any @names it uses must
            // exist on param.
            IEnumerable<DeliveryEntity> rt = null;
            List<string> list = new List<string>();
            if (param != null)
            {
                list.Add("created_time>=@begin_time");
                list.Add("created_time<=@end_time");
                if (param.data_status >= 0)
                {
                    list.Add(base.IsNull + " AND data_status=@data_status");
                }
                string strlist = string.Join(" AND ", list);
                if (!whereParam.IsNullOrEmpty())
                {
                    strlist = strlist + " AND " + whereParam;
                }
                string sql = $"SELECT * FROM {base.TableName} WHERE {strlist} ORDER BY created_time DESC";

                rt = db.Query2<DeliveryEntity>(sql, param);
            }

            return rt;
        }
    }
}
