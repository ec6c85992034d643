using FreeSql.DataAnnotations;

namespace SydaDor.Entity
{
    /// <summary>
    /// 支付信息
    /// </summary>
    public class PaymentModel
    {
        /// <summary>
        /// The status is a bare int and this class does not define which codes mean what, so its
        /// users must agree on them.
        /// </summary>
        private int orderStatus;
        /// <summary>
        /// Decimal keeps the amount exact, avoiding the rounding error a binary floating-point type
        /// would add.
        /// </summary>
        private decimal amount;

        /// <summary>
        /// 支付状态
        /// </summary>
        public int OrderStatus { get => orderStatus; set => orderStatus = value; }

        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal Amount { get => amount; set => amount = value; }
    }
}
