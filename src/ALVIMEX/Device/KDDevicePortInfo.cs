namespace ALVIMEX.Device
{
    /// <summary>
    /// 设备类型--串口子类型枚举
    /// </summary>
    public enum CommPortDeviceType
    {
        /// <summary>
        /// 电表设备类型
        /// </summary>
        Meter = 1,

        /// <summary>
        /// 计重主机类型
        /// </summary>
        PLC = 2,

        /// <summary>
        /// IO控制板
        /// </summary>
        IO = 5,
 
        /// <summary>
        /// 轮轴传感器
        /// </summary>
        Axle = 6,

        /// <summary>
        /// 超高频读取器 
        /// </summary>
        UHFReader = 7
    }

    /// <summary>
    /// 设备类型--串口设备ID
    /// </summary>
    public enum CommPortDeviceID
    {
        /// <summary>
        /// Meter IDs 1 to 4 are distinct; IO and Axle1 share their values with CommPortDeviceType.
        /// </summary>
        Meter1 = 1,
        Meter2 = 2,
        Meter3 = 3,
        Meter4 = 4,

        IO = 5,

        Axle1 = 6,

        /// <summary>
        /// Values 7 and 8 belong to the UHF readers, so this ID uses 11.
        /// </summary>
        Axle2 = 11,

        UHFReader1 = 7,

        UHFReader2 = 8
    }
}
