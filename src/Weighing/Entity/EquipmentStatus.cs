namespace Weighing.Entity
{
    /// <summary>
    /// 设备状态信息实体类
    /// </summary>
    public class EquipmentStatus
    {
        /// <summary>
        /// 状态
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public string time { get; set; }

        /// <summary>
        /// The identifier and send time come with the status message; sentTime is a long, so it
        /// holds a numeric time value, not a formatted string.
        /// </summary>
        public string messageId { get; set; }

        public long sentTime { get; set; }
    }
}
