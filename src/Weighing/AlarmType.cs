/*
 * Lists alarm categories with fixed values 0 to 7. Each member's Description attribute holds a
 * Chinese label, which code can read through reflection.
 */
using System.ComponentModel;

namespace Weighing
{
    /// <summary>
    /// 报警类型
    /// </summary>
    public enum AlarmType
    {
        [Description("仪表连接")]
        Instrument=0,
        [Description("摄像机")]
        Vidicon=1,
        [Description("打印机")]
        Printer=2,
        [Description("电脑")]
        Computer=3,
        [Description("系统")]
        System=4,
        [Description("红外定位器")]
        InfraredLocator=5,
        [Description("未过磅车辆")]
        UnweighedVehicles = 6,
        [Description("重量异常")]
        WeightException = 7
    }
}
