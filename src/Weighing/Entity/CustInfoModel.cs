/*
 * Carries one customer's code, name and terms, and decides from the payment mode text whether
 * advance payment is required.
 */
using System;
using System.Linq;

namespace Weighing.Entity
{
    public class CustInfoModel
    {
        public CustInfoModel()
        {

        }

        public int ID { get; set; }

        public string CustCode { get; set; }

        public string CustName { get; set; }
        
        /// <summary>
        /// 信用金额
        /// </summary>
        public string CreditAmount { get; set; }
        
        /// <summary>
        /// 付款方式
        /// </summary>
        public string PaymentMode { get; set; }
        
        /// <summary>
        /// 提示值
        /// </summary>
        public string ReminderValue { get; set; }

        /// <summary>
        ///小数保留位数 
        /// </summary>
        public string Decimals { get; set; }

        /// <summary>
        /// 检查是否需要预付款
        /// </summary>
        /// <returns></returns>
        public bool CheckAdvancePayment()
        {
            // This is a substring test, not an equality test. "预付款" or any mode containing it
            // gives true, while null, empty or any other text gives false.
            if (PaymentMode != null && PaymentMode.Contains("预付款"))
                return true;

            return false;
        }

    }
}
