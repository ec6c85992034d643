namespace Weighing.Entity
{
    /// <summary>
    /// 票据纸张设置
    /// </summary>
    public class PaperSettings
    {
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool EnabledNotification { get; set; }

        /// <summary>
        /// 票据纸张长度， 单位厘米
        /// </summary>
        public decimal PaperLength { get; set; }

        /// <summary>
        /// 调整后的纸张长度，单位厘米
        /// </summary>
        public decimal ReceiptLength { get; set; }

        /// <summary>
        /// 通知打印纸张数
        /// </summary>
        public int NotifyPaperCnt { get; set; }

        /// <summary>
        /// 总票据纸张数
        /// </summary>
        public int TotalPaperCnt { get; set; }

        /// <summary>
        /// 已经打印的票据纸张数
        /// </summary>
        public int CurrentPaperCnt { get; set; }

        /// <summary>
        /// 剩余打印的票据纸张数
        /// </summary>
        public int RemainPaperCnt { get { return this.TotalPaperCnt - this.CurrentPaperCnt; } }
    }
}
