namespace Weighing.Entity
{
    /// <summary>
    /// 传感器实体
    /// </summary>
    public class SensorModel
    {
        /// <summary>
        /// 设备地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 传感器状态
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 状态码
        /// </summary>
        public string Code { get; set; }
    }
}
