/*
 * Checks which of the given card numbers have an order_info row with charge_status 1, using a
 * parameterized IN list built for the active database. Failures are logged and turned into a null
 * result.
 */
using FreeSql;
using SydaDor.Common;
using SydaDor.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace SydaDor.BLL
{
    public class order_infoBLL : PlatformBLL<order_InfoEntity>
    {
        public static order_infoBLL Instance { get { return SydaDor.BLL.Instance<order_infoBLL>.Create(); } }
        /// <summary>
        /// 查询卡状态
        /// </summary>
        /// <param name="business_no">卡号</param>
        /// <returns></returns>
        public string[] QueryCardStatus(string[] business_no)
        {
            try
            {
                // Oracle binds named parameters with ':' and the other databases here with '@';
                // the dictionary keys carry no prefix.
                string prefix = DatabaseHelper.DbType == DatabaseType.Oracle ? ":" : "@";
                var parms = new Dictionary<string, object>();
                var names = new string[business_no.Length];
                for (int i = 0; i < business_no.Length; i++)
                {
                    // For example, ["A","B"] yields "in(@business_no0,@business_no1)" with the
                    // values bound separately, so card numbers never enter the SQL text.
                    string name = $"business_no{i}";
                    names[i] = prefix + name;
                    parms[name] = business_no[i];
                }
                string _business_no = string.Join(",", names);
                string sql = $"select * from order_info where business_no in({_business_no}) and charge_status=1";
                var dt = Select.WithSql(sql, parms).ToDataTable("aaa");
                if (dt.Rows.Count > 0)
                {
                    // Returns one entry per matching row, so a card with several charged orders
                    // appears more than once.
                    return dt.AsEnumerable().Select(s => s["business_no"].ToString()).ToArray();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("查询卡状态失败", ex);
            }
            // Null means either no matching rows or a failure, including a null input array.
            // Callers cannot tell these apart from the return value.
            return null;
        }
    }
}
