namespace Customize.MelsaVia
{
    /// <summary>
    /// 工单
    /// </summary>
    public class Order
    {
        /// <summary>
        /// 工单号
        /// </summary>
        public string orderNum { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string wagonNum { get; set; }

        /// <summary>
        /// 司机姓名
        /// </summary>
        public string driverName { get; set; }
        /// <summary>
        /// 流向方向（1.出库 2.入库 3.销售出库 4.采购入库）
        /// </summary>
        public int serviceType { get; set; }

        /// <summary>
        /// 产品编码
        /// </summary>
        public string productCode { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string productName { get; set; }

        /// <summary>
        /// 收货单位
        /// </summary>
        public string receivingUnit { get; set; }
        /// <summary>
        /// 发货单位
        /// </summary>
        public string forwardingUnit { get; set; }

        /// <summary>
        /// 计划重量
        /// </summary>
        public string planWeight { get; set; }

        /// <summary>
        /// 货主
        /// </summary>
        public string owner { get; set; }

        /// <summary>
        /// 工单状态
        /// </summary>
        public string orderState { get; set; }

    }
}
