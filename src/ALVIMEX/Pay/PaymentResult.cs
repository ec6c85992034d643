/*
 * Carries the outcome of a payment as settable properties. Every string starts null and Status
 * starts at the default value of PaymentStatus until assigned, and nothing here checks that the
 * fields agree with each other or with a PaymentRequest.
 */
namespace Alvimex.Pay
{
    /// <summary>
    /// 支付结果
    /// </summary>
    public class PaymentResult
    {
        private PaymentStatus _status;
        /// <summary>
        /// 支付状态
        /// </summary>
        public PaymentStatus Status
        {
            get { return _status; }
            set { _status = value; }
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


        private string _paymentWay = null;
        /// <summary>
        /// 支付方式
        /// </summary>
        public string PaymentWay
        {
            get { return _paymentWay; }
            set { _paymentWay = value; }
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

        /// <summary>
        /// Stays null unless a caller sets it, so check for null before displaying it.
        /// </summary>
        private string _message = null;
        /// <summary>
        /// 服务器返回的异常消息
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }


}
