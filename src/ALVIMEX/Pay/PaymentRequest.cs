/*
 * Holds the input for one payment as plain mutable properties with no validation, so callers can
 * fill it in any order. Amount starts at 0, the string properties start null, and BeginTime starts
 * at the local clock reading taken when the instance is constructed.
 */
using System;


namespace Alvimex.Pay
{
    /// <summary>
    /// 支付申请
    /// </summary>
    public class PaymentRequest
    {
        /// <summary>
        /// Decimal keeps amounts such as 12.34 exact; the setter accepts zero or negative values
        /// unchanged.
        /// </summary>
        private decimal _amount = 0;
        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }


        private string _paymentCode = null;
        /// <summary>
        /// 支付条码
        /// </summary>
        public string PaymentCode
        {
            get { return _paymentCode; }
            set { _paymentCode = value; }
        }

        private string _paymentId = null;
        /// <summary>
        /// 支付ID or 交易ID,用于查询
        /// </summary>
        public string PaymentId
        {
            get { return _paymentId; }
            set { _paymentId = value; }
        }

        private string _clientOrder = null;
        /// <summary>
        /// 客户订单号
        /// </summary>
        public string ClientOrder
        {
            get { return _clientOrder; }
            set { _clientOrder = value; }
        }

        private string _subject = null;
        /// <summary>
        /// 商品描述
        /// </summary>
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// DateTime.Now is evaluated once per instance, so an object built at 10:00 and used at
        /// 10:05 still reports 10:00 unless BeginTime is reassigned.
        /// </summary>
        private DateTime _beginTime = DateTime.Now;
        /// <summary>
        /// 交易时间
        /// </summary>
        public DateTime BeginTime
        {
            get { return _beginTime; }
            set { _beginTime = value; }
        }
    }
}
