namespace Weighing
{
    /// <summary>
    /// 红绿灯和道闸的动作操作
    /// </summary>
    public enum DeviceAction
    {
        /// <summary>
        /// Each member has an explicit number, so reordering members keeps every action's value
        /// unchanged.
        /// </summary>
        None = 0, //什么都不干
        GateOpen1 = 1, //打开一道闸
        GateOpen2 = 2, //打开二道闸
        GateClose1 = 3, //关闭一道闸
        GateClose2 = 4, //关闭二道闸
        TrafficLightOpen1 = 5, //打开一道闸红绿灯
        TrafficLightOpen2 = 6, //打开二道闸红绿灯
        TrafficLightClose1 = 7, //关闭一道闸红绿灯
        TrafficLightClose2 = 8, //关闭二道闸红绿灯
        Reset = 9, //复位为初始状态
    }
}
