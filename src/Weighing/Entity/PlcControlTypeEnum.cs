/*
 * Open and close commands for two exit gates and two traffic lights, numbered 0 to 7 in declared
 * order.
 */
namespace Weighing.Entity
{
    public enum PlcControlTypeEnum
    {
        ExitGateOpen1,
        ExitGateClose1,
        ExitGateOpen2,
        ExitGateClose2,
        TrafficLightOpen1,
        TrafficLightClose1,
        TrafficLightOpen2,
        TrafficLightClose2,
    }
}
