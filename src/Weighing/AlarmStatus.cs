/*
 * Defines two alarm enums: one records whether an alarm has been handled, and the other records
 * which device or condition raised it. Most members carry a System.ComponentModel Description
 * attribute with display text. The numeric values are what the enums store.
 */
using System.ComponentModel;

namespace Weighing
{
    /// <summary>
    /// Numeric values are stored and compared, so they must not be renumbered.
    /// </summary>
    public enum AlarmStatus
    {
        [Description("未处理")]
        UnHandle = 0,
        [Description("已处理")]
        Handle = 1,
    }

    /// <summary>
    /// Values 0 to 20 are contiguous and persisted; add new kinds at the end rather than inserting.
    /// </summary>
    public enum AlarmTypeEnum
    {
        [Description("仪表")]
        Instrument = 0,
        [Description("网络摄像机")]
        Vidicon = 1,
        [Description("打印机")]
        Printer = 2,
        [Description("电脑")]
        Computer = 3,
        [Description("称重系统")]
        System = 4,
        [Description("红外光栅")]
        InfraredLocator = 5,
        [Description("未过磅车辆")]
        UnweighedVehicles = 6,
        [Description("重量异常")]
        WeightException = 7,
        [Description("过磅异常")]
        Weighing = 8,
        [Description("云平台")]
        JalleLix = 9,
        [Description("车牌识别")]
        PlateRecognition = 10,
        [Description("LED屏")]
        Led = 11,
        [Description("传感器")]
        Sensor = 12,
        [Description("道闸")]
        Gate = 13,
        [Description("PLC")]
        PLC = 14,
        [Description("红绿灯")]
        TrafficLight = 15,
        [Description("语音")]
        Voice = 16,
        [Description("扫码器")]
        Scanner = 17,
        [Description("远距离读卡器")]
        RemoteReader = 18,
        [Description("IC读卡器")]
        ICReader = 19,
        [Description("人脸识别机")]
        FaceRecognition = 20,
        /// <summary>
        /// Explicit values resume at 21, right after FaceRecognition. The named range therefore
        /// runs without gaps from 0 to 23.
        /// </summary>
        [Description("设备故障")]
        设备故障 = 21,
        [Description("车辆超定额")]
        车辆超定额 = 22,
        [Description("警告提示")]
        警告提示 = 23,
        /// <summary>
        /// From here on, members have no explicit value, so each takes the previous value plus one.
        /// 其它 is 24, and the list ends with OutboundZeroLess at 35. These members also have no
        /// Description attribute.
        /// </summary>
        其它,
        手动报警,
        通网,
        软件错误,
        软件登录,
        长时间停留,
        数据异常,
        NetworkDisConnect,
        PingWANFailure,
        FuCehuangLiuPngFailure,
        OutboundZeroMore,
        OutboundZeroLess,
    }
}
