namespace Weighing.Entity
{
    /// <summary>
    /// Adds counting, type, direction and pass duration to the sensor dimensions inherited from
    /// Vehicle.
    /// </summary>
    public class VICVehicle: Vehicle
    {
        /// <summary>
        /// 该车是第几辆车
        /// </summary>
        public int SerialNum { get; set; }

        /// <summary>
        /// 车的型号，-1：未知出口（过往）；-2：未知进口（入场）
        /// </summary>
        public int Model { get; set; }

        /// <summary>
        /// 车的方向，1:进口(入场),2:出口(过往)
        /// </summary>
        public int Direction { get; set; }

        /// <summary>
        /// 从触发到车过完的时间，单位ms
        /// </summary>
        public int Speed { get; set; }
    }
}
