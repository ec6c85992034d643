using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// The station's network devices as the camera settings register them: the heartbeat of each
    /// device's address (under its device id, or its address when it has none) and its status with
    /// the reason, through DeviceStatusReporter.
    /// </summary>
    public sealed class HwDeviceManager
    {
        public static HwDeviceManager HwManage { get; } = new HwDeviceManager();

        private HwDeviceManager() { }

        public void AddDevice(string ip, string deviceId = null)
        {
            DeviceStatusReporter.GetInstance().AddDevice(ip, string.IsNullOrEmpty(deviceId) ? ip : deviceId);
        }

        public void UpdateDeviceStatus(string deviceId, DeviceStatusEnum status, string remark)
        {
            DeviceStatusReporter.GetInstance().PublishDeviceStatus(deviceId, status, remark);
        }
    }
}
