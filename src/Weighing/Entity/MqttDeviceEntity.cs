namespace Weighing.Entity
{
	/// <summary>
	/// 数据表实体类
	/// </summary>
	[Weighing.Comm.Table("MqttDevice")]
	[Weighing.Comm.PrimaryKey("Id", AutoIncrement = true)]
	public class MqttDeviceEntity : BaseEntity
	{
        #region 属性成员

        /// <summary>
        /// 自动ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 平台
        /// </summary>
        public string PlatForm { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// 序列号(SN)
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 产品ID
        /// </summary>
        public string ProductId { get; set; }

        /// <summary>
        /// Topic
        /// </summary>
        public string Topic { get; set; }

        /// <summary>
        /// Topic类型
        /// </summary>
        public string TopicType { get; set; }

        /// <summary>
        /// 同步间隔时间
        /// </summary>
        public string Senonds { get; set; }

        /// <summary>
        /// 操作时间

        /// </summary>
        public string OperateDate { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool F_Enable { get; set; }

        #endregion
    }
}
