namespace Weighing.Entity
{
    /// <summary>
    /// 支付
    /// </summary>
    public class PaymentModel
    {
        /// <summary>
        /// 支付结果
        /// </summary>
        public int OrderStatus { get; set; }

        /// <summary>
        /// 金额(单位:分)
        /// </summary>
        public decimal Amount { get; set; }
    }
}
