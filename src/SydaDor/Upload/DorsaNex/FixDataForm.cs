/*
 * Audits and repairs the ledgers of prepaid customers. The check button runs one query over all
 * serial numbers for duplicated deduction records, then replays each customer's deduction and
 * recharge rows in date order and compares the running balance with each row's stored
 * CurrentAmount. Fix balance replays the same ledger but overwrites mismatched CurrentAmount
 * values, fix record inserts deduction rows for completed weighings that have none, and reupload
 * clears upload flags. The customer always comes from getCustName, where the 全部 entry means every
 * prepaid customer, and all output goes to the message box through sendMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using SydaDor.Plugin;
using SydaDor.Scheduler;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace SydaDor.Upload.DorsaNex
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public partial class FixDataForm : ConfigForm
    {
        /// <summary>
        /// Read only by the reupload handler, to choose between its two ways of clearing upload
        /// flags.
        /// </summary>
        private SysOptions opt = SysOptions.Instance;
        /// <summary>
        /// Preset source used both to fill the customer combo and to list customers for an
        /// all-customer check; only rows whose Field5 contains 预付 are used.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        private PresetInfo<PresetInfo2Entity> t2 = new PresetInfo<PresetInfo2Entity>();

        public FixDataForm()
        {
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// Index 0 is the fixed 全部 entry, selected by default, which getCustName turns into an
        /// empty name; every later entry is the Field2 of a prepaid preset row.
        /// </summary>
        private void InitControl()
        {
            cbCustName.Items.Clear();
            cbCustName.Items.Add("全部");
            foreach (var t21 in t2.GetList(t => t.Field5.Contains("预付")))
            {
                cbCustName.Items.Add(t21.Field2);
            }
            cbCustName.SelectedIndex = 0;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            this.txtMessage.Text = "";
            var custName = getCustName();

            sendMessage("开始检测----------------------------------------------");
            // Finds serial numbers with more than one deduction record whose sum does not cancel
            // the weighing's money. Example: records -50 and -50 sum to -100, money 50 gives fee
            // -50, so the serial is reported; records -50 and +50 sum to 0 and are dropped by
            // HAVING.
            string sql = @"SELECT a.*, b.money, a.amount + b.money AS fee, b.data_status
                            FROM (
                                SELECT SerialNumber, COUNT(1) AS count, SUM(ChangeAmount) AS amount
                                FROM T_ConsigneeDeductionRecord
                                GROUP BY SerialNumber
                                HAVING COUNT(1) > 1
                                AND SUM(ChangeAmount) != 0
                            ) AS a
                            LEFT JOIN weight_information AS b ON a.SerialNumber = b.serial_number
                            where  (a.amount + b.money) != 0;";
            var dts = T_ConsigneeDeductionRecordBLL.Instance.GetDataTable(sql);
            int ecount = 0;
            if (dts.Rows.Count > 0)
            {
                foreach (DataRow dr in dts.Rows)
                {
                    ecount++;
                    sendMessage($"[{dr["SerialNumber"]}]应付[{dr["money"]}]状态[{dr["data_status"]}]记录数[{dr["count"]}]");
                }
                sendMessage($"检测到异常记录[{ecount}]条");
            }
            // With no customer chosen, each prepaid customer is checked without showAll, so only
            // customers with mismatches print a summary; a single chosen customer also gets a line
            // when the balance is correct.
            if (custName.IsEmpty())
            {
                foreach (var t21 in t2.GetList(t => t.Field5.Contains("预付")))
                {
                    checkDeductionByCustName(t21.Field2);
                }
            }
            else
            {
                checkDeductionByCustName(custName, false, true);
            }
            sendMessage("检测完成----------------------------------------------");
        }
        /// <summary>
        /// Replays one customer's ledger as a running balance. isFix writes corrected values
        /// instead of listing them, and showAll also prints the summary when nothing is wrong.
        /// </summary>
        private void checkDeductionByCustName(string custName, bool isFix = false, bool showAll = false)
        {
            // Both operands are evaluated, and an empty name is refused only in fix mode.
            if (custName.IsEmpty() & isFix)
            {
                App.ErrorTip("请选择客户");
                return;
            }
            decimal balanceAll = 0;
            // Recharge rows are mapped onto the deduction columns, with Description fixed to 充值
            // and Memo2 as the date, so that one CreateDate ordering puts both kinds of rows in
            // time order.
            var sql = @"select * from (
                            select Id, SerialNumber, ChangeAmount, Description, CreateDate, CustName, CustNumber, CurrentAmount, F_HisId from T_ConsigneeDeductionRecord where CustName =@0 and ChangeAmount!=0
                            UNION all
                            SELECT ID,PlatformNo,RechangeValue,'充值',Memo2,CustName,CustNumber,CurrentAmount,F_HisId FROM RechangeInfoHis where CustName =@0
                            ) as temp
                            order by CreateDate";
            int ecount = 0;
            var datas = T_ConsigneeDeductionRecordBLL.Instance.GetList(sql, custName);
            if (datas.Count > 0)
            {
                if (datas.Count > 0)
                {
                    foreach (var item in datas)
                    {
                        var currentAmount = item.ChangeAmount.ToDecimal();
                        var itemCurrentAmount = item.CurrentAmount.ToDecimal();
                        // Each listed description adds ChangeAmount with its stored sign; any
                        // other description leaves the balance unchanged but is still compared.
                        // Example: recharge 100, then 预付款消费 -30, gives 70, so a row storing
                        // CurrentAmount 80 is a mismatch with difference 10.
                        switch (item.Description)
                        {
                            case "充值":
                                balanceAll += currentAmount;
                                break;
                            case "作废订单冲正":
                            case "单据客户变动冲正":
                            case "单据金额变动充正":
                            case "订单状态变动冲正":
                                balanceAll += currentAmount;
                                break;
                            case "单据客户变动扣款":
                            case "单据金额变动补差":
                            case "订单状态变动补扣":
                            case "手工补单":
                            case "预付款消费":
                                balanceAll += currentAmount;
                                break;
                        }
                        // The running balance is built only from ChangeAmount and never from
                        // stored CurrentAmount, so one bad row does not make later rows mismatch.
                        if (balanceAll == itemCurrentAmount)
                        {
                            sendMessage($"{item.SerialNumber}当前操作{item.Description},余额balance【{balanceAll}】=当前current【{itemCurrentAmount}】,变动金额{item.ChangeAmount},一致,继续下一条");
                        }
                        else
                        {
                            ecount++;
                            // In fix mode the running balance is written into CurrentAmount, in
                            // the recharge table for 充值 rows and in the deduction table otherwise,
                            // keyed by F_HisId. Only the counter is printed, separated by spaces.
                            if (isFix)
                            {
                                sendMessage($"{ecount}", true);
                                var sql2 = "T_ConsigneeDeductionRecord";
                                if (item.Description == "充值")
                                {
                                    sql2 = "RechangeInfoHis";
                                }
                                var sql1 = $"update {sql2} set CurrentAmount=@0 where F_HisId=@1";
                                T_ConsigneeDeductionRecordBLL.Instance.Execute(sql1, balanceAll, item.F_HisId);
                            }
                            else
                            {
                                sendMessage($"{item.SerialNumber}余额balance【{balanceAll}】<>当前current【{itemCurrentAmount}】，差异：{itemCurrentAmount - balanceAll},变动金额{item.ChangeAmount},不一致,继续下一条");

                            }
                        }
                    }
                    // The break means this body runs at most once, so the summary prints once, and
                    // only when the customer has rows.
                    foreach (var item in datas)
                    {
                        if (ecount > 0)
                        {
                            if (isFix)
                            {
                                sendMessage($"修复[{custName}]异常余额[{ecount}]条");
                            }
                            else
                                sendMessage($"[{custName}]异常余额[{ecount}]条");
                        }
                        else if (showAll | isFix)
                        {
                            sendMessage($"[{custName}]余额正常");
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lists completed weighings after 2023-01-01 that have a pound type, positive money and a
        /// consignee other than the cash customer, and that have no nonzero deduction record. The
        /// whole list is fetched and then filtered by name in memory; an empty name keeps every
        /// row.
        /// </summary>
        private List<weight_informationEntity> getBadList(string custName)
        {
            var sql = @"select serial_number,consignee,money,data_status,weighing_time 
                            from weight_information 
                            where pound_type is not null
                            and money>0 and consignee!='现金客户'
                            and weighing_time>'2023-01-01'
                            and (data_status='completed')
                            and serial_number not in
                            (
                                select SerialNumber from T_ConsigneeDeductionRecord 
                                where ChangeAmount!=0
                            )
                            order by consignee,serial_number";
            var datas = weight_informationBLL.Instance.GetList(sql);
            if (!custName.IsEmpty())
            {
                datas = datas.Where(t => t.consignee == custName).ToList();
            }
            return datas;
        }

        /// <summary>
        /// With line set, a space is appended instead of a line break, which puts the fix counters
        /// on one line.
        /// </summary>
        private void sendMessage(string message, bool line = false)
        {
            txtMessage.AppendText(message + (line ? " " : "\r\n"));
        }

        private void btnFixBalance_Click(object sender, EventArgs e)
        {
            var custName = getCustName();
            if (custName.IsEmpty())
            {
                App.ErrorTip("请选择客户");
                return;
            }
            checkDeductionByCustName(custName, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.txtMessage.Text = "";
        }

        /// <summary>
        /// Creates deduction rows for weighings found by getBadList, for one customer or for all
        /// customers when the name is empty, and prints a message only when nothing is missing.
        /// </summary>
        private void btnFixRecord_Click(object sender, EventArgs e)
        {
            var custName = getCustName();
            var badList = getBadList(custName);
            if (badList.Count > 0)
            {
                foreach (var item in badList)
                {
                    string status = "已完成";
                    decimal money = 0;
                    // Turns the weighing status into a description and a signed amount. Example:
                    // completed with money 50 becomes 预付款消费 with ChangeAmount -50; obsolete gives
                    // a positive reversal; undone rows are skipped.
                    switch (item.data_status)
                    {
                        case "deleted":
                            status = "作废订单冲正";
                            money = 0;
                            break;
                        case "obsolete":
                            status = "作废订单冲正";
                            money = item.money.ToDecimal();
                            break;
                        case "completed":
                            money = -item.money.ToDecimal();
                            status = "预付款消费";
                            break;
                        case "undone":
                            continue;
                    }
                    // A row with the same description, customer and serial is left as it is, so
                    // repeated clicks insert nothing twice.
                    var data = T_ConsigneeDeductionRecordBLL.Instance.Get(t => t.Description == status && t.CustName == item.consignee && t.SerialNumber == item.serial_number);
                    if (data == null)
                    {
                        data = new T_ConsigneeDeductionRecordEntity();
                        data.Create();
                        data.SerialNumber = item.serial_number;
                        data.ChangeAmount = money;
                        data.Description = status;
                        data.CreateDate = item.weighing_time.ToDateTime();
                        data.CreateUser = "sys";
                        data.IsUpload = false;
                        data.CustName = item.consignee;
                        data.CustNumber = "";
                        // A new row stores 0 as its balance, so the balance check reports it
                        // unless the running balance at that point is 0, and fix balance then
                        // overwrites it.
                        data.CurrentAmount = 0;
                        T_ConsigneeDeductionRecordBLL.Instance.Save(data);
                    }
                }
            }
            else
                sendMessage(custName + "记录正常");
        }

        /// <summary>
        /// Marks every deduction and recharge row of the chosen customer as not uploaded.
        /// </summary>
        private void btnReUpload_Click(object sender, EventArgs e)
        {
            var custName = getCustName();
            if (custName.IsEmpty())
            {
                App.ErrorTip("请选择客户");
                return;
            }
            // The two branches test the same flag, so exactly one of them runs.
            if (!opt.EnableNewPrepayArithmetic)
            {
                string sql = "update T_ConsigneeDeductionRecord set IsUpload=0 where CustName=@0";
                // The recharge flags are reset only when the deduction update changed rows, so a
                // customer with only recharges gets the failure tip.
                if (T_ConsigneeDeductionRecordBLL.Instance.Execute(sql, custName) > 0)
                {
                    sql = "update RechangeInfoHis set F_UploadStatus=0 where CustName=@0";
                    RechangeInfoHisBLL.Instance.Execute(sql, custName);
                    App.SuccessTip("更新上传标识成功");
                }
                else
                {
                    App.ErrorTip("更新上传标识失败");
                }
            }
            if (opt.EnableNewPrepayArithmetic)
            {
                string sql1 = "update T_ConsigneeDeductionRecord set IsUpload=0 where CustName=@0";
                string sql2 = "update RechangeInfoHis set F_UploadStatus=0 where CustName=@0";

                // Both statements go through one BLL call, and success is judged only by its
                // result code.
                if (T_ConsigneeDeductionRecordBLL.Instance.UpdateDeductionTransWith2Sql(custName, sql1, sql2).Code == ResultCode.success)
                {
                    App.SuccessTip("更新上传标识成功");
                }
                else
                {
                    App.ErrorTip("更新上传标识失败");
                }
            }
        }

        /// <summary>
        /// Maps the 全部 entry to an empty string, which the handlers read as every customer.
        /// </summary>
        private string getCustName()
        {
            var custName = this.cbCustName.Text.Trim();
            if (custName == "全部")
            {
                custName = "";
            }
            return custName;
        }
    }
}
