/*
 * Reads and updates order records and keeps a database view over them. The single shared instance,
 * when first built, creates the view V_PndOrder if it is absent; the view joins order_info to
 * counts aggregated from weight_information. GetOrderView reads from that view by serial number.
 * UpdateOrderInfo rewrites an order's loaded and shipped totals from status-18 weighing records,
 * with SQL chosen per database type. UpdateOrderCarCount raises the load counter of an order code
 * by one.
 */
using System;
using System.Linq;
using Weighing.Entity;
using Weighing.Comm;
using SqlSugar;
using System.Linq.Expressions;

namespace Weighing.BLL
{
    /// <summary>
    /// 代单信息
    /// </summary>
    public class order_infoBLL : DataDB<order_infoEntity>
    {
        /// <summary>
        /// The view check runs once for each object built, and Instance builds only one.
        /// </summary>
        private order_infoBLL() {
            InitOrderView();
        }

        /// <summary>
        /// Guards creation of the shared instance in Instance.
        /// </summary>
        static readonly object lockobj = new object();
        static order_infoBLL m_Instance = null;
        public string OrderViewName
        {
            get
            {
                return "V_PndOrder";
            }
        }
        /// <summary>
        /// 返回实例
        /// </summary>
        public static order_infoBLL Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both passed the outer check from building two instances and
                // running the view setup twice.
                if (m_Instance == null)
                {
                    lock (lockobj)
                    {
                        if (m_Instance == null)
                        {
                            m_Instance = new order_infoBLL();
                        }
                    }
                }

                return m_Instance;
            }
        }
        public order_infoEntity GetOrderView(string orderSerial)
        {
            order_infoEntity result = null;
            // A null or blank serial returns null without any query.
            if (!string.IsNullOrWhiteSpace(orderSerial))
            {
                // The serial is bound as parameter @0. TOP 1 is needed because the view can hold
                // several rows for one order.
                var strSql = "SELECT TOP 1 * FROM " + OrderViewName + " WHERE serial_number = @0";
                result = db.FirstOrDefault<order_infoEntity>(strSql, orderSerial);
            }
            return result;
        }

        /// <summary>
        /// 获取单条订单信息
        /// </summary>
        /// <param name="orderSerial"></param>
        /// <returns></returns>
        public order_infoEntity GetOrderBySerial(string orderSerial)
        {
            return Get(p => p.serial_number == orderSerial);
        }

        /// <summary>
        /// 更新已装车量和发货量
        /// </summary>
        /// <param name="orderNumber">订单号</param>
        public Boolean UpdateOrderInfo(string orderNumber)
        {
            // When IsEmpty reports the number as empty, no SQL runs and false is returned.
            if (orderNumber.IsEmpty())
            {
                return false;
            }
            var sql = string.Empty;
            // Each branch sums weight and net weight over status-18 records for this serial. The
            // SQL Server branch reads ay_weight with its own column names, while the other two
            // read weight_information. With no matching records SUM yields NULL, so both columns
            // are set to NULL.
            if(dbSet.DbType == DatabaseType.SqlServer){
                sql = @"update order_info 
                    set cap_load = T.load_weight, send_qty = T.pound_weight 
                    from order_info o join (select SUM(sWeight) as load_weight, SUM(nNetW) as pound_weight
                    from ay_weight where status = 18 and sDanH = @0) as T
                    on o.serial_number = @0";
            }
            else if(dbSet.DbType == DatabaseType.Oracle){
                sql = @"update order_info 
                    set cap_load = (select SUM(weight) as load_weight
                    from weight_information where status = 18 and serial_number = @0),
                    send_qty = (select SUM(net_weight) as pound_weight
                    from weight_information where status = 18 and serial_number = @0)
                    where serial_number = @0";
            }
            else if(dbSet.DbType == DatabaseType.MySql){
                sql = @"update order_info o, 
                    (select SUM(weight) as load_weight, 
                    SUM(net_weight) as pound_weight 
                    from weight_information where status = 18 and serial_number = @0) as T 
                    set o.cap_load = T.load_weight, o.send_qty = T.pound_weight 
                    where o.serial_number = @0;";
            }
            // Returns true when at least one row changed. For a database type other than these
            // three, the empty string is what reaches Execute.
            return Execute(sql, orderNumber) > 0;
        }

        /// <summary>
        /// 装车次数加一
        /// </summary>
        /// <param name="orderCode">订单编码</param>
        public Boolean UpdateOrderCarCount(string orderCode)
        {
            // The order is keyed by order_code here, not serial_number. isnull treats a missing
            // count as 0, so NULL becomes 1 and 3 becomes 4.
            return db.Execute($"UPDATE order_info SET load_count = isnull(load_count,0) + 1 WHERE order_code=@0",orderCode)>0;
        }

        /// <summary>
        /// A column of the copied table as the view selects it: order_info is read under alias s.
        /// </summary>
        private string getSelectFile(string table, string field)
        {
            return "s." + field;
        }

        private void InitOrderView()
        {
            try
            {
                // These columns are supplied by the aggregated side w, so they are dropped from
                // the copied order_info columns to avoid duplicate names in the view.
                var filedName = new string[] { "load_count", "cap_count", "deliv_count", "visual_status", "order_type" };
                // Every other column that GetFields reports for the table is selected through
                // alias s.
                var filedNames =GetFields(TableName).Except(filedName).Select(p => getSelectFile(TableName, p));
                var fileds = string.Join(",", filedNames);
                // The view is only created when its name is absent, so a changed definition does
                // not replace an existing view.
                var viewNames = this.db.GetViews(dbSet.DbName);
                if (!viewNames.Contains(OrderViewName))
                {
                    // w counts status-18 records per product_code, split by is_handle into
                    // load_count (1) and deliv_count (0), and counts type 0 records as cap_count.
                    // Because w is also grouped by type and visual_status, one order can join
                    // several w rows and appear once per combination.
                    var sql = @"create view [dbo].[" + OrderViewName + @"] 
                            as select " + IsNull + @"(w.load_count,0) as load_count,
                            " + IsNull + @"(w.deliv_count,0) as deliv_count
                             ," + IsNull + @"(w.cap_count,0) cap_count
                             ," + fileds + @"," + IsNull + @"(w.visual_status,0) as visual_status,w.order_type
                             from order_info s
                             left join (select product_code,
                             sum(case when status = 18 and is_handle = 1 then 1 else 0 end) as load_count,
                             sum(case when status = 18 and is_handle = 0 then 1 else 0 end) as deliv_count,
                             sum(CASE when type = 0 then 1 else 0 end) as cap_count,
                             visual_status,type as order_type
                             from weight_information
                             group by product_code,type,visual_status) w on w.product_code = s.order_code;";
                    this.Execute(sql);
                }

            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so building the instance never throws from
                // here.
                LogHelper.Error("初始化订单视图出错:" + ex.Message);
            }
        }
    }
}
