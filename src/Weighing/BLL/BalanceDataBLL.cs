/*
 * Returns a DataTable of customer balances from t_cust with name, balance_last, account and label,
 * optionally for one customer and sorted by name. A timestamp of 0 builds a query with joins to
 * the sell, buy and currency tables. Any other value selects only customers whose balance_time
 * equals it.
 */
using Weighing.Comm;
using Weighing.Entity;
using System.Data;

namespace Weighing.BLL
{
    public class BalanceDataBLL : DataDB<BalanceDataEntity>
    {
        public BalanceDataBLL()
        {
        }

        public static BalanceDataBLL Instance
        {
            get { return BLL.Instance<BalanceDataBLL>.Create(); }
        }

        /// <summary>
        /// 客户结账信息查询
        /// </summary>
        /// <param name="timestamp"></param>
        /// <param name="custName"></param>
        /// <returns></returns>
        public DataTable GetBalanceData(long timestamp, string custName)
        {
            string strSql = string.Empty;

            if (timestamp == 0)
            {
                strSql = "Select t_cust.cust_name as cust_name, balance_last as last_acc,t_cust.account,t_cust.label from t_cust" +
                        $" left join v_sellform on t_cust.cust_name = v_sellform.custName" +
                        $" left join v_buyform on t_cust.cust_name = v_buyform.custName" +
                        $" left join t_currency on t_cust.label = t_currency.unit"; 
            }
            else
            { 
                // timestamp is a long and is placed directly into the SQL text.
                strSql = $@"SELECT t_cust.cust_name as cust_name, balance_last as last_acc,
                       t_cust.account, t_cust.label from t_cust where balance_time = {timestamp}";
            }

            if (!custName.IsEmpty())
            {
                strSql = strSql + " and t_cust.cust_name = @0";
            }

            strSql += " ORDER BY t_cust.cust_name";

            // custName is bound to @0 even when no filter references it.
            return db.GetDataTable(strSql, custName);
        }
    }
}
