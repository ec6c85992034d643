namespace Alvimex.Pay {
    using System;

    /// <summary>
    /// 扫码支付公共接口，用于标准接入后续其他的支付方式
    /// </summary>
    public interface ICodePay {
     
        /// <summary>
        /// 支付状态变化事件
        /// </summary>
        event EventHandler<PaymentResult> PaymentStatusChanged;

        /// <summary>
        /// 发起同步支付
        /// </summary>
        PaymentResult Pay(PaymentRequest payment);
        /// <summary>
        /// 创建异步支付单
        /// </summary>
        string CreatePaymentOrder(PaymentRequest payment);

        /// <summary>
        /// 查询支付状态和支付结果
        /// </summary>
        /// <param name="payment">需要填写支付宝支付的订单号OutTradeNo</param>
        PaymentResult Query(PaymentRequest payment);

    }

    /// <summary>
    /// 支付状态
    /// </summary>
    public enum PaymentStatus {
        /// <summary>
        /// 未付款
        /// </summary>
        NotPaid,
        /// <summary>
        /// 等待付款
        /// </summary>
        Paying,
        /// <summary>
        /// 支付成功
        /// </summary>
        Success,
        /// <summary>
        /// 支付失败
        /// </summary>
        Failed
    }


}
