using System;

namespace Weighing.Entity
{
    /// <summary>
    /// 小票打印结算单
    /// </summary>
    public class BalanceModel
    {
        /// <summary>
        /// 客户编码
        /// </summary>
        public String custNumber { set; get; }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public String custName { set; get; }
        /// <summary>
        /// 上期余额
        /// </summary>
        public float lastBalance { set; get; }
        /// <summary>
        /// 充值
        /// </summary>
        public float rechange { set; get; }
        /// <summary>
        /// 销售金额
        /// </summary>
        public float sale { set; get; }
        /// <summary>
        /// 余额
        /// </summary>
        public float balance { set; get; }
    }
}
