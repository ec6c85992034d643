namespace Weighing.Entity
{
    /// <summary>
    /// 车牌号识别记录
    /// </summary>
    public class PlateNumber
    {
        /// <summary>
        ///     event Id
        /// </summary>
        public string eventId { get; set; }

        /// <summary>
        ///     设备序列号
        /// </summary>
        public string sn { get; set; }

        /// <summary>
        ///     识别的车牌号码
        /// </summary>
        public string carNo { get; set; }

        /// <summary>
        ///     车牌颜色 1蓝 2黄 3黑
        /// </summary>
        public int color { get; set; }

        /// <summary>
        ///     识别时间ds
        /// </summary>
        public string time { get; set; }

        /// <summary>
        ///     大图base64
        /// </summary>
        public string picBig { get; set; }

        /// <summary>
        ///     小图base64
        /// </summary>
        public string picMin { get; set; }

        /// <summary>
        ///     开闸情况
        /// </summary>
        public string gateStatus { get; set; }

        /// <summary>
        ///     消息Id
        /// </summary>
        public string messageId { get; set; }

        /// <summary>
        ///     消息时间
        /// </summary>
        public long sentTime { get; set; }

    }
}
