/*
 * Records customer prepayment deductions tied to weighing records. UpdateDeductionTrans checks
 * whether a customer can cover a new or changed weighing amount and writes ledger rows through
 * CreateDeduction, either in its own transaction or in one passed in by a caller. The
 * UpdateDeductionTransWith* wrappers open that transaction and run the deduction first. They then
 * run a second write (SQL text, a weighing record, or a field dictionary) and commit only when
 * both succeed. Each ledger row stores the signed change and the resulting balance, computed from
 * a balance read before any write.
 */
using Weighing.Entity;
using System;
using System.Collections.Generic;
using Weighing.DB;
using Weighing.BLL.ThirdParty;

namespace Weighing.BLL
{
    /// <summary>
    /// 数据库操作类(请在扩展类做扩展)
    /// </summary>
    public class T_ConsigneeDeductionRecordBLL : DataDB<T_ConsigneeDeductionRecordEntity>
    {
        #region 获取对象实例

        /// <summary>
        /// Used to look up customers by name, both the current customer and the previous one when a
        /// record's customer changes.
        /// </summary>
        private PresetInfoBLL cmpBLL = new PresetInfoBLL(PresetType.发货单位);
        /// <summary>
        /// Private, so outside code reaches this class only through Instance.
        /// </summary>
        private T_ConsigneeDeductionRecordBLL() { }
        public static T_ConsigneeDeductionRecordBLL Instance
        {
            get { return BLL.Instance<T_ConsigneeDeductionRecordBLL>.Create(); }
        }
        #endregion

        /// <summary>
        /// 获取回算明细
        /// </summary>
        /// <param name="type">审核标志:1已审核 2未审核 默认2</param>
        /// <returns></returns>

        public List<T_ConsigneeDeductionRecordEntity> GetCustAmountList(string type)
        {
            // Both branches build the same query, so the result does not depend on type.
            var strSql = $"select * from {IsNull} ";
            if (type == "1")
                strSql = $"select * from {IsNull} ";
            return db.Fetch<T_ConsigneeDeductionRecordEntity>(strSql);
        }


        /// <summary>
        /// Runs the deduction and then the given SQL in cm, which is committed only on Success.
        /// Success needs both the deduction and at least one affected row from sqlStr.
        /// </summary>
        public ActionResult UpdateDeductionTransWithSql(CustDeductionModel data, string sqlStr )
        {
            var cm = db.BeginTrans();
            // Starts as error so that a failed deduction, which never reaches the second write,
            // falls through to the rollback below.
            ActionResult result = new ActionResult() { Code = ResultCode.error };
            try
            {
                var res = UpdateDeductionTrans(data, cm);
                if (res.Code == ResultCode.success)
                { 
                    // Runs only after the deduction succeeded; zero affected rows counts as
                    // failure and rolls the deduction back.
                    result.Code = Execute(sqlStr)>0? ResultCode.success : ResultCode.error;
                }
                if (result.Code == ResultCode.success)
                    cm.Commit();
                else
                    cm.Rollback();
            }
            catch (Exception ex)
            {
                LogHelper.Error("更新记录事物管理", ex.Message);
                cm.Rollback();
                result.Code = ResultCode.error;
            }
            return result;
        }
        /// <summary>
        /// 称重回算
        /// </summary>
        /// <param name="data"></param>
        /// <param name="model"></param>
        /// <param name="modelId"></param>
        /// <returns></returns>
        public ActionResult UpdateDeductionTransWithModel(CustDeductionModel data , weight_informationEntity model,string modelId)
        {
            // Opened on the weighing record's context, so the record is saved in this transaction.
            var cm = weight_informationBLL.Instance.Dapper.BeginTrans();
            ActionResult result = new ActionResult() { Code = ResultCode.error };
            try
            {
                // cm is passed in, so UpdateDeductionTrans writes its ledger rows without
                // committing and leaves commit or rollback to this method.
                var res = Instance.UpdateDeductionTrans(data, cm);
                if (res.Code == ResultCode.success)
                {
                    // The weighing record is saved only after the deduction has succeeded; a save
                    // affecting 0 rows reports Failed and rolls the deduction back.
                    int meetingMode_out_update = weight_informationBLL.Instance.Save(model, modelId);
                    result.Code = meetingMode_out_update > 0 ? ResultCode.success : ResultCode.error;
                }
                if (result.Code == ResultCode.success)
                    cm.Commit();
                else
                    cm.Rollback();
            }
            catch (Exception ex)
            {
                LogHelper.Error("更新记录事物管理", ex.Message);
                cm.Rollback();
                result.Code = ResultCode.error;
            }
            return result;
        }
        /// <summary>
        /// 称重回算
        /// </summary>
        /// <param name="data"></param>
        /// <param name="valDic"></param>
        /// <returns></returns>
        public ActionResult UpdateDeductionTransWithDic(CustDeductionModel data, Dictionary<string,object> valDic)
        {
            // Opened on the weighing record's context, so the record is saved in this transaction.
            var cm = weight_informationBLL.Instance.Dapper.BeginTrans();
            ActionResult result = new ActionResult() { Code = ResultCode.error };
            try
            {
                var res = UpdateDeductionTrans(data, cm);
                if (res.Code == ResultCode.success)
                {
                    // Runs only after a successful deduction; zero affected rows turns the result
                    // into error and rolls back the deduction rows in cm.
                    int meetingMode_out_update = weight_informationBLL.Instance.SaveDict(valDic);
                    result.Code = meetingMode_out_update > 0 ? ResultCode.success : ResultCode.error;
                }
                if (result.Code == ResultCode.success)
                    cm.Commit();
                else
                    cm.Rollback();
            }
            catch (Exception ex)
            {
                LogHelper.Error("更新记录事物管理", ex.Message);
                cm.Rollback();
                result.Code = ResultCode.error;
            }
            return result;
        }
        /// <summary>
        /// Both statements run in cm, are bound with custName and each must affect at least one
        /// row for Success; cm is committed only then and rolled back otherwise.
        /// </summary>
        public ActionResult UpdateDeductionTransWith2Sql(string custName,string updateDeductionSql, string updateRechangeInfoHisSql)
        {
            var cm = db.BeginTrans();
            ActionResult result = new ActionResult() { Code = ResultCode.error };
            try
            {
                // Both results must be above zero, so a statement that matches no rows for
                // custName fails the whole call.
                var res = Instance.Execute(updateDeductionSql, custName);
                var res1 = cm.Execute(updateRechangeInfoHisSql, custName);
                result.Code = (res > 0 && res1 > 0) ? ResultCode.success : ResultCode.error;
                if (result.Code == ResultCode.success)
                    cm.Commit();
                else
                    cm.Rollback();
            }
            catch (Exception ex)
            {
                LogHelper.Error("更新记录事物管理", ex.Message);
                cm.Rollback();
                result.Code = ResultCode.error;
            }
            return result;
        }


        /// <summary>
        /// 多个事物提交(修改记录)
        /// </summary>
        /// <returns></returns>
        public ActionResult<T_ConsigneeDeductionRecordEntity> UpdateDeductionTrans(CustDeductionModel data, IDbContext outerTrans = null)
        {
            // Code is set on every return path below except the outer catch's early exits, which
            // also set it.
            ActionResult<T_ConsigneeDeductionRecordEntity> actionResult = new ActionResult<T_ConsigneeDeductionRecordEntity>();
            #region 检查是否开启预付款
            // When the deduction table is off, success is returned without touching any data, so
            // the wrapper methods go on to their second write.
            if (!opt.HasDeductionTable)
            {
                LogHelper.Trace("未开启预付款,不需要执行扣减数据" + Json.ToJson(data, "yyyy-MM-dd HH:mm") + "");
                actionResult.Code = ResultCode.success;
                return actionResult;
            }
            #endregion

            try
            {
                //检查客户是否存在
                var cust = cmpBLL.GetCustInfoByName(data.CustName);
                // Returns before any transaction is opened, so callers holding their own
                // transaction will roll it back on this non-success code.
                if (cust == null)
                {
                    actionResult.Code = ResultCode.NotCust;
                    actionResult.Msg = string.Format("账户内无[{0}],请先充值", data.CustName);
                    return actionResult;
                }
                decimal CreditAmount = 0;
                decimal ReminderValue = 0;

                //获取当前预付余额
                var prepay = RechangeInfoHisBLL.Instance.GetBalanceByCustNumber(cust.CustCode);
                // Unparseable values fall back to 0; ReminderValue is only used in the trace
                // message.
                CreditAmount = Utils.StrToDecimal(cust.CreditAmount, 0);
                ReminderValue = Utils.StrToInt(cust.ReminderValue, 0);
                decimal result = prepay;
                //是否启用了预付余额提醒(提前打印将会识别预付余额(实时))
                if (opt.EnableBalanceReminder)
                {
                    // With the reminder enabled the credit amount is held back from the balance,
                    // e.g. prepay 500 and CreditAmount 100 leave 400 available.
                    result = result - CreditAmount;
                    LogHelper.Trace($"开启了预付余额提醒," + $"期末余额为:{CreditAmount}，提醒金额:{ReminderValue}");
                }
                else //未开启预付提醒(只使用最大透支额度验证使用)
                {
                    // A negative credit amount is read as an overdraft limit, e.g. prepay 100 and
                    // CreditAmount -500 give 600 available.
                    if (CreditAmount < 0)
                    {
                        LogHelper.Trace($"未开启预付余额提醒且该客户设置是最大透支额度{CreditAmount}");
                        result = result + Math.Abs(CreditAmount);
                    }
                }
                if (cust.CheckAdvancePayment())
                {//检查该客户是否已经不够预付额度
                    // Same customer: only the increase must be covered, e.g. Amount 300, OldAmount
                    // 100 and available 150 fails because 150 < 200. New customer: the full Amount
                    // must be covered.
                    if ((data.CustName == data.OldCustName && result < (data.Amount - data.OldAmount)) || (data.CustName != data.OldCustName && result < data.Amount))
                    {
                        // Manual weighing with ManualDeductNoLimit set lets the deduction go
                        // through and drive the balance below zero.
                        if (opt.ManualDeductNoLimit && data.IsManuWeighing)
                        {
                            //人工录入无限制
                            LogHelper.Trace($"期末余额:{result}，该客户[{data.CustName}]当前余额不够也能扣减,保存数据....");
                        }
                        else
                        {
                            actionResult.Code = ResultCode.error;
                            actionResult.Msg = $"该客户[{data.CustName}]当前余额不够扣减,请先充值...";
                            return actionResult;
                        }
                    }
                }

                // Everything up to here only reads data; every ledger row below is written through
                // this transaction, the caller's when one is given (the caller then commits it).
                var trans = outerTrans ?? db.BeginTrans();
                try
                {
                    //变更客户
                    if (data.CustName != data.OldCustName)
                    {
                        //撤销旧账
                        var oldCust = cmpBLL.GetCustInfoByName(data.OldCustName);
                        if (oldCust != null && oldCust.CheckAdvancePayment())
                        {
                            // The old customer's balance is read separately, since prepay belongs
                            // to the new customer and each ledger row's CurrentAmount is based on
                            // its own customer.
                            var oldPrepay = RechangeInfoHisBLL.Instance.GetBalanceByCustNumber(oldCust.CustCode);
                            // OldAmount is passed positive, crediting it back to the old customer,
                            // e.g. balance 200 and OldAmount 50 give CurrentAmount 250.
                            CreateDeduction(data.SerialNumber, oldCust, oldPrepay, data.OldAmount, "手动录入，更改客户，回退旧客户扣减金额", data.ActionUser, trans);
                        }
                        //扣新账
                        if (cust.CheckAdvancePayment())
                        {
                            // The full new amount is passed negative, so it is deducted from the
                            // new customer's balance.
                            var cost = CreateDeduction(data.SerialNumber, cust, prepay, -data.Amount, data.Description ?? "数据列表发起扣减，更改客户，重新扣减金额", data.ActionUser, trans);
                            actionResult.Data = cost;
                        }

                    }// 金额变更
                    else
                    {
                        if (cust.CheckAdvancePayment())
                        {
                            //检查第二步被挂起，重新修改以后会没有扣减明细，这种情况往第一步当中插入一条扣减
                            var oldDet = Get(m => m.SerialNumber == data.SerialNumber
                            && m.CustName == cust.CustName
                            && m.Description == "发起扣减");
                            if (oldDet == null)
                            {
                                LogHelper.Debug($"未找到前置条件,跳过该操作");
                            }
                            //计算费用变更
                            decimal cost = data.Amount - data.OldAmount;
                            T_ConsigneeDeductionRecordEntity det = null;
                            //增加费用
                            if (cost > 0)
                            {
                                // Both branches pass -cost; a rise of 30 writes -30 and a drop of
                                // 20 writes +20, and only the default description differs.
                                det = CreateDeduction(data.SerialNumber, cust, prepay, -cost, data.Description ?? "数据列表发起扣减，扣除金额", data.ActionUser, trans);
                            }
                            else
                            {
                                //退回费用
                                det = CreateDeduction(data.SerialNumber, cust, prepay, -cost, data.Description ?? "数据列表发起扣减，退回金额", data.ActionUser, trans);
                            }
                            actionResult.Data = det;
                        }
                    }

                    // Reached with no ledger row written when the customer has no advance payment
                    // check, which still counts as success.
                    actionResult.Code = ResultCode.success;
                    actionResult.Msg = "预付款操作完成!";
                    // A caller-supplied transaction is left open here so the caller can bundle its
                    // own write before committing.
                    if (outerTrans == null)
                        trans.Commit();

                }
                catch (Exception ex)
                {
                    LogHelper.Error("修改预付款记录", ex);
                    actionResult.Code = ResultCode.error;
                    actionResult.Msg = "系统异常," + ex.Message;
                    // On an exception the transaction is rolled back even when it belongs to the
                    // caller, whose later Rollback follows because this returns error.
                    trans.Rollback();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("修改预付款记录", ex);
                // Reached when a lookup before the inner transaction throws.
                db.Rollback();
                actionResult.Code = ResultCode.error;
            }
            return actionResult;
        }


        /// <summary>
        /// 扣累减
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="customer"></param>
        /// <param name="balance"></param>
        /// <param name="changeAmount"></param>
        /// <param name="desc"></param>
        /// <param name="createUser"></param>
        /// <param name="trans"></param>
        /// <returns></returns>
        public T_ConsigneeDeductionRecordEntity CreateDeduction(string serialNumber, CustInfoModel customer, decimal balance, decimal changeAmount, string desc, string createUser, IDbContext trans = null)
        {
            T_ConsigneeDeductionRecordEntity model = new T_ConsigneeDeductionRecordEntity();
            model.ChangeAmount = changeAmount;
            model.CreateDate = DateTime.Now;
            // The row stores the balance after the change, e.g. balance 500 and changeAmount -120
            // give 380; balance is the value read before the write, not re-read here.
            model.CurrentAmount = balance + changeAmount;
            model.CustName = customer.CustName;
            model.CustNumber = customer.CustCode;
            model.Description = desc;
            model.IsUpload = false;
            model.SerialNumber = serialNumber;
            model.CreateUser = createUser;
            // Each row gets a new GUID, so repeated calls for the same serial number add separate
            // rows rather than replacing earlier ones.
            model.F_HisId = Guid.NewGuid().ToString();
            // With a transaction the insert joins it and is kept only if that transaction commits;
            // without one it goes straight through db.
            if (trans == null)
                db.Insert(model);
            else
                trans.Insert(model);
            return model;
        }

    }
}
