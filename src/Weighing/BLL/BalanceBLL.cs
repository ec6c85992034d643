/*
 * Manages period closings of customer accounts. Each closing is a BalanceEntity keyed by a
 * timestamp taken from its end date, plus one BalanceDataEntity row per customer holding the
 * carried balance. Lock totals recharges from buy forms and sales from sell forms since the
 * previous closing through TotalBalance, carries each customer's previous amount forward and
 * adjusts t_cust.account, all in one transaction. Unlock removes one closing and InitData removes
 * every closing after a given one; both set account back to balance_last. The remaining lookups
 * compare dates or timestamps against existing closings.
 */
using Weighing.Comm;
using Weighing.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Weighing.BLL
{
    public class BalanceBLL : DataDB<BalanceEntity>
    {
        public BalanceBLL()
        {
        }

        /// <summary>
        /// Instances come from the shared BLL.Instance factory rather than from the public
        /// constructor.
        /// </summary>
        public static BalanceBLL Instance
        {
            get { return BLL.Instance<BalanceBLL>.Create(); }
        }

        /// <summary>
        /// 获取最新结账日期
        /// </summary>
        /// <param name="date">日期</param>
        /// <returns></returns>
        public string GetBalanceTime(DateTime date)
        {
            // Returned as is when no closing exists at or before the given date.
            string strBalanceTime = "2020-01-01";

            long longTime = date.GetTimestamp();

            // Takes the newest closing whose timestamp is at or before the date's timestamp; a
            // closing on that exact timestamp counts.
            var balanceEntity = db.FirstOrDefault<BalanceEntity>("WHERE timestamp <= @0 ORDER BY timestamp DESC", longTime);
            if (balanceEntity != null)
            {
                // Returns the day after the closing: a balance_time on day D gives D+1 as
                // yyyy-MM-dd, and the format drops any time of day.
                DateTime endTime = balanceEntity.balance_time.AddDays(1);
                strBalanceTime = endTime.ToString("yyyy-MM-dd");
            }

            return strBalanceTime;
        }

        /// <summary>
        /// 验证日期必须晚于最晚一次结账
        /// </summary>
        /// <param name="beginTime">开始时间</param>
        /// <returns></returns>
        public bool CheckBalanceBeginTime(DateTime beginTime)
        {
            // With no earlier closing, MinValue makes every beginTime legal.
            DateTime chkTime = DateTime.MinValue;

            long longTime = DateTime.Now.GetTimestamp();

            // Compares against now with a strict <, unlike the <= used in GetBalanceTime.
            var balanceEntity = db.FirstOrDefault<BalanceEntity>("WHERE timestamp < @0 ORDER BY timestamp DESC", longTime);
            if (balanceEntity != null)
            {
                chkTime = balanceEntity.balance_time;
            }

            // Strictly later is required, so a beginTime equal to the last balance_time is
            // rejected.
            bool isLegal = beginTime > chkTime;
            LogHelper.Trace($"传入开始时间：{beginTime}，上次结账时间：{chkTime}，是否合法：{isLegal}");

            return isLegal;
        }

        /// <summary>
        /// 发起结账
        /// </summary>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public ResultModel Lock(DateTime endTime)
        {
            // One transaction covers the header, the per-customer rows and the account updates.
            // Any exception rolls it all back and returns the generic failure.
            var trans = db.BeginTrans();
            try
            {
                // This timestamp keys the new closing; data rows and t_cust.balance_time are
                // matched against it below.
                long timestamp = endTime.GetTimestamp();

                // Stops and rolls back before writing anything when any closing has lock_flag
                // equal to this timestamp.
                var balanceCnt = db.Fetch<BalanceEntity>("WHERE lock_flag = @0", timestamp).Count;
                if (balanceCnt > 0)
                {
                    trans.Rollback();
                    return Error("存在未完成的结账！");
                }

                BalanceEntity balanceEntity = new BalanceEntity();
                balanceEntity.Create();
                // The end date as yyyyMMdd, which is also copied into each data row's remark.
                balanceEntity.balance_number = endTime.ToString("yyyyMMdd"); ;
                balanceEntity.balance_time = endTime;
                balanceEntity.timestamp = timestamp;
                balanceEntity.remark = "上锁";
                balanceEntity.updator = UserLoginManager.UserName;

                // Inserted before the previous-closing lookup, which uses a strict < and so cannot
                // find this new row.
                trans.Insert(balanceEntity);

                //结账合计数据
                List<BalanceModel> bList = new List<BalanceModel>();

                List<BalanceDataEntity> lastData = new List<BalanceDataEntity>();
                string time1 = string.Empty;
                string time2 = endTime.ToString("yyyy-MM-dd HH:mm:ss");

                //获取上次结账信息
                var lastBalance = trans.FirstOrDefault<BalanceEntity>("WHERE timestamp < @0 ORDER BY timestamp DESC", timestamp);

                //根据上次结账时间计算销售与充值
                if (lastBalance != null)
                {
                    // The period starts at the previous balance_time. TotalBalance counts records
                    // strictly after time1 and up to and including time2.
                    time1 = lastBalance.balance_time.ToString("yyyy-MM-dd HH:mm:ss");
                    bList = TotalBalance(time1, time2);
                    //上次结账数据
                    lastData = trans.Fetch<BalanceDataEntity>("WHERE timestamp = @0", lastBalance.timestamp);
                }
                else
                {
                    // With no earlier closing the period starts at this fixed default and lastData
                    // stays empty, so every last_amount is 0.
                    time1 = "2020-01-01";
                    bList = TotalBalance(time1, time2);
                }

                //清理计算期间发生的交易记录
                trans.Delete<BalanceDataEntity>("WHERE timestamp = @0", timestamp);

                // Writes one row per customer returned by TotalBalance. That query left-joins from
                // t_cust, so customers with no activity appear with zero totals.
                foreach (var item in bList)
                {
                    BalanceDataEntity data = new BalanceDataEntity();
                    data.Create();
                    // Matches on cust_code and takes the first hit. For example, a previous amount
                    // of 100 with recharge 50 and sale 30 gives amount 120.
                    var firstData = lastData.FirstOrDefault(p => p.cust_code == item.custNumber);

                    data.cust_code = item.custNumber;
                    data.cust_name = item.custName;
                    data.timestamp = timestamp;
                    //上次结账金额
                    data.last_amount = firstData != null ? firstData.amount : 0;
                    //本期充值金额
                    data.recharge = item.rechange;
                    //本期消费金额
                    data.sale_amount = item.sale;
                    //本期余额收入（正）/负余额支出（负）
                    data.amount = data.last_amount + item.rechange - item.sale;
                    data.remark = balanceEntity.balance_number;
                    data.updator = UserLoginManager.UserName;

                    // After the insert, the account update adds recharge minus sale only to t_cust
                    // rows whose balance_time equals this timestamp, matched by cust_name rather
                    // than code.
                    trans.Insert(data);
                    //更新客户信息
                    //余额
                    trans.Execute("UPDATE t_cust SET account=account+@2 - @3 WHERE balance_time = @0 AND cust_name = @1", timestamp, item.custName, item.rechange, item.sale);
                }

                // Commits only after every customer row and account update has succeeded.
                trans.Commit();

                return Success("成功！");
            }
            catch (Exception ex)
            {
                // Logs, rolls back and falls through to the generic failure below.
                LogHelper.Error($"lock error", ex);
                trans.Rollback();
            }

            return Error("失败！");
        }

        /// <summary>
        /// 取消结账
        /// </summary>
        /// <param name="timestamp">账号时间戳</param>
        /// <returns></returns>
        public ResultModel Unlock(long timestamp)
        {
            // The lookups below go through db while the deletes go through trans.
            var trans = db.BeginTrans();
            try
            {
                //取消最新一笔结账
                var lockData = db.FirstOrDefault<BalanceEntity>("WHERE timestamp = @0", timestamp);
                // No closing with this exact timestamp exists.
                if (lockData == null)
                {
                    trans.Rollback();
                    return Error("记录不存在！");
                }

                // A closing with lock_flag 1 cannot be undone.
                if (lockData.lock_flag == 1)
                {
                    trans.Rollback();
                    return Error("当前历史账目禁止撤销！");
                }

                // Undoing is also refused when another closing has lock_flag equal to this
                // timestamp.
                var balanceCnt = db.Fetch<BalanceEntity>("WHERE lock_flag = @0", timestamp).Count;

                if (balanceCnt > 0)
                {
                    trans.Rollback();
                    return Error("当前历史账目禁止撤销！");
                }

                // Deletes the data rows first, then the header, then sets account to balance_last
                // for customers tied to this timestamp.
                trans.Delete<BalanceDataEntity>("WHERE timestamp = @0", timestamp);
                trans.Delete<BalanceEntity>("WHERE timestamp = @0", timestamp);
                trans.Execute("UPDATE t_cust SET account = balance_last WHERE balance_time = @0", timestamp);
                trans.Commit();

                return Success("成功！");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"unlock error", ex);
                trans.Rollback();
            }

            return Error("失败！");
        }

        /// <summary>
        /// 清除错误账目
        /// </summary>
        /// <param name="timestamp">账号时间戳</param>
        /// <returns></returns>
        public ResultModel InitData(long timestamp)
        {
            // Removes every closing after the given one, keeping the given one itself.
            var trans = db.BeginTrans();
            try
            {
                //取消指定时间往后的所有结账
                var lockData = db.FirstOrDefault<BalanceEntity>("WHERE timestamp = @0", timestamp);
                // The reference closing must exist even though it is not deleted.
                if (lockData == null)
                {
                    trans.Rollback();
                    return Error("记录不存在！");
                }

                // Strictly later closings only; each loses its data rows and header, and its
                // customers' accounts are reset to balance_last.
                var dataList = db.Fetch<BalanceEntity>("WHERE timestamp > @0", timestamp);
                if (dataList.Count > 0)
                {
                    // Only when something was deleted are the t_account rows with this
                    // account_timestamp given the current time as account_end_date.
                    foreach (var item in dataList)
                    {
                        trans.Delete<BalanceDataEntity>("WHERE timestamp = @0", item.timestamp);
                        trans.Delete<BalanceEntity>("WHERE timestamp = @0", item.timestamp);
                        trans.Execute("UPDATE t_cust SET account = balance_last WHERE balance_time = @0", item.timestamp);
                    }

                    //回调账户截止日期
                    trans.Execute("UPDATE t_account SET account_end_date = @0 WHERE account_timestamp = @1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), timestamp);
                }

                // With no later closings this commits no changes and still reports success.
                trans.Commit();

                return Success("成功！");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"initdata error", ex);
                trans.Rollback();
            }

            return Error("失败！");
        } 

        /// <summary>
        /// 获取余额清单
        /// </summary>
        /// <returns></returns>
        public List<BalanceModel> TotalBalance(string lastTime, string thisTime)
        {
            // Recharge sums ROUND((inMoney - tare - weightWater) * buyPrice, 0) as int from
            // v_buyform. For example, 1000, 200, 50 and price 2 give 1500. Sale sums sumPrice from
            // v_sellform. Both use the range (lastTime, thisTime], and the IsNull wrapper turns a
            // missing sum into 0.
            string totalSql = "Select t1.cust_name as custName,t1.cust_code as custNumber" +
                "," + IsNull + "(sr.rechange,0) as rechange" +
                "," + IsNull + "(xs.sale,0) as sale" +
                $" FROM t_cust as t1 left join " +
"(SELECT SUM(CAST(ROUND((inMoney - tare - weightWater) * buyPrice, 0) as int)) as rechange,custNumber from v_buyform " +
"where inDate > @0 and inDate <= @1 GROUP BY custName,custNumber) as sr on t1.cust_code = sr.custNumber" +
" left join " +
"(SELECT SUM(sumPrice) as sale,custNumber from v_sellform " +
"where outDate > @0 and outDate <= @1 GROUP BY custNumber) as xs on t1.cust_code = xs.custNumber";

            // lastTime and thisTime are bound as strings to @0 and @1.
            var dataSet = db.Fetch<BalanceModel>(totalSql, lastTime, thisTime);

            return dataSet;
        }

        /// <summary>
        /// 查询期间账户变动记录
        /// </summary>
        /// <param name="lastTime"></param>
        /// <param name="thisTime"></param>
        /// <returns></returns>
        public DataTable GetBalance(string lastTime, string thisTime, string custName)
        {
            string strSql1 = string.Empty;
            // Filters by customer only when custName is non-empty; custName is passed as @2 either
            // way.
            if (!custName.IsEmpty())
            {
                strSql1 = " AND custName = @2";
            }

            // Unions four sources. Sales count as positive, returns and deductions are negated,
            // and recharges from buy forms get an empty weight. Each source is limited to the
            // range (lastTime, thisTime], and the result is sorted by customer and then time.
            string strSql = $@"SELECT recordtime AS sale_time, salenumber AS number, custName,goodsName AS name,'销售' AS type,(sellweight-sellTare) AS weight,sumPrice AS amount FROM v_sellform
WHERE outDate > @0 AND outDate <= @1 {strSql1} UNION ALL
SELECT recordtime AS sale_time,receiptbillnumber AS number,custName,goodsname AS name,'退货' AS type,(-retuweight) AS weight,-retusumPrice AS amount FROM v_returnform
WHERE RECORDTIME > @0 AND recordtime <= @1 {strSql1} UNION ALL
SELECT recordtime AS sale_time,storenumber AS number,custName,goodsName AS name,'充值' AS type,'' AS weight,(sumPrice-storetare - weightWater) AS amount FROM v_buyform
WHERE outDate > @0 AND outDate <= @1 {strSql1} UNION ALL
SELECT recordtime AS sale_time,storenumber AS number,custName,goodsname AS name,'扣款' AS type,(-retuweight) AS weight,-retusumPrice AS amount FROM v_todrawform
WHERE RECORDTIME > @0 AND recordtime <= @1 {strSql1} ORDER BY custName,sale_time";

            return db.GetDataTable(strSql, lastTime, thisTime, custName);
        }

        /// <summary>
        /// 检查当前账户锁定状态
        /// </summary>
        /// <param name="serial_number">计量器编号</param>
        /// <returns></returns>
        public ResultModel CheckLockStatus(string serial_number)
        {
            // Resolves the weighing device by serial_number and checks its account_timestamp in
            // the non-locking mode.
            var wInfoEntity = weight_informationBLL.Instance.Get(o => o.serial_number == serial_number);
            if(wInfoEntity != null)
            {
                return CheckLockStatus(wInfoEntity.account_timestamp, isCheck: false);
            } 

            // No device has this serial number.
            return Error("ERR_NOT_LOCKED");
        }

        /// <summary>
        /// 检查当前账户锁定状态
        /// </summary>
        /// <param name="timestamp">账号时间戳</param>
        /// <param name="isCheck">true 是否被锁定 false 是否有效</param>
        /// <returns></returns>
        public ResultModel CheckLockStatus(long timestamp, bool isCheck = false)
        { 
            // With isCheck true, returns LOCKED when any closing is newer than timestamp.
            // Otherwise it returns INVALIED when a closing has exactly this timestamp. SUCCESS
            // comes back in every other case.
            if (isCheck)
            {
                //是否存在有效结账
                var lockCnt = db.Fetch<BalanceEntity>("WHERE timestamp > @0", timestamp).Count;
                if(lockCnt > 0)
                {
                    return Error("LOCKED");
                }
            }
            else
            {
                //判断结账时间戳是否有效
                var lockData = db.FirstOrDefault<BalanceEntity>("WHERE timestamp = @0", timestamp);

                if (lockData != null)
                {
                    return Error("INVALIED");
                }
            } 

            return Success("SUCCESS");
        }
    }
}
