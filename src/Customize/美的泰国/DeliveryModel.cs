namespace Customize.美的泰国
{
    /// <summary>
    /// Delivery record returned by the delivery list query.
    /// </summary>
    public class DeliveryModel
    {
        /// <summary>
        /// 组织ID
        /// </summary>
        public int orgId { get; set; }

        /// <summary>
        /// 条码/EBS编号
        /// </summary>
        public string barcodeNumber { get; set; }

        /// <summary>
        /// 车牌号/船牌号
        /// </summary>
        public string plateNumber { get; set; }

        /// <summary>
        /// 供应商代码
        /// </summary>
        public string supplierCode { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string supplierName { get; set; }

        /// <summary>
        /// 物料代码
        /// </summary>
        public string itemCode { get; set; }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string itemName { get; set; }

        /// <summary>
        /// 送货数量
        /// </summary>
        public decimal deliveryQty { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string uom { get; set; }

        /// <summary>
        /// 司机名称
        /// </summary>
        public string driverName { get; set; }

        /// <summary>
        /// 司机电话
        /// </summary>
        public string contactPhoneNumber { get; set; }

        /// <summary>
        /// 司机身份证号
        /// </summary>
        public string driverIdNumber { get; set; }
    }
}
