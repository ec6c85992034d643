namespace Weighing.Entity
{
    /// <summary>
    /// Raw values reported by the roadside sensor; Length is an edge count between triggers, not a
    /// physical length.
    /// </summary>
    public class Vehicle
    {
        /// <summary>
        /// 该车道上一辆车触发通知时的TriggerOpen到此此触发通知时的TriggerOpen之间的多少个边沿计数
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// 感应区宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 感应区高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 车厢长度
        /// </summary>
        public int CarriageLength { get; set; }

        /// <summary>
        /// 车厢宽度
        /// </summary>
        public int CarriageWidth { get; set; }

        /// <summary>
        /// 车厢高度
        /// </summary>
        public int CarriageHeight { get; set; }

        /// <summary>
        /// 车道号
        /// </summary>
        public int Lane { get; set; }

        /// <summary>
        /// 轴数
        /// </summary>
        public int Axles { get; set; }
    }
}
