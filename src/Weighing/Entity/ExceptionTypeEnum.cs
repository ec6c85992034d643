/*
 * Lists the states and faults that a sensor or scale device can report, with explicit values from
 * 0 to 13.
 */
using System.ComponentModel;

namespace Weighing.Entity
{
    /// <summary>
    /// Description text is for display; the numeric values are what get stored.
    /// </summary>
    public enum ExceptionTypeEnum
    {
        [Description("无")]
        None = 0,
        [Description("连接成功")]
        ConnectSuccess=1,
        [Description("传感器连接不上")]
        LostConnect=2,
        [Description("传感器密码错误")]
        PasswordError=3,
        [Description("传感器绑定错误")]
        BindError=4,
        [Description("电子铅封状态")]
        Seal =5,
        [Description("超载状态")]
        Overload=6,
        [Description("稳定状态")]
        Steady=7,
        [Description("置零状态")]
        Zero=8,
        /// <summary>
        /// From SenValue on, members still have explicit numbers but no Description attribute,
        /// unlike None through Zero.
        /// </summary>
        SenValue = 9,
        TFDown = 10,
        ZhaCheng = 11,
        现场设备故障 = 12,
        Weighing = 13,
    }
}
