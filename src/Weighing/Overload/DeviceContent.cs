namespace Weighing.Overload
{
    /// <summary>
    /// The register body of UpLoadHikVisionzcData (BuildDeviceContent): the device id.
    /// </summary>
    public class DeviceContent<T>
    {
        public DeviceContent(T deviceId)
        {
            this.deviceId = deviceId;
        }

        public T deviceId { get; }
    }
}
