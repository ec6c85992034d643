using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 端口设置
    /// </summary>
    [Table("CommPort")]
    [PrimaryKey("ID", AutoIncrement = false)]
    public class CommPortEntity : BaseEntity
    {
        /// <summary>
        /// AutoIncrement is false on the class, so each row's ID must be assigned before insert,
        /// and a duplicate ID clashes on the key.
        /// </summary>
        [Column("ID")]
        public int ID { get; set; }

        /// <summary>
        /// 设备序号
        /// </summary>
        public string DeviceID { get; set; }

        /// <summary>
        /// 端口类型
        /// </summary>
        public string PortType { get; set; }

        /// <summary>
        /// 端口名称
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// Enble is spelled this way in the property name, and code that maps or binds it must use
        /// the same spelling.
        /// </summary>
        public bool Enble { get; set; }


        /// <summary>
        ///设备型号
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// 串口名称
        /// </summary>
        public string ComName { get; set; }

        /// <summary>
        /// 串口名称
        /// </summary>
        public string ComBaudrate { get; set; }

        /// <summary>
        /// 数据位
        /// </summary>
        public string ComDatabits { get; set; }

        /// <summary>
        /// 校验位
        /// </summary>
        public string ComParity { get; set; }

        /// <summary>
        /// 停止位
        /// </summary>
        public string ComStopbits { get; set; }

        /// <summary>
        /// frame, start, end and dataorder are lower-case names; mapping by name depends on the
        /// column names matching them.
        /// </summary>
        public string frame { get; set; }

        /// <summary>
        /// 小数位
        /// </summary>
        [Column("decimal")]
        public string @decimal { get; set; }

        /// <summary>
        /// start and end are text, so any use as numbers needs parsing and a check for empty
        /// values.
        /// </summary>
        public string start { get; set; }
        public string end { get; set; }

        public string dataorder { get; set; }

        /// <summary>
        /// DO
        /// </summary>
        public string IOaddress1 { get; set; }
        /// <summary>
        /// DO
        /// </summary>
        public string IOaddress2 { get; set; }
        /// <summary>
        /// DI
        /// </summary>
        public string IOaddress3 { get; set; }
        /// <summary>
        /// DI
        /// </summary>
        public string IOaddress4 { get; set; }

        /// <summary>
        /// 起始读取位置
        /// </summary>
        public string LeftStart { get; set; }

        /// <summary>
        /// 读取数量
        /// </summary>
        public string LeftCount { get; set; }


        /// <summary>
        /// 16进制显示开启
        /// </summary>
        public bool HexEnable { get; set; }

        /// <summary>
        /// LJ-4 适配器IO使能开关输入块响应
        /// </summary>
        public string InputEnble { get; set; }
        /// <summary>
        /// LJ-4 适配器IO使能开关输入块响应(大于)
        /// </summary>
        public string Morethan { get; set; }
        /// <summary>
        /// LJ-4 适配器IO使能开关输入块响应(小于)
        /// </summary>
        public string Lessthan { get; set; }
        /// <summary>
        /// 设备接线
        /// </summary>
        public string Wiring { get; set; }
        /// <summary>
        /// 红外的切换信号
        /// </summary>
        public string CuttingSignal { get; set; }

        /// <summary>
        /// 是否在等待屏显示
        /// </summary>
        public bool IsShow { get; set; }

        /// <summary>
        /// 站号
        /// </summary>
        public string StationNumber { get; set; }

        /// <summary>
        /// 用于 881 抓拍/录像（1 是）
        /// </summary>
        public int ciUse881 { get; set; }
    }
}
