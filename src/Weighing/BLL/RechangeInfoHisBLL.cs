/*
 * Reads customer balances and stores recharge records on top of DataDB<RechangeInfoHisEntity>. One
 * balance is the CurrentAmount of the newest CUST_RECORD row for a customer number. The other is
 * computed from three sums, each anchored on the customer's latest charge in Pt_charge_before.
 * Recharge writes a model through db.Insert and reports success as a bool.
 */
using Weighing.DB;
using Weighing.Entity;
using Weighing.Comm;
using System;

namespace Weighing.BLL
{
    public class RechangeInfoHisBLL : DataDB<RechangeInfoHisEntity>
    {
        private RechangeInfoHisBLL()
        {
        }

        /// <summary>
        /// 获取当前的实例
        /// </summary>
        public static RechangeInfoHisBLL Instance
        {
            get { return global::Weighing.BLL.Instance<RechangeInfoHisBLL>.Create(); }
        }



        /// <summary>
        /// 根据客户编号查询余额
        /// </summary>
        public decimal GetBalanceByCustNumber(string custNumber)
        {
            decimal yue = 0;
            //读取该客户最新的一条记录
            string sql = "    SELECT TOP 1 *  from CUST_RECORD WHERE CUST_NUMBER=@0  ORDER BY RECORD_TIME DESC";
            // TOP 1 with RECORD_TIME DESC picks the newest row. When there is none, the balance
            // stays 0.
            var travasse = Get(sql, custNumber);
            if (travasse != null)
            {
                yue = BaseTypeExt.ToDecimal(travasse.CurrentAmount);
            }
            return yue;
        }

        /// <summary>
        /// 根据客户名称查询余额
        /// </summary>
        public decimal GetBalanceByCustName(string custName)
        {
            LogHelper.Trace("根据客户查询余额 --->>>" + custName + "<<<---");
            // MinValue is kept when no charge is found or its time won't parse. It then formats as
            // 0001-01-01 00:00:00, so both later sums take in every record for the customer.
            DateTime rechange_time = DateTime.MinValue;
            decimal rechangeAmount = 0;  //客户充值余额
            decimal userieldAmount = 0; //客户消余额
            decimal paymentAmount = 0;//缴费余额

            //余额=充值余额（charge-before）+ 消费（custware）- 缴费（payment）

            //如果当前客户存在充值记录，则读取最大充值记录的流水号
            LogHelper.Trace("根据客户查询余额 --->>>" + custName + " 查询该客户的充值记录。");
            string sql = "    SELECT TOP 1 r.chare_time,r.flow_number FROM Pt_charge_before r where custName=@0  ORDER BY r.chare_time DESC";
            var dt = db.GetDataTable(sql, custName);
            if (dt != null && dt.Rows.Count > 0)
            {
                string flow_number = dt.Rows[0]["flow_number"].ToString(); //充值编号
                DateTime.TryParse(dt.Rows[0]["chare_time"].ToString(), out rechange_time); //充值时间
                // Sums CUR_AMOUNT over the CUST_RECORD rows that carry this charge's flow number
                // and the customer's name.
                sql = "   SELECT sum(c.CUR_AMOUNT) as balanceLast from CUST_RECORD c where c.FLOW_NUMBER =@0 and c.CUSTOM_NAME=@1 ";
                var dtus = db.GetDataTable(sql, flow_number, custName);
                if (dtus!=null && dtus.Rows.Count>0)
                {
                    // A NULL sum becomes text that decimal.TryParse rejects, which leaves
                    // rechangeAmount at 0. The same holds for the two sums below.
                    decimal.TryParse(dtus.Rows[0]["balanceLast"].ToString(), out rechangeAmount);
                    LogHelper.Trace(string.Format("根据客户查询余额 --->>>客户名{0}---查询到该客户最后一次充值余额>>> {1} 充值时间>>>{2}", custName, rechangeAmount, rechange_time));
                }
               
            }
            else //没查到充值记录
            {
                LogHelper.Trace("根据客户查询余额 --->>>未查询到该客户的充值记录。");
            }


            //统计客户的消费余额
            sql = "    SELECT SUM(Price) as qty  FROM MES_STUFF_WEIGHING where LocationName=@1 and DocCode<>'' and PlateNo is not null and Price is not null   and ComeTime >@0  ";
           LogHelper.Trace("根据客户查询余额 --->>>" + custName + " 查询该客户的消费余额。语句>>>" + sql);
            // Arguments bind in order, so @0 is the charge time and @1 the customer name, even
            // though the SQL names @1 first. Consumption counts only rows strictly after the
            // charge time, while the payment sum below also includes rows at that exact time.
            dt = db.GetDataTable(sql, rechange_time.ToString("yyyy-MM-dd HH:mm:ss"), custName);
            if (dt != null && dt.Rows.Count > 0)
            {
                decimal.TryParse(dt.Rows[0]["qty"].ToString(), out userieldAmount);
                LogHelper.Trace(string.Format("根据客户查询余额 --->>>客户名{0}---查询到该客户消费余额 >>> {1}", custName, userieldAmount));
            }

            //统计客户的缴费余额
            sql = "    select SUM(Amount) as qty FROM PayForMoneyAll where CustomName=@1 and CreateTime>=@0  AND (SettlementStatus=2 or CouponAmount>0)";
            LogHelper.Trace("根据客户查询余额 --->>>" + custName + " 查询该客户的缴费余额。 " + sql);
            // Only rows with SettlementStatus 2 or a positive CouponAmount count as payments.
            dt = db.GetDataTable(sql, rechange_time.ToString("yyyy-MM-dd HH:mm:ss"), custName);
            if (dt != null && dt.Rows.Count > 0)
            {
                decimal.TryParse(dt.Rows[0]["qty"].ToString(), out paymentAmount);
                LogHelper.Trace(string.Format("根据客户查询余额 --->>>客户名{0}---查询到该客户缴费余额 >>> {1}", custName, paymentAmount));
            }
            // Example: a charge balance of 1000, consumption of 300 and payments of 200 give 1000
            // + 300 - 200 = 1100. Consumption adds to the balance here.
            var yue = rechangeAmount + userieldAmount - paymentAmount;
           LogHelper.Trace(string.Format("根据客户查询余额 --->>>客户名{0}---最终客户余额=={1}", custName, yue));
            return yue;
        }

        /// <summary>
        /// 充值
        /// </summary>
        public bool Recharge(RechangeInfoHisEntity model)
        {
            try
            {
                if (string.IsNullOrEmpty(model.PlatformNo))
                {
                    this.Save(model, null);
                }
                // Success means an insert count above zero. Any exception, from Save or from
                // Insert, is logged and reported as false.
                if (db.Insert(this.TableName, this.PrimaryKey, model, true) > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("充值时出错：", ex);
            }
            return false;
        }
    }
}
