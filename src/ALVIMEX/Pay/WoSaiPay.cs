// Stand-in: WoSaiPay is the client of the WoSai (收钱吧) payment server, an outside service that
// is not reachable here. It sends nothing and answers every payment as not paid.
namespace Alvimex.Pay
{
    using System;

    /// <summary>
    /// 收钱吧扫码支付（替身：不连接支付服务器，所有支付均答复未付款）
    /// </summary>
    public class WoSaiPay : ICodePay
    {
        public static WoSaiPay Instance { get; } = new WoSaiPay();

        private WoSaiPay()
        {
        }

        /// <summary>
        /// Never raised: no payment changes status without the server.
        /// </summary>
        public event EventHandler<PaymentResult> PaymentStatusChanged { add { } remove { } }

        public PaymentResult Pay(PaymentRequest payment)
        {
            return NotPaid(payment);
        }

        /// <summary>
        /// No order is created without the server, so there is no payment code to show.
        /// </summary>
        public string CreatePaymentOrder(PaymentRequest payment)
        {
            return string.Empty;
        }

        public PaymentResult Query(PaymentRequest payment)
        {
            return NotPaid(payment);
        }

        private static PaymentResult NotPaid(PaymentRequest payment)
        {
            return new PaymentResult
            {
                Status = PaymentStatus.NotPaid,
                PaymentId = payment?.PaymentId,
                ClientOrder = payment?.ClientOrder,
                Message = "支付服务不可用"
            };
        }
    }
}
