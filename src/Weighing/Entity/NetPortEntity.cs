namespace Weighing.Entity
{
	/// <summary>
	/// 数据表实体类
	/// </summary>
	[Weighing.Comm.Table("NetPort")]
	[Weighing.Comm.PrimaryKey("id", AutoIncrement = false)]
	public class NetPortEntity : BaseEntity
    {
        #region 属性成员

        /// <summary>
        /// 标识ID
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// The camera's place in the list (NorviTro sorts the enabled cameras by it); not a column
        /// of the NetPort table.
        /// </summary>
        [Weighing.Comm.NotMap]
        public int order { get; set; }

        /// <summary>
        /// 第三方系统的相机编码 (KaYunUploadByCenterWeight sends it as the station). A field, not a
        /// property, so that the table mapping takes it as no column of NetPort.
        /// </summary>
        public string SiphonSystemCode;

        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceID { get; set; }

        /// <summary>
        /// 端口名称
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// 摄像机型号
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool Enble { get; set; }

        /// <summary>
        /// IP
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string UserPassWord { get; set; }

        /// <summary>
        /// 绑定任务

        /// </summary>
        public string Binding { get; set; }

        /// <summary>
        /// 最小录像时长
        /// </summary>
        public string MinRecordDuration { get; set; }

        /// <summary>
        /// 最大录像时长
        /// </summary>
        public string MaxRecordDuration { get; set; }

        /// <summary>
        /// 录像模式
        /// </summary>
        public bool IsRecord { get; set; }

        /// <summary>
        /// 开关输入1

        /// </summary>
        public string DI1 { get; set; }

        /// <summary>
        /// 开关输入2

        /// </summary>
        public string DI2 { get; set; }

        /// <summary>
        /// 开关输出1

        /// </summary>
        public string DO1 { get; set; }

        /// <summary>
        /// 开关输出2

        /// </summary>
        public string DO2 { get; set; }

        /// <summary>
        /// 485串口

        /// </summary>
        public string R485 { get; set; }

        /// <summary>
        /// 232串口

        /// </summary>
        public string R232 { get; set; }

        /// <summary>
        /// 入出判断
        /// </summary>
        public int InOut { get; set; }

        /// <summary>
        /// 优先判断
        /// </summary>
        public bool Priority { get; set; }

        /// <summary>
        /// 第一次计量
        /// </summary>
        public string FirstWeight { get; set; }

        /// <summary>
        /// 第二次计量
        /// </summary>
        public string SecondWeight { get; set; }

        /// <summary>
        /// 视频录制信号
        /// </summary>
        public string VideoSignal { get; set; }

        /// <summary>
        /// 分段录像模式
        /// </summary>
        public string RecordModel { get; set; }

        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsShow { get; set; }

        /// <summary>
        /// 是否上传数据
        /// </summary>
        public int IsUpload { get; set; } = 1;

        /// <summary>
        /// Unlike its neighbours this property has no summary; the code only shows it is a
        /// free-form string, so any value or null can be stored and callers must handle both.
        /// </summary>
        public string Encoding { get; set; }

        /// <summary>
        /// 禁止车牌识别
        /// </summary>
        public bool DisablePlate { get; set; }

        /// <summary>
        /// 监听进场
        /// </summary>
        public bool IsListenIn { get; set; }

        /// <summary>
        /// 设备名称（如 HK）
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// 设备位置
        /// </summary>
        public string DevicePosition { get; set; }

        /// <summary>
        /// 用于 881 抓拍（1 是）
        /// </summary>
        public int ciUse881 { get; set; }

        #endregion
    }
}
