namespace Customize.美的泰国
{
    /// <summary>
    /// Query filters for deliveries; every field defaults to an empty string rather than null.
    /// </summary>
    public class DeliveryQueryModel
    {
        /// <summary>
        /// 组织ID
        /// </summary>
        public string orgId { get; set; } = string.Empty;

        /// <summary>
        /// 条码/EBS编码
        /// </summary>
        public string barcodeNumber { get; set; } = string.Empty;

        /// <summary>
        /// 车牌号/船牌号
        /// </summary>
        public string plateNumber { get; set; } = string.Empty;

        /// <summary>
        /// 开始日期时间
        /// </summary>
        public string startDateTime { get; set; } = string.Empty;

        /// <summary>
        /// 结束日期时间
        /// </summary>
        public string endDateTime { get; set; } = string.Empty;
    }
}
