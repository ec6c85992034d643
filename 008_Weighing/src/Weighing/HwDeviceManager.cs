using System.Collections.Generic;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// The station's network devices as the camera settings register them: each device's address
    /// (under its device id, or its address when it has none) and its last status with the reason.
    /// </summary>
    public sealed class HwDeviceManager
    {
        public static HwDeviceManager HwManage { get; } = new HwDeviceManager();

        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _devices = new Dictionary<string, string>();
        private readonly Dictionary<string, KeyValuePair<DeviceStatusEnum, string>> _statuses = new Dictionary<string, KeyValuePair<DeviceStatusEnum, string>>();

        private HwDeviceManager() { }

        public void AddDevice(string ip, string deviceId = null)
        {
            lock (_lock)
            {
                _devices[string.IsNullOrEmpty(deviceId) ? ip : deviceId] = ip;
            }
        }

        public void UpdateDeviceStatus(string deviceId, DeviceStatusEnum status, string remark)
        {
            lock (_lock)
            {
                _statuses[deviceId ?? string.Empty] = new KeyValuePair<DeviceStatusEnum, string>(status, remark);
            }
            LogHelper.Trace(string.Format("{0} {1} {2}", deviceId, status, remark));
        }
    }
}
