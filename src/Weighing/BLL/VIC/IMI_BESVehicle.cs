namespace Weighing.BLL.VIC
{
    /// <summary>
    /// IMI-BES 车辆轮廓仪上报的 JSON（cmd 为 vi_reports 时是一条车辆信息）
    /// </summary>
    public class IMI_BESVehicle
    {
        public string cmd { get; set; }

        public int length { get; set; }

        public int width { get; set; }

        public int height { get; set; }

        public int carriageLength { get; set; }

        public int carriageWidth { get; set; }

        public int carriageHeight { get; set; }

        /// <summary>
        /// 平台高 (the height under the carriage; CarSizeDetector adds it to the carriage height)
        /// </summary>
        public int baseHeight { get; set; }

        public int axleCount { get; set; }
    }
}
