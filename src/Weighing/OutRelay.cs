/*
 * Lists the eight relay actions, open and close for two gates and two traffic lights, that
 * ControlRelayOutput handles.
 */
namespace Weighing
{
    /// <summary>
    /// 继电器状态索引（用于ControlRelayOutput方法）
    /// </summary>
    public enum OutRelay
    {
        GateOpen_1 = 0,
        GateClose_1 = 1,
        GateOpen_2 = 2,
        GateClose_2 = 3,
        TrafficLightOpen_1 = 4,
        TrafficLightClose_1 = 5,
        TrafficLightOpen_2 = 6,
        TrafficLightClose_2 = 7,
    }
}
