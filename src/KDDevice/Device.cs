namespace KDDevice
{
    /// <summary>
    /// Identity fields shared by all communication devices. It holds no connection state.
    /// </summary>
    public abstract class Device
    {
        protected Device()
        {
        }

        /// <summary>
        /// 通讯设备ID
        /// </summary>
        public int DeviceID { get; set; }

        /// <summary>
        /// 通讯设备名称
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public string Model { get; set; }
    }
}
