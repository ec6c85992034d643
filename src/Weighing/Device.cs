using ALVIMEX.Devices;

namespace Weighing
{
    /// <summary>
    /// 设备
    /// </summary>
    public abstract class Device : IDevice
    {
        /// <summary>
        /// 打开
        /// </summary>
        public virtual bool Open()
        {
            return true;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// 设备ID
        /// </summary>
        public string DeviceID { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// 设备型号
        /// </summary>
        public string Model { get; set; }
    }
}
