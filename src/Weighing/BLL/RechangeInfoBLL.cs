/*
 * Keeps each customer's prepaid balance in T_RechargeInfo through one lazily created shared
 * instance. Recharge adds a top-up to the balance via UpdateRechargeMoney, then stores the top-up
 * as history through RechangeInfoHisBLL. The second UpdateRechargeMoney overload applies the
 * ChangeAmount of a T_ConsigneeDeductionRecordEntity in the same way. GetRechangeAmount reads a
 * balance by customer name, while every write keys on CustNumber.
 */
using System;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class RechangeInfoBLL : DataDB<RechangeInfoEntity>
    {
        private RechangeInfoBLL()
        {

        }

        #region 单例模式

        private static RechangeInfoBLL _instance = null;
        private static readonly object SynObject = new object();
        /// <summary>
        /// 单一实例
        /// </summary>
        public static RechangeInfoBLL Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops
                // two threads that both saw null from each creating one.
                if (_instance == null)
                {
                    lock (SynObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new RechangeInfoBLL();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// 根据客户获取余额
        /// </summary>
        /// <param name="custName"></param>
        /// <returns></returns>
        public decimal GetRechangeAmount(string custName)
        {
            // Stays 0 when no row matches custName, so an unknown customer reads as a zero
            // balance.
            decimal rechangeAmount = 0;
            var RechangeModel = Get(ent => ent.CustName == custName);
            if (RechangeModel != null)
            {
                rechangeAmount = RechangeModel.CurrentAmount.ToDecimal();
            }
            return rechangeAmount;
        }
        /// <summary>
        /// 充值
        /// </summary>
        public bool Recharge(RechangeInfoHisEntity model)
        {
            // The balance is written before the history row is saved, and the two steps are not
            // one transaction. If saving the history fails, the previous balance is written back
            // and the method returns false.
            var before = Get(ent => ent.CustNumber == model.CustNumber);
            // Balance before the top-up, or 0 when the customer has no row yet, kept so the
            // failure path can write it back.
            decimal oldAmount = before == null ? 0 : (before.CurrentAmount ?? 0);
            // Set only after UpdateRechargeMoney returns, so an exception inside it skips the
            // write-back.
            bool updated = false;
            try
            {
                UpdateRechargeMoney(model);
                updated = true;
                if (RechangeInfoHisBLL.Instance.Save(model) > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("更新预存信息出现异常", ex);
            }
            if (updated)
            {
                try
                {
                    // Writes back by CustNumber; for a customer whose row was inserted by this
                    // call, the row stays and its balance becomes 0.
                    db.Execute("UPDATE T_RechargeInfo SET CurrentAmount = @0 WHERE CustNumber = @1", oldAmount, model.CustNumber);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("更新预存信息出现异常", ex);
                }
            }
            return false;
        }
        /// <summary>
        /// 更新充值后的预存款情况
        /// </summary>
        /// <param name="model"></param>
        public void UpdateRechargeMoney(RechangeInfoHisEntity model)
        {
            var rechangeInfoModel = Get(ent => ent.CustNumber == model.CustNumber);
            if (rechangeInfoModel == null)
            {
                rechangeInfoModel = new RechangeInfoEntity();
                rechangeInfoModel.CustNumber = model.CustNumber;
                rechangeInfoModel.CustName = model.CustName;
                // A new row takes RechangeValue as is, so a null value stays null here, while the
                // update path counts null as 0.
                rechangeInfoModel.CurrentAmount = model.RechangeValue;
                Save(rechangeInfoModel);
            }
            else
            {
                // Example: a balance of 100 plus a RechangeValue of 50 gives 150; a null on either
                // side counts as 0.
                var currnetAmount = (rechangeInfoModel.CurrentAmount ?? 0) + (model.RechangeValue ?? 0);

                string sql = "UPDATE T_RechargeInfo SET CurrentAmount = @0 WHERE CustNumber = @1";

                db.Execute(sql, currnetAmount, model.CustNumber);

            }

        }
        /// <summary>
        /// 更新充值后的预存款情况
        /// </summary>
        /// <param name="model"></param>
        public void UpdateRechargeMoney(T_ConsigneeDeductionRecordEntity model)
        {
            var rechangeInfoModel = Get(ent => ent.CustNumber == model.CustNumber);
            if (rechangeInfoModel == null)
            {
                rechangeInfoModel = new RechangeInfoEntity();
                rechangeInfoModel.CustNumber = model.CustNumber;
                rechangeInfoModel.CustName = model.CustName;
                // Unlike the top-up overload, a null ChangeAmount starts the new row at 0.
                rechangeInfoModel.CurrentAmount = model.ChangeAmount ?? 0;
                Save(rechangeInfoModel);
            }
            else
            {
                // ChangeAmount is added as given, so a negative amount lowers the balance: 100
                // plus -30 writes 70.
                var currnetAmount = (rechangeInfoModel.CurrentAmount ?? 0) + (model.ChangeAmount ?? 0);

                string sql = "UPDATE T_RechargeInfo SET CurrentAmount = @0 WHERE CustNumber = @1";

                db.Execute(sql, currnetAmount, model.CustNumber);

            }

        }


    }
}
