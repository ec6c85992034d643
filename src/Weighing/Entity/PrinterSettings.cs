namespace Weighing.Entity
{
    /// <summary>
    /// 打印机设置
    /// </summary>
    public class PrinterSettings
    {
        /// <summary>
        /// 是否启用多打印机
        /// </summary>
        public bool IsMultiplePrinter { get; set; } = false;

        /// <summary>
        /// 过磅单打印机
        /// </summary>
        public string WeighingRoomPrinter { get; set; }

        /// <summary>
        /// 过磅单备用打印机
        /// </summary>
        public string WeighingRoomPrinter2 { get; set; }

        /// <summary>
        /// 过磅单报表
        /// </summary>
        public string WeighingRoomRpt { get; set; }

        /// <summary>
        /// 出厂单打印机
        /// </summary>
        public string Direction1Printer { get; set; }

        /// <summary>
        /// 出厂单报表
        /// </summary>
        public string Direction1Rpt { get; set; }

        /// <summary>
        /// 入厂单打印机
        /// </summary>
        public string Direction2Printer { get; set; }

        /// <summary>
        /// 入厂单报表
        /// </summary>
        public string Direction2Rpt { get; set; }

        /// <summary>
        /// 是否无需打印过磅单
        /// </summary>
        public bool WeighingRoomNoPrint { get; set; } = false;

        /// <summary>
        /// 是否需要打印出入厂单
        /// </summary>
        public bool IsDirectionPrint => (!string.IsNullOrWhiteSpace(Direction1Printer) && !string.IsNullOrWhiteSpace(Direction1Rpt))
                                                     || (!string.IsNullOrWhiteSpace(Direction2Printer) && !string.IsNullOrWhiteSpace(Direction2Rpt));

        /// <summary>
        /// 是否需要打印过磅单
        /// </summary>
        public bool IsWeighingRoomPrint => !WeighingRoomNoPrint;

        /// <summary>
        /// 当前启用的多打印机模式
        /// </summary>
        public MorePrinterMode EnabledMode { get; set; }
    }
}
