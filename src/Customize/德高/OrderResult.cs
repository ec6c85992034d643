using Weighing.Entity;

namespace Customize.德高
{
    /// <summary>
    /// 创建报文订单对象
    /// </summary>
    public class OrderResult : Result
    {
        /// <summary>
        /// 订单信息
        /// </summary>
        DGOrder _data;
        /// <summary>
        /// 创建报文订单对象
        /// </summary>
        public OrderResult() : base() { }
        /// <summary>
        /// 订单信息
        /// </summary>
        public DGOrder Data
        {
            // Carries the order payload of a reply. It is null when the reply has no order.
            get { return _data; }
            set { _data = value; }
        }
    }
}
